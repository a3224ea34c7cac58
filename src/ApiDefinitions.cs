using Foundation;
using ObjCRuntime;

namespace BraneTor
{
	// typedef void (^DorvilioCallback)(NSString * _Nonnull, NSString * _Nonnull);
	public delegate void DorvilioCallback(string operation,string param);
}
