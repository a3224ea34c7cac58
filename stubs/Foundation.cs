// Stand-in for Xamarin.iOS's Foundation namespace, which runs only on Apple platforms: the few
// members that this library calls, holding plain .NET values.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Foundation
{
	public class NSObject
	{
	}

	public class NSString : NSObject
	{
		readonly string _value;

		public NSString (string value)
		{
			_value = value;
		}

		public static implicit operator string (NSString value)
		{
			return value == null ? null : value._value;
		}

		public override string ToString ()
		{
			return _value;
		}
	}

	public class NSMutableDictionary : NSObject, IEnumerable<KeyValuePair<string, NSObject>>
	{
		readonly Dictionary<string, NSObject> _values = new Dictionary<string, NSObject> ();

		public NSObject this [string key] {
			set { _values [key] = value; }
		}

		public void SetValueForKey (NSObject value, NSString key)
		{
			_values [key] = value;
		}

		public IEnumerator<KeyValuePair<string, NSObject>> GetEnumerator ()
		{
			return _values.GetEnumerator ();
		}

		IEnumerator IEnumerable.GetEnumerator ()
		{
			return GetEnumerator ();
		}
	}

	[AttributeUsage (AttributeTargets.All)]
	public class ExportAttribute : Attribute
	{
		/// <summary>
		/// This stub discards the selector, unlike Xamarin.iOS, whose ExportAttribute keeps it in
		/// its Selector property.
		/// </summary>
		public ExportAttribute (string selector)
		{
		}
	}
}
