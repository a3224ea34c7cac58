// Stand-in for Xamarin.iOS's UIKit: the namespace alone, as this library uses none of its types.
namespace UIKit
{
}
