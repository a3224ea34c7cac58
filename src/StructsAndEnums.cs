using Foundation;
using ObjCRuntime;

namespace BraneTor
{
}
