namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// Story completed theme Id
    /// </summary>
    public class CompletedThemeInfo
    {
        /// <summary>
        /// Nothing prevents two entries with the same ThemeId.
        /// </summary>
        public int ThemeId { get; set; }

        /// <summary>
        /// Gets or Sets number of completed
        /// </summary>
        public int Num { get; set; }
    }
}
