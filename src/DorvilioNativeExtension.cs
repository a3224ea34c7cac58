using UIKit;
using Foundation;
using BraneTor;
using ObjCRuntime;

namespace BraneTor
{
	// @interface DorvilioNativeExtension : NSObject
	[BaseType (typeof(NSObject))]
	interface DorvilioNativeExtension
	{
		// +(NSString * _Nullable)performOperation:(NSString * _Nonnull)operation p1:(NSMutableDictionary * _Nonnull)value;
		[Static]
		[Export ("performOperation:p1:")]
		NSString PerformOperation (NSString operation, NSMutableDictionary value);

		// +(void)setCallback:(DorvilioCallback _Nonnull)callback;
		[Static]
		[Export ("setCallback:")]
		void SetCallback (DorvilioCallback callback);
	}
}
