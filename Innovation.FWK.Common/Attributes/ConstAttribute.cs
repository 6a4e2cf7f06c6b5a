using System;

namespace Innovation.FWK.Common.Attributes
{
    /// <summary>
    /// 常量属性
    /// </summary>
    /// <create>2014-09-12</create>
    /// <example>
    /// <code language="C#">
    /// # 使用示例
    /// public class DomainId
    /// {
    ///     [ConstAttribute("GB/T2261.1")]
    ///     public const string GBT_2261_1 = "GB/T2261.1";
    /// }
    /// </code>
    /// </example>
    /// <log date="2014-09-12">创建类</log>
    public class ConstAttribute : Attribute
    {
        /// <summary>
        /// 常量显示文字
        /// </summary>
        public string DisplayText
        {
            get { return m_displayText; }
        }

        /// <summary>
        /// 属性
        /// </summary>
        public string m_displayText = "";

        /// <summary>
        /// 缺省构造
        /// </summary>
        public ConstAttribute()
        {
            // The parameterless form stores an empty string, so DisplayText returns "" rather than
            // null.
            m_displayText = "";
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ConstAttribute(string displayText)
        {
            // The argument is stored as given, so passing null makes DisplayText return null.
            m_displayText = displayText;
        }
    }
}
