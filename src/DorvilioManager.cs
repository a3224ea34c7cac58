/*
 * Static front end that gathers settings into one shared config dictionary and forwards named
 * operations to the native extension. Setter methods only write into that config. Init, GetVideo,
 * CacheVideoCampaign, StartSession, EndSession, IsVideoAvailable, GetVideoVc and
 * DorvilioSDKVersion each send the whole current dictionary with an operation name, so a setting
 * only reaches native code if it is made before the operation that sends it. Init also registers
 * NotifyXamarin as the native callback, and NotifyXamarin turns each reported operation name into
 * the matching .NET event. ShowLog and SetDebug send their own one-entry dictionary under "params"
 * instead of the config.
 */
using System;
using UIKit;
using Foundation;
using BraneTor;
using System.Collections.Generic;

namespace BraneTor
{
	public static class DorvilioManager
	{
		/// <summary>
		/// Created when the type is first used, so setters may run before Init and their values are
		/// included in the dictionary Init sends.
		/// </summary>
		static DorvilioConfig _dorvilioConfig = new DorvilioConfig ();
		static Dictionary<string, int> dictCallbacks;
		static DorvilioCallback _callback;

		/// <summary>
		/// Raised by NotifyXamarin; only DownloadCompleted and VideoGratified pass on the native
		/// param text, the others drop it.
		/// </summary>
		public static event Action<string> DownloadCompletedEvent;
		public static event Action DownloadFailedEvent;
		public static event Action VideoDisplayedEvent;
		public static event Action VideoClosedEvent;
		public static event Action VideoSkippedEvent;
		public static event Action VideoCompletedEvent;
		public static event Action<string> VideoGratifiedEvent;

		/**
    * The callback method the native iOS SDK will call
    */
		public static void NotifyXamarin (String operation, String param)
		{
			// An operation name not listed here raises nothing. Each case checks for subscribers
			// first, because invoking an event with no handlers would throw.
			switch (operation) {
			case "DownloadCompleted":
				if (DownloadCompletedEvent != null) {
					DownloadCompletedEvent (param);
				}
				break;
			case "DownloadFailed":
				if (DownloadFailedEvent != null) {
					DownloadFailedEvent ();
				}
				break;
			case "VideoDisplayed":
				if (VideoDisplayedEvent != null) {
					VideoDisplayedEvent ();
				}
				break;
			case "VideoSkipped":
				if (VideoSkippedEvent != null) {
					VideoSkippedEvent ();
				}
				break;
			case "VideoClosed":
				if (VideoClosedEvent != null) {
					VideoClosedEvent ();
				}
				break;
			case "VideoCompleted":
				if (VideoCompletedEvent != null) {
					VideoCompletedEvent ();
				}
				break;
			case "VideoGratified":
				if (VideoGratifiedEvent != null) {
					VideoGratifiedEvent (param);
				}
				break;
			}
		}

		public static void ShowLog (string message)
		{
			var param_showLog = new NSMutableDictionary ();
			// The message travels under the key "params" in a fresh dictionary, so the stored
			// config is not sent with it.
			param_showLog.SetValueForKey (new NSString (message), new NSString ("params"));

			DorvilioNativeExtension.PerformOperation (new NSString ("showLog"), param_showLog);

		}

		public static void SetDebug (bool isDebug)
		{

			var param_setDebug = new NSMutableDictionary ();
			// Sends lowercase "true" or "false", unlike the config booleans, which are stored as
			// "True" or "False".
			param_setDebug.SetValueForKey (new NSString ((isDebug ? "true" : "false")), new NSString ("params"));

			DorvilioNativeExtension.PerformOperation (new NSString ("setDebug"), param_setDebug);

		}

		/// <summary>
		/// Only updates the dictionary; native code sees the key at the next operation that sends
		/// the config, such as Init.
		/// </summary>
		public static void SetSecurityKey (string key)
		{

			_dorvilioConfig.SecurityKey = key;

		}

		public static void SetApplicaitonId (string id)
		{

			_dorvilioConfig.ApplicationId = id;

		}

		public static void SetIntegrationType (string type)
		{
		}

		public static void SetAutoCaching (bool autoCaching)
		{

			_dorvilioConfig.AutoCacheVideo = autoCaching;

		}

		public static void SetIncentivised (bool incentivised)
		{

			_dorvilioConfig.Incentivised = incentivised;

		}

		public static void Init ()
		{

			// The callback is registered before initDorvilio is sent, so it is already in place
			// while native initialization runs.
			DorvilioManager.SetCallback (new DorvilioCallback (DorvilioManager.NotifyXamarin));

			DorvilioNativeExtension.PerformOperation (new NSString ("initDorvilio"), _dorvilioConfig.GetDorvilioConfig ());
		}

		public static void GetVideo ()
		{

			DorvilioNativeExtension.PerformOperation (new NSString ("getVideo"), _dorvilioConfig.GetDorvilioConfig ());

		}

		public static void SetScreenName (string screenName)
		{

			_dorvilioConfig.ScreenName = screenName;

		}

		public static void CacheVideoCampaign ()
		{

			DorvilioNativeExtension.PerformOperation (new NSString ("cacheVideoCampaign"), _dorvilioConfig.GetDorvilioConfig ());

		}

		public static bool IsVideoAvailable ()
		{

			// Only the exact reply "true" counts as available; any other text, including "True",
			// gives false.
			var available = DorvilioNativeExtension.PerformOperation (new NSString ("isVideoAvailable"), _dorvilioConfig.GetDorvilioConfig ());

			return available == "true";
		}

		public static float GetVideoVc ()
		{
			var vc = DorvilioNativeExtension.PerformOperation (new NSString ("getVideoVc"), _dorvilioConfig.GetDorvilioConfig ());

			// The value arrives as text with a dot and is parsed with the invariant culture, for
			// example "2.5" gives 2.5f. Parse throws on null or non-numeric text.
			return float.Parse (vc, System.Globalization.CultureInfo.InvariantCulture);
		}

		public static String DorvilioSDKVersion ()
		{

			// Returns the native reply text as it is.
			return DorvilioNativeExtension.PerformOperation (new NSString ("getDorvilioSDKVersion"), _dorvilioConfig.GetDorvilioConfig ());

		}

		public static void StartSession ()
		{

			// Start and end of a session also send the full current config.
			DorvilioNativeExtension.PerformOperation (new NSString ("startSession"), _dorvilioConfig.GetDorvilioConfig ());

		}

		public static void EndSession ()
		{

			DorvilioNativeExtension.PerformOperation (new NSString ("endSession"), _dorvilioConfig.GetDorvilioConfig ());

		}

		/// <summary>
		/// This and the following methods without a Set prefix only store their value in the config
		/// and send nothing themselves.
		/// </summary>
		public static void ThirdPartyUserId (string userID)
		{

			_dorvilioConfig.ThirdPartyUserId = userID;

		}

		public static void SkipEnabled (bool isSkipEnabled)
		{

			_dorvilioConfig.SkipEnabled = isSkipEnabled;

		}

		public static void DefaultSkipTime (int skipTime)
		{

			_dorvilioConfig.DefaultSkipTime = skipTime;

		}

		public static void CustomSkipMessage (string message)
		{

			_dorvilioConfig.CustomSkipMessage = message;

		}

		/// <summary>
		/// Profile values are stored as the text given, with no checks; for example Age takes a
		/// string such as "30".
		/// </summary>
		public static void Name (string name)
		{

			_dorvilioConfig.Name = name;

		}

		public static void Age (string age)
		{

			_dorvilioConfig.Age = age;

		}

		public static void Sex (string sex)
		{

			_dorvilioConfig.Sex = sex;

		}

		public static void MobileNo (string mobileNo)
		{

			_dorvilioConfig.MobileNo = mobileNo;

		}

		public static void EmailAddress (string emailAddress)
		{

			_dorvilioConfig.EmailAddress = emailAddress;

		}

		public static void Location (string location)
		{

			_dorvilioConfig.Location = location;

		}

		public static void Birthday (string birthday)
		{

			_dorvilioConfig.Birthday = birthday;

		}

		public static void MaritalStatus (string status)
		{

			_dorvilioConfig.MaritalStatus = status;
		}

		public static void FacebookId (string id)
		{

			_dorvilioConfig.FacebookId = id;
		}

		public static void TwitterHandle (string twitterHandle)
		{

			_dorvilioConfig.TwitterHandle = twitterHandle;
		}

		public static void Education (string education)
		{

			_dorvilioConfig.Education = education;
		}

		public static void Nationality (string nationality)
		{

			_dorvilioConfig.Nationality = nationality;
		}

		public static void Employment (string employment)
		{

			_dorvilioConfig.Employment = employment;
		}

		public static void MaturityRating (string maturityRating)
		{

			_dorvilioConfig.MaturityRating = maturityRating;
		}

		public static void RetryDuration (string retryDuration)
		{

			_dorvilioConfig.RetryDuration = retryDuration;
		}

		/// <summary>
		/// Init calls this with NotifyXamarin. A delegate passed here instead is handed to native
		/// code directly and receives the operation name and param text.
		/// </summary>
		public static void SetCallback (DorvilioCallback callback)
		{

			DorvilioNativeExtension.SetCallback (callback);
		}

	}
}
