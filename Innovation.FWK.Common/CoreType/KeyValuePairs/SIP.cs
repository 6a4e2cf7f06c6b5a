namespace Innovation.FWK.Common.CoreType.KeyValuePairs
{
    /// <summary>
    /// String-Int 数据键值对
    /// </summary>
    /// <create>2014-09-07</create>
    /// <log date="2014-09-07">创建类</log>
    /// <seealso cref="System.Object" />
    public class SIP
    {
        #region 属性

        /// <summary>
        /// 获取或设置 String-Int数据键
        /// </summary>
        /// <value>
        /// String-Int数据键
        /// </value>
        public string Key { get; set; }

        /// <summary>
        /// 获取或设置 String-Int数据值
        /// </summary>
        /// <value>
        /// String-Int数据值
        /// </value>
        public int Value { get; set; }

        #endregion

        #region 方法

        #region 构造函数
        /// <summary>
        /// 初始化<see cref="SIP"/>类的新实例。
        /// </summary>
        public SIP() { }

        /// <summary>
        /// 初始化<see cref="SIP"/>类的新实例。
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="value">String-Int数据值</param>
        public SIP(string key, int value)
        {
            // A default-constructed SIP has Key null and Value 0, which cannot be told apart from
            // an explicit 0. Equality compares references only.
            Key = key;
            Value = value;
        }
        #endregion
        #endregion
    }
}
