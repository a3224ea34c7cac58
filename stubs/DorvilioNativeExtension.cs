// Stand-in for the native iOS video-ad library, as the binding generator binds it from
// src/DorvilioNativeExtension.cs. It records what it receives, answers only with the text that
// a caller has set for an operation, and plays the native side's callbacks on request.
using System.Collections.Generic;
using Foundation;

namespace BraneTor
{
	public class DorvilioNativeExtension : NSObject
	{
		static DorvilioCallback _callback;

		public static readonly List<(string Operation, Dictionary<string, string> Values)> Received = new List<(string, Dictionary<string, string>)> ();
		public static readonly Dictionary<string, string> Answers = new Dictionary<string, string> ();

		public static NSString PerformOperation (NSString operation, NSMutableDictionary value)
		{
			var values = new Dictionary<string, string> ();
			foreach (var entry in value) {
				values [entry.Key] = entry.Value.ToString ();
			}
			Received.Add ((operation, values));

			string answer;
			return Answers.TryGetValue (operation, out answer) ? new NSString (answer) : null;
		}

		public static void SetCallback (DorvilioCallback callback)
		{
			_callback = callback;
		}

		public static void InvokeCallback (string operation, string param)
		{
			_callback (operation, param);
		}
	}
}
