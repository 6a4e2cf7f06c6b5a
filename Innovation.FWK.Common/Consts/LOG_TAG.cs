/*
 * Tag strings passed to Log.WriteLine to label the source of log entries.
 */
namespace Innovation.FWK.Common.Consts
{
    public class LOG_TAG
    {
        public const string FRAMEWORK = "FWK";

        public const string MEDICAL = "MES";

        public const string SUPER_MARKET = "SMS";

    }
}
