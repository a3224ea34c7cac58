// Stand-in for Xamarin.iOS's ObjCRuntime binding attributes, read only by the iOS binding
// generator.
using System;

namespace ObjCRuntime
{
	[AttributeUsage (AttributeTargets.Interface)]
	public class BaseTypeAttribute : Attribute
	{
		public BaseTypeAttribute (Type type)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Method)]
	public class StaticAttribute : Attribute
	{
	}
}
