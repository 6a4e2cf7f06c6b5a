using System;
using System.Collections.Generic;
using System.Text;

namespace Innovation.FWK.Common.Util
{
    /// <summary>
    /// <para>Description: This is a "Util for manipulating the string" help you to handler 
    /// string validate and convert between string and other format.</para>
    /// </summary>
    public class StringUtil
    {
        /// <summary>
        /// Splits to int array.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="separator">The separator</param>
        /// <returns></returns>
        public static int[] SplitToIntArray(string source, char separator)
        {
            // Each part goes through Convert.ToInt32, so an empty part throws FormatException:
            // "1,,2" fails, while "1, 2,3" gives [1, 2, 3] because surrounding spaces are allowed.
            string[] sourceArray = source.Split(new char[] { separator });
            int[] targetArray = new int[sourceArray.Length];

            for (int i = 0; i < sourceArray.Length; i++)
            {
                targetArray[i] = Convert.ToInt32(sourceArray[i]);
            }

            return targetArray;
        }

        /// <summary>
        /// Strings to bytes.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static byte[] StringToBytes(string source)
        {
            return StringToBytes(source, UTF8Encoding.UTF8);
        }

        /// <summary>
        /// Strings to bytes by used spectify encoding
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="encoding">The encoding.</param>
        /// <returns></returns>
        public static byte[] StringToBytes(string source, Encoding encoding)
        {
            return encoding.GetBytes(source);
        }

        /// <summary>
        /// Bytes to string.
        /// </summary>
        /// <param name="bytes">The bytes.</param>
        /// <returns>string</returns>
        public static string BytesToString(byte[] bytes)
        {
            return BytesToString(bytes, UTF8Encoding.UTF8);
        }

        /// <summary>
        /// Bytes to string by used spectify encoding
        /// </summary>
        /// <param name="bytes">The bytes.</param>
        /// <param name="encoding">The encoding.</param>
        /// <returns>string</returns>
        public static string BytesToString(byte[] bytes, Encoding encoding)
        {
            string result = encoding.GetString(bytes);

            // NUL characters become spaces and the ends are trimmed, so a fixed-width buffer
            // "AB\0\0" gives "AB". An inner NUL turns "A\0B" into "A B", and real leading or
            // trailing whitespace is lost as well.
            result=result.Replace('\0',' ').Trim();

            return result;
        }

        /// <summary>
        /// Points to string.
        /// </summary>
        /// <param name="pointer">The pointer.</param>
        /// <param name="length">The length.</param>
        /// <returns></returns>
        public unsafe static string PointToString(byte* pointer, int length)
        {
            string result = String.Empty;

            byte[] resultBytes = new byte[length];

            // Every byte after the first NUL is zeroed, so whatever follows the terminator in the
            // buffer is dropped. pointer must address at least length readable bytes.
            bool hasEncounterNull = false;
            for (int i = 0; i < length; i++)
            {
                byte readByte = pointer[i];

                resultBytes[i] = readByte;
                if (hasEncounterNull)
                {
                    resultBytes[i] = 0x00;
                }
                else
                {
                    if (readByte == Convert.ToByte(0x00)) hasEncounterNull = true;
                }
            }

            result = BytesToString(resultBytes);

            return result;
        }

        /// <summary>
        /// Points to string.
        /// </summary>
        /// <param name="pointer">The pointer.</param>
        /// <param name="length">The length.</param>
        /// <param name="encoding">The encoding.</param>
        /// <returns></returns>
        public unsafe static string PointToString(byte* pointer, int length, Encoding encoding)
        {
            string result = string.Empty;

            byte[] resultBytes = new byte[length];

            for (int i = 0; i < length; i++)
            {
                // Unlike the overload above, bytes after a NUL are not cleared and are decoded
                // too. Only leading and trailing NULs and whitespace are removed.
                resultBytes[i] = pointer[i];
            }

            result = BytesToString(resultBytes, encoding);

            return result;
        }

        /// <summary>
        /// Points to string.
        /// </summary>
        /// <param name="pointer">The pointer.</param>
        /// <returns></returns>
        public unsafe static string PointToString(byte* pointer)
        {
            // The bytes are read as UTF-16 characters up to a two-byte zero, not decoded as 8-bit
            // text like the other overloads.
            return new string((char*)pointer);
        }

        /// <summary>
        /// Points to string.
        /// </summary>
        /// <param name="pointer">The pointer.</param>
        /// <returns></returns>
        public unsafe static string PointToString(sbyte* pointer)
        {
            // Decoded with the system's default ANSI code page up to the first zero byte.
            return new string(pointer);
        }

        /// <summary>
        /// Pads the left.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static string PadLeft(object source)
        {
            // Width 2: 5 becomes "05", 123 stays "123" and is not truncated, and null becomes
            // "00".
            if (source != null) return source.ToString().PadLeft(2, '0');
            else return string.Empty.PadLeft(2, '0');
        }

        /// <summary>
        /// Pads the left.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="totalWidth"></param>
        /// <param name="paddingChar"></param>
        /// <returns></returns>
        public static string PadLeft(object source, int totalWidth, char paddingChar)
        {
            if (source != null) return source.ToString().PadLeft(totalWidth, paddingChar);
            else return string.Empty.PadLeft(totalWidth, paddingChar);
        }

        /// <summary>
        /// Pads the end with a null byte.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static byte[] PadEnd(string source)
        {
            // The count uses the same UTF-8 encoding as StringToBytes, so the copy fits exactly.
            // "ab" gives 3 bytes with the last one 0, and "é" gives 2 bytes plus the 0.
            int byteLength = Encoding.UTF8.GetByteCount(source);

            byte[] byteArray = StringUtil.StringToBytes(source);

            byte[] finalArray = new byte[byteLength + 1];

            for (int i = 0; i < byteLength; i++)
            {
                finalArray[i] = byteArray[i];
            }

            finalArray[byteLength] = (byte)0x00;

            return finalArray;
        }

        /// <summary>
        /// Pads the end.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="padding">The padding.</param>
        /// <returns></returns>
        public static string PadEnd(string source, string padding)
        {
            // Appends only when the suffix is not already there: "C:\dir" gains "\", but "C:\dir\"
            // is returned unchanged.
            if (!source.EndsWith(padding))
                source += padding;
            return source;
        }

        /// <summary>
        /// Extracts the string.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="format">The format.</param>
        /// <returns></returns>
        public static List<string> ExtractString(string source, string format)
        {
            // Each {name} in format must be followed by one delimiter character, except the last,
            // which takes the rest of source. For source "a=1;b=2" and format "a={x};b={y}" the
            // result is ["1", "2"].
            List<string> result = new List<string>();

            int idx1 = 0, idx2 = 0;
            string tempSource = source;
            string temp = string.Empty;
            while (format.Length > 0)
            {
                idx1 = format.IndexOf('{');
                idx2 = format.IndexOf('}');

                if (idx1 >= 0 && idx2 >= 0)
                {
                    #region Get temp and result.

                    idx2++;

                    if (idx2 < format.Length)
                    {
                        // Only the single character right after } acts as the delimiter. If it
                        // does not occur in the remaining source, IndexOf gives -1 and Substring
                        // throws.
                        char nextEndIndex = format[idx2];
                        idx2++;

                        if (idx2 < format.Length)
                        {
                            format = format.Substring(idx2);
                        }
                        else
                        {
                            format = string.Empty;
                        }

                        // The offset of { in format is applied to source, so the literal text
                        // before each placeholder must have the same length in both. Its content
                        // is never compared.
                        tempSource = tempSource.Substring(idx1);

                        idx2 = tempSource.IndexOf(nextEndIndex);

                        temp = tempSource.Substring(0, idx2);

                        idx2++;

                        tempSource = tempSource.Substring(idx2);
                    }
                    else
                    {
                        // A placeholder that ends the format captures everything left in source.
                        temp = tempSource.Substring(idx1);
                        format = string.Empty;
                    }
                    #endregion

                    result.Add(temp);
                }
                else
                {
                    break;
                }
            }

            return result;
        }
    }
}
