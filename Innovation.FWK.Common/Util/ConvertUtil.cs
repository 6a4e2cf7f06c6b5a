using System;

namespace Innovation.FWK.Common.Util
{
    /// <summary>
    /// Conversions of the text values that servers send.
    /// </summary>
    public static class ConvertUtil
    {
        /// <summary>
        /// Converts each entry to int; an empty entry gives 0, so "3,,7" gives [3, 0, 7].
        /// </summary>
        public static int[] StringArrayToIntArray(this string[] source)
        {
            int[] targetArray = new int[source.Length];

            for (int i = 0; i < source.Length; i++)
            {
                targetArray[i] = source[i].Length > 0 ? Convert.ToInt32(source[i]) : 0;
            }

            return targetArray;
        }

        /// <summary>
        /// A numeric flag: "0" is false and any other number true.
        /// </summary>
        public static bool ToBoolean(string value)
        {
            return Convert.ToInt32(value) != 0;
        }

        /// <summary>
        /// A member's name or its number, such as "BuyCard" or "1".
        /// </summary>
        public static T ToEnum<T>(string value)
        {
            return (T)Enum.Parse(typeof(T), value);
        }
    }
}
