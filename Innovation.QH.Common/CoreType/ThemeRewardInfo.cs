/*
 * Holds a theme reward's Id, type, preview id and name, and builds an image address from the
 * preview id.
 */
namespace Innovation.QH.Common.CoreType
{
    public class ThemeRewardInfo
    {
        private int id;
        private int type;
        private string previewId;
        private string name;
        public int Id
        {
            get => id;
            set => id = value;
        }

        public int Type
        {
            get => type;
            set => type = value;
        }

        public string PreviewId
        {
            get => previewId;
            set => previewId = value;
        }

        public string Name
        {
            get => name;
            set => name = value;
        }
        /// <summary>
        /// The address uses the third-to-last character of PreviewId and its last two characters as
        /// path segments, then the whole id with "_0.gif" appended. For example, "12345" gives the
        /// segments "3" and "45" and the file "12345_0.gif". PreviewId must have at least three
        /// characters, or Substring throws.
        /// </summary>
        public string PreviewUrl
        {
            get
            {
                return string.Format("http://imgcache.qq.com/qqshow_v3/htdocs/syndata/excel_snashot/{0}/{1}/{2}_0.gif", PreviewId.Substring(PreviewId.Length - 3, 1), PreviewId.Substring(PreviewId.Length - 2, 2), PreviewId);
            }
        }
    }
}
