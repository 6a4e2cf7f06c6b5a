/*
 * Builds the login password hash and a request token. Encrypt chains three MD5 rounds over the
 * password, the account number and the verify code. GetGtk folds the skey cookie into a
 * non-negative integer.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using Innovation.FWK.Common.Util;
using Innovation.QH.Common.Const;

namespace Innovation.QH.Client.Util
{
    public class PasswordUtil
    {
        #region 加密

        public static string Encrypt(string accId, string password, string verifycode)
        {
            // The account number is written as hex and padded to 16 digits, so 12345 becomes 3039
            // and then 0000000000003039. Hex2Bin later turns that into eight raw bytes.
            accId = Convert.ToInt64(accId).ToString("x");
            Console.WriteLine("Encrypt: {0}", accId);
            accId = accId.PadLeft(16, '0');
            Console.WriteLine("Encrypt: {0}", accId);
            // Hex2Bin turns each hex pair back into one character, and ISO-8859-1 in ToHash maps
            // those characters to the same byte values. The second round therefore hashes the raw
            // 16-byte digest followed by the account bytes.
            var finalpwd = Hex2Bin(ToHash(password));
            finalpwd = ToHash(finalpwd + Hex2Bin(accId)).ToUpper();
            finalpwd = ToHash(finalpwd + verifycode.ToUpper()).ToUpper();
            return finalpwd;
        }

        public static int GetGtk(string skey)
        {
            int hashes = 5381;
            for (int i = 0; i < skey.Length; i++)
                hashes += (hashes << 5) + skey.ElementAt(i);

            // The mask clears the sign bit, so the token is never negative.
            return hashes & 0x7fffffff;
        }

        public static int GetGtk()
        {
            var skey = HttpUtil.GetCookieValue(new Uri(URL.QQ), "skey");
            return GetGtk(skey);
        }

        #endregion 加密

        #region 辅助方法

        private static string ToHash(string input)
        {
            var md5 = MD5.Create().ComputeHash(Encoding.GetEncoding("ISO-8859-1").GetBytes(input));
            return Bin2Hex(md5);
        }

        private static string Bin2Hex(byte[] buffer)
        {
            var output = new StringBuilder();
            for (int i = 0; i < buffer.Length; i++)
            {
                output.Append(buffer[i].ToString("x2"));
            }
            return output.ToString();
        }

        private static string Hex2Bin(string hex)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < hex.Length; i += 2)
            {
                stringBuilder.Append(Convert.ToChar(Convert.ToInt32(hex.Substring(i, 2), 16)));
            }
            return stringBuilder.ToString();
        }

        #endregion 辅助方法
    }
}
