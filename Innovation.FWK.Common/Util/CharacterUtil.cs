using System.Text;

namespace Innovation.FWK.Common.Util
{
    /// <summary>
    /// Spell codes of Chinese text.
    /// </summary>
    public class CharacterUtil
    {
        /// <summary>
        /// The GB2312 position where each initial letter's characters begin; the first level of
        /// GB2312 is sorted by pinyin and ends at 55289.
        /// </summary>
        private static readonly int[] __areaStarts = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        private static readonly string __letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// The upper-case first letter of each Chinese character's pinyin, so "神秘花园" gives
        /// "SMHY"; any other character is kept as it is.
        /// </summary>
        public static string GetSpellCodeString(string text)
        {
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            StringBuilder result = new StringBuilder();

            foreach (char c in text)
            {
                char letter = c;
                byte[] bytes = gb2312.GetBytes(c.ToString());
                if (bytes.Length == 2)
                {
                    int area = (bytes[0] << 8) + bytes[1];
                    for (int i = 0; i < __letters.Length; i++)
                    {
                        if (area >= __areaStarts[i] && area < __areaStarts[i + 1]) { letter = __letters[i]; break; }
                    }
                }
                result.Append(letter);
            }

            return result.ToString();
        }
    }
}
