/*
 * Checks, through the records DorvilioNativeExtension keeps, what DorvilioManager sends to the
 * native side and how it treats the answers and callbacks that come back. xUnit runs the
 * constructor before each test, so each test starts with empty Received and Answers. The manager's
 * settings are static and carry over between tests, so each test sets the values it asserts on,
 * and parallel runs are turned off.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BraneTor;
using Xunit;

// DorvilioManager is static with one shared config, and the stand-in's records are static too.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace BraneTor.Tests
{
	public class DorvilioManagerTests
	{
		public DorvilioManagerTests ()
		{
			DorvilioNativeExtension.Received.Clear ();
			DorvilioNativeExtension.Answers.Clear ();
		}

		[Fact]
		public void InitSendsEverySettingWithTheConfig ()
		{
			// The key is set twice and only "key" is expected, so the later value replaces the
			// earlier one.
			DorvilioManager.SetSecurityKey ("old-key");
			DorvilioManager.SetSecurityKey ("key");
			DorvilioManager.SetApplicaitonId ("app");
			DorvilioManager.SetAutoCaching (true);
			DorvilioManager.SetIncentivised (false);
			DorvilioManager.SetScreenName ("screen");
			DorvilioManager.ThirdPartyUserId ("user");
			DorvilioManager.SkipEnabled (true);
			DorvilioManager.DefaultSkipTime (5);
			DorvilioManager.CustomSkipMessage ("skip");
			DorvilioManager.Name ("name");
			DorvilioManager.Age ("age");
			DorvilioManager.Sex ("sex");
			DorvilioManager.MobileNo ("mobileNo");
			DorvilioManager.EmailAddress ("emailAddress");
			DorvilioManager.Location ("location");
			DorvilioManager.Birthday ("birthday");
			DorvilioManager.MaritalStatus ("maritalStatus");
			DorvilioManager.FacebookId ("facebookId");
			DorvilioManager.TwitterHandle ("twitterHandle");
			DorvilioManager.Education ("education");
			DorvilioManager.Nationality ("nationality");
			DorvilioManager.Employment ("employment");
			DorvilioManager.MaturityRating ("maturityRating");
			DorvilioManager.RetryDuration ("30");

			DorvilioManager.Init ();

			// Booleans are expected in .NET's capitalised form and the skip time as "5". Each of
			// the fourteen profile fields was given its own key name as its value, so the loop
			// builds their expectations as key = key.
			var expected = new Dictionary<string, string> {
				{ "securityKey", "key" }, { "applicationId", "app" }, { "autoCaching", "True" },
				{ "incentivised", "False" }, { "screenName", "screen" }, { "thirdPartyUserId", "user" },
				{ "skipEnabled", "True" }, { "defaultSkipTime", "5" }, { "customSkipMessage", "skip" },
				{ "retryDuration", "30" },
			};
			foreach (var key in new[] { "name", "age", "sex", "mobileNo", "emailAddress", "location", "birthday", "maritalStatus",
				"facebookId", "twitterHandle", "education", "nationality", "employment", "maturityRating" }) {
				expected [key] = key;
			}
			// Assert.Single also proves that Init sends one operation carrying every setting,
			// rather than one operation per setting.
			var init = Assert.Single (DorvilioNativeExtension.Received);
			Assert.Equal ("initDorvilio", init.Operation);
			Assert.Equal (expected, init.Values);
		}

		[Fact]
		public void OperationsSendTheLiveConfig ()
		{
			DorvilioManager.SetScreenName ("Home");
			DorvilioManager.Init ();
			// The screen name changes after Init, so finding "Shop" in every later operation shows
			// that each one reads the config when it is sent.
			DorvilioManager.SetScreenName ("Shop");

			DorvilioManager.CacheVideoCampaign ();
			DorvilioManager.GetVideo ();
			DorvilioManager.StartSession ();
			DorvilioManager.EndSession ();

			var received = DorvilioNativeExtension.Received.Skip (1).ToList ();
			Assert.Equal (new[] { "cacheVideoCampaign", "getVideo", "startSession", "endSession" }, received.Select (r => r.Operation));
			Assert.All (received, r => Assert.Equal ("Shop", r.Values ["screenName"]));
		}

		[Fact]
		public void LogAndDebugSendOnlyTheirParam ()
		{
			DorvilioManager.SetScreenName ("Home");

			DorvilioManager.ShowLog ("hello");
			DorvilioManager.SetDebug (true);
			DorvilioManager.SetDebug (false);

			Assert.Equal (new[] { "showLog", "setDebug", "setDebug" }, DorvilioNativeExtension.Received.Select (r => r.Operation));
			// Only a "params" value is sent, with none of the config, and the debug flag arrives
			// in lowercase, unlike the booleans Init sends.
			Assert.Equal (new[] { "hello", "true", "false" }, DorvilioNativeExtension.Received.Select (r => Assert.Single (r.Values).Value));
			Assert.All (DorvilioNativeExtension.Received, r => Assert.Equal ("params", r.Values.Keys.Single ()));
		}

		[Fact]
		public void AnswersComeFromTheNativeText ()
		{
			// A German culture writes decimals with a comma, so reading "2.5" as 2.5 below shows
			// that GetVideoVc parses regardless of the current culture.
			CultureInfo.CurrentCulture = new CultureInfo ("de-DE");

			// With no answer set, the native call gives null, which counts as false. The check is
			// case-sensitive, so "True" is also false.
			Assert.False (DorvilioManager.IsVideoAvailable ());
			DorvilioNativeExtension.Answers ["isVideoAvailable"] = "True";
			Assert.False (DorvilioManager.IsVideoAvailable ());
			DorvilioNativeExtension.Answers ["isVideoAvailable"] = "true";
			Assert.True (DorvilioManager.IsVideoAvailable ());

			// A missing answer throws ArgumentNullException and unparsable text throws
			// FormatException; both reach the caller.
			Assert.Throws<ArgumentNullException> (() => DorvilioManager.GetVideoVc ());
			DorvilioNativeExtension.Answers ["getVideoVc"] = "none";
			Assert.Throws<FormatException> (() => DorvilioManager.GetVideoVc ());
			DorvilioNativeExtension.Answers ["getVideoVc"] = "2.5";
			Assert.Equal (2.5f, DorvilioManager.GetVideoVc ());

			DorvilioNativeExtension.Answers ["getDorvilioSDKVersion"] = "1.2.3";
			Assert.Equal ("1.2.3", DorvilioManager.DorvilioSDKVersion ());
		}

		[Fact]
		public void NativeCallbacksRaiseEvents ()
		{
			string own = null;
			DorvilioManager.SetCallback ((operation, param) => own = operation + " " + param);
			DorvilioNativeExtension.InvokeCallback ("VideoClosed", "x");
			Assert.Equal ("VideoClosed x", own);

			// Init replaces the callback set above, which is why own still holds "VideoClosed x"
			// at the end.
			DorvilioManager.Init ();
			var names = new[] { "DownloadCompleted", "DownloadFailed", "VideoDisplayed", "VideoSkipped", "VideoClosed", "VideoCompleted", "VideoGratified" };
			foreach (var name in names) {
				DorvilioNativeExtension.InvokeCallback (name, "p");
			}

			var seen = new List<string> ();
			DorvilioManager.DownloadCompletedEvent += param => seen.Add ("DownloadCompleted " + param);
			DorvilioManager.DownloadFailedEvent += () => seen.Add ("DownloadFailed");
			DorvilioManager.VideoDisplayedEvent += () => seen.Add ("VideoDisplayed");
			DorvilioManager.VideoSkippedEvent += () => seen.Add ("VideoSkipped");
			DorvilioManager.VideoClosedEvent += () => seen.Add ("VideoClosed");
			DorvilioManager.VideoCompletedEvent += () => seen.Add ("VideoCompleted");
			DorvilioManager.VideoGratifiedEvent += param => seen.Add ("VideoGratified " + param);
			// An unknown name raises no event, and each known name raises only its own event;
			// DownloadCompleted and VideoGratified also pass the param on.
			foreach (var name in names.Append ("Unknown")) {
				DorvilioNativeExtension.InvokeCallback (name, "p");
			}

			Assert.Equal (new[] { "DownloadCompleted p", "DownloadFailed", "VideoDisplayed", "VideoSkipped", "VideoClosed", "VideoCompleted", "VideoGratified p" }, seen);
			Assert.Equal ("VideoClosed x", own);
		}
	}
}
