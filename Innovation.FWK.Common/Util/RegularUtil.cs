using System;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Innovation.FWK.Common.Util
{
    /// <summary>
    /// <para>Description: 正则表达式辅助类.</para>
    /// </summary>
    public class RegularUtil
    {
        #region 规则

        /// <summary>
        /// 大于零的整数
        /// </summary>
        private const string RULE_1 = @"^[\d]+$";

        /// <summary>
        /// 大于零的整数加小数点
        /// </summary>
        private const string RULE_2 = @"^([\d]+\.)$";

        /// <summary>
        /// 大于等于零的小数
        /// </summary>
        private const string RULE_3 = @"^([\d]+\.[\d]+)$";

        /// <summary>
        /// 字母
        /// </summary>
        private const string RULE_4 = @"^[a-zA-Z]+$";

        /// <summary>
        /// 数字字母组合
        /// </summary>
        private const string RULE_5 = @"^[a-zA-Z0-9]+$";

        /// <summary>
        /// 数字字母下划线组合，不以数字开头
        /// </summary>
        private const string RULE_6 = @"^[a-zA-Z_][a-zA-Z0-9_]*$";

        /// <summary>
        /// 验证是否为空字符串
        /// </summary>
        private const string RULE_7 = @"^[\s]*$";

        /// <summary>
        /// IP Address validate rule.
        /// </summary>
        private const string RULE_8 = @"^((\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5]))$";

        /// <summary>
        /// 验证是否为非法字符(符合该规则则验证通过)
        /// 注释:windows 系统等不允许创建包含 \ / : * ? " < > |等符号文件或路径
        /// </summary>
        private const string RULE_9 = @"[\\/:*?""<>|\s]+";

        /// <summary>
        /// 验证是否有非法字符
        /// </summary>
        private const string RULE_10 = @"^[a-zA-Z0-9_\s]*$";

        /// <summary>
        /// 验证是否是正整数
        /// </summary>
        private const string RULE_11 = @"^[0-9]+$";
        #endregion

        /// <summary>
        /// 基础的验证方法
        /// </summary>
        /// <param name="obj">验证对象</param>
        /// <param name="ruleIds">规则</param>
        /// <returns>验证是否通过</returns>
        public static bool IsMatch(object obj, params int[] ruleIds)
        {
            // Starting from false makes an empty ruleIds return false. Rules are checked in order,
            // and the loop stops at the first one that fails.
            bool result = false;

            foreach (int ruleId in ruleIds)
            {
                string ruleName = string.Format("RULE_{0}", ruleId);

                #region 获取规则反射信息

                // Rules are found by the field name "RULE_" plus the id, through reflection.
                // Renaming or renumbering a constant changes which ids IsMatch accepts, and an
                // unknown id throws.
                FieldInfo ruleField = typeof(RegularUtil).GetField(ruleName, BindingFlags.Static | BindingFlags.NonPublic);

                if (ruleField != null)
                {
                    string rule = ruleField.GetValue(null).ToString();

                    // A null obj is checked as an empty string here, whereas the single-rule
                    // methods below call obj.ToString() directly and throw on null.
                    string str = obj == null ? string.Empty : obj.ToString();

                    // Rule 7 is not matched against its pattern. It passes when the text holds at
                    // least one non-whitespace character, which works as a required-field check.
                    result = (ruleId == 7) ? (!string.IsNullOrWhiteSpace(str)) : Regex.IsMatch(str.Trim(), rule);

                    if (!result)
                    {
                        break;
                    }
                }
                else
                {
                    throw new Exception(string.Format("未找到 {0} 对应的验证规则。", ruleName));
                }
                #endregion
            }

            return result;
        }

        /// <summary>
        /// 验证是否为大于零的整数
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsNumber(object obj)
        {
            // Digits only, after trimming. "007" and "0" both match, while signs, group separators
            // and decimal points do not.
            string str = obj.ToString().Trim();
            return Regex.IsMatch(str, RULE_1);
        }

        /// <summary>
        /// 验证是否为纯数字加小数点如100.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsNumberPoint(object obj)
        {
            string str = obj.ToString().Trim();
            // Needs a trailing point with nothing after it: "100." matches, but "100.5" and "100"
            // do not.
            return Regex.IsMatch(str, RULE_2);
        }

        /// <summary>
        /// 验证是否为大于等于零的小数
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsDecimal(object obj)
        {
            string str = obj.ToString().Trim();
            // Needs digits on both sides of the point: "0.5" matches, but ".5", "5." and "5" do
            // not.
            return Regex.IsMatch(str, RULE_3);
        }

        /// <summary>
        /// 验证是否为纯字母
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsLetter(object obj)
        {
            string str = obj.ToString().Trim();
            return Regex.IsMatch(str, RULE_4);
        }

        /// <summary>
        /// 验证是否为数字字母组合
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsNumberLetter(object obj)
        {
            string str = obj.ToString().Trim();
            return Regex.IsMatch(str, RULE_5);
        }

        /// <summary>
        /// 验证是否为数字字母下划线组合，不以数字开头
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsNumberLetterSymbol(object obj)
        {
            string str = obj.ToString().Trim();
            return Regex.IsMatch(str, RULE_6);
        }

        /// <summary>
        /// 验证是否为空字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsNotNull(object obj)
        {
            string str = obj.ToString().Trim();
            return String.IsNullOrWhiteSpace(str);
        }

        /// <summary>
        /// 验证是否IPAddress格式
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsIPAddress(object obj)
        {
            string str = obj.ToString().Trim();
            return Regex.IsMatch(str, RULE_8);
        }

        /// <summary>
        /// 验证是否为非法字符
        /// 注释:windows 系统等不允许创建包含 \ / : * ? " < > |等符号文件或路径
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsIllegalWord(object obj)
        {
            string str = obj.ToString().Trim();
            // The pattern is unanchored, so one reserved character or whitespace anywhere returns
            // true. Because the text is trimmed first, only inner whitespace counts: "a b" is
            // true, " ab " is false.
            return Regex.IsMatch(str, RULE_9);
        }

        /// <summary>
        /// 验证是否为非法字符(英语,数字，下划线)
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsNameValidate(object obj)
        {
            string str = obj.ToString().Trim();
            // The * quantifier lets an empty string match, and inner spaces are accepted.
            return Regex.IsMatch(str, RULE_10);
        }

        /// <summary>
        /// 验证是否为Int类型
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool IsInteger(object obj)
        {
            string str = obj.ToString().Trim();
            return Regex.IsMatch(str, RULE_11);
        }
    }
}
