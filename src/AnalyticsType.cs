/*
 * Defines three public static strings naming analytics services; each value equals its own field
 * name.
 */
namespace BraneTor
{
    public class AnalyticsType
    {
        public AnalyticsType ()
        {
        }
        public static string GOOGLE_ANALYTICS= "GOOGLE_ANALYTICS";
        public static string FLURRY = "FLURRY";
        public static string MIXPANEL = "MIXPANEL";
    }
}
