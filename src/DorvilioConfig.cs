/*
 * Collects SDK settings as text values in one native mutable dictionary under fixed keys, so the
 * dictionary can be handed to native calls as it is. Each property can only be set: its setter
 * wraps the value in an NSString and overwrites whatever was stored under its key. Since there are
 * no getters, the values can only be read back through the dictionary that GetDorvilioConfig
 * returns. Booleans and integers are stored as their .NET ToString text, so true becomes "True"
 * and 30 becomes "30".
 */
using System;
using UIKit;
using Foundation;
using BraneTor;

namespace BraneTor
{
	internal class DorvilioConfig
	{
		/// <summary>
		/// One dictionary shared by every setter; each entry stays until the same property is set
		/// again.
		/// </summary>
		NSMutableDictionary _config;

		public DorvilioConfig ()
		{
			_config = new NSMutableDictionary ();

		}

		/// <summary>
		/// Returns the field itself rather than a copy, so later setter calls also change a
		/// dictionary a caller already holds.
		/// </summary>
		public NSMutableDictionary GetDorvilioConfig ()
		{
			return _config;
		}

		public string SecurityKey {
			set{ _config ["securityKey"] = new NSString(value); }
		}

		public string ApplicationId {
			set{ _config ["applicationId"] = new NSString(value); }
		}

		public bool AutoCacheVideo {
			// bool.ToString gives capitalized "True" or "False", unlike the lowercase text that
			// SetDebug in the manager sends.
			set{ _config ["autoCaching"] = new NSString(value.ToString()); }
		}

		public string ScreenName {
			set{ _config ["screenName"] = new NSString (value); }
		}

		public bool Incentivised {
			set{ _config ["incentivised"] = new NSString(value.ToString()); }
		}

		public string ThirdPartyUserId {
			set{ _config ["thirdPartyUserId"] = new NSString(value); }
		}

		public bool SkipEnabled {
			set{ _config ["skipEnabled"] = new NSString(value.ToString()); }
		}

		public int DefaultSkipTime {
			// The number is kept as text, for example 5 is stored as "5".
			set{ _config ["defaultSkipTime"] = new NSString(value.ToString()); }
		}

		public string CustomSkipMessage {
			set{ _config ["customSkipMessage"] = new NSString(value); }
		}

		public string Name {
			set{ _config ["name"] = new NSString(value); }
		}

		public string Age {
			set{ _config ["age"] = new NSString(value); }
		}

		public string Sex {
			set{ _config ["sex"] = new NSString(value); }
		}

		public string MobileNo {
			set{ _config ["mobileNo"] = new NSString(value); }
		}

		public string EmailAddress {
			set{ _config ["emailAddress"] = new NSString(value); }
		}

		public string Location {
			set{ _config ["location"] = new NSString(value); }
		}

		public string Birthday {
			set{ _config ["birthday"] = new NSString(value); }
		}

		public string MaritalStatus {
			set{ _config ["maritalStatus"] = new NSString(value); }
		}

		public string FacebookId {
			set{ _config ["facebookId"] = new NSString(value); }
		}

		public string TwitterHandle {
			set{ _config ["twitterHandle"] = new NSString(value); }
		}

		public string Education {
			set{ _config ["education"] = new NSString(value); }
		}

		public string Nationality {
			set{ _config ["nationality"] = new NSString(value); }
		}

		public string Employment {
			set{ _config ["employment"] = new NSString(value); }
		}

		public string MaturityRating {
			set{ _config ["maturityRating"] = new NSString(value); }
		}

		public string RetryDuration {
			set{ _config ["retryDuration"] = new NSString(value); }
		}
	}
}
