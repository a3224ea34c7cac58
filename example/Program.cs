/*
 * Walks one ad cycle through DorvilioManager and plays the native side itself by filling
 * DorvilioNativeExtension.Answers and calling InvokeCallback. Settings and event handlers come
 * first, and Init passes the whole config on. The script then reports a finished download and a
 * full playback, queries the answers, and prints every operation the native side received along
 * with its values.
 */
using System;
using System.Linq;
using BraneTor;

namespace Example
{
	class Program
	{
		static void Main ()
		{
			DorvilioManager.SetSecurityKey ("example-security-key");
			DorvilioManager.SetApplicaitonId ("example-app");
			// Booleans and numbers reach the native side as .NET text, so this arrives as "True"
			// and DefaultSkipTime(5) as "5".
			DorvilioManager.SetAutoCaching (true);
			DorvilioManager.SetIncentivised (true);
			DorvilioManager.SkipEnabled (true);
			DorvilioManager.DefaultSkipTime (5);
			DorvilioManager.CustomSkipMessage ("Skip in 5 seconds");
			DorvilioManager.Name ("Ada");
			DorvilioManager.Age ("36");
			DorvilioManager.Location ("London");

			DorvilioManager.DownloadCompletedEvent += param => Console.WriteLine ("Event DownloadCompleted: " + param);
			DorvilioManager.DownloadFailedEvent += () => Console.WriteLine ("Event DownloadFailed");
			DorvilioManager.VideoDisplayedEvent += () => Console.WriteLine ("Event VideoDisplayed");
			DorvilioManager.VideoSkippedEvent += () => Console.WriteLine ("Event VideoSkipped");
			DorvilioManager.VideoClosedEvent += () => Console.WriteLine ("Event VideoClosed");
			DorvilioManager.VideoCompletedEvent += () => Console.WriteLine ("Event VideoCompleted");
			DorvilioManager.VideoGratifiedEvent += param => Console.WriteLine ("Event VideoGratified: " + param);

			// Init installs the callback that turns native reports into the events above, so the
			// InvokeCallback calls below need it to have run.
			DorvilioManager.Init ();

			// The native side's part, played by the stand-in in stubs/: its answers.
			DorvilioNativeExtension.Answers ["isVideoAvailable"] = "true";
			// Answers are read only when a query runs. IsVideoAvailable is true only for the exact
			// text "true", and this value parses to 2.5 whatever the current culture.
			DorvilioNativeExtension.Answers ["getVideoVc"] = "2.5";
			DorvilioNativeExtension.Answers ["getDorvilioSDKVersion"] = "1.0.0";

			DorvilioManager.CacheVideoCampaign ();
			DorvilioNativeExtension.InvokeCallback ("DownloadCompleted", "campaign-1"); // native side
			Console.WriteLine ("IsVideoAvailable: " + DorvilioManager.IsVideoAvailable ());

			DorvilioManager.GetVideo ();
			// The native side plays the video and reports back.
			DorvilioNativeExtension.InvokeCallback ("VideoDisplayed", "");
			DorvilioNativeExtension.InvokeCallback ("VideoCompleted", "");
			DorvilioNativeExtension.InvokeCallback ("VideoGratified", "10 coins");
			DorvilioNativeExtension.InvokeCallback ("VideoClosed", "");

			Console.WriteLine ("GetVideoVc: " + DorvilioManager.GetVideoVc ());
			Console.WriteLine ("DorvilioSDKVersion: " + DorvilioManager.DorvilioSDKVersion ());

			DorvilioManager.StartSession ();
			DorvilioManager.EndSession ();
			DorvilioManager.ShowLog ("Example finished");
			DorvilioManager.SetDebug (true);

			Console.WriteLine ("Received by the native side:");
			foreach (var received in DorvilioNativeExtension.Received) {
				Console.WriteLine ("  " + received.Operation + ": " + string.Join (", ", received.Values.Select (entry => entry.Key + "=" + entry.Value)));
			}
		}
	}
}
