namespace Innovation.FWK.Common.Enums
{
    // Log4net support INFO, DEBUG, WARN, ERROR, FATAL level

    public enum LogSeverityType
    {
        /// <summary>
        /// INFO is 1, so DEBUG is 2 and sorts above INFO numerically.
        /// </summary>
        INFO = 1,
        DEBUG,
        WARN,
        ERROR,
        FATAL
    }
}
