namespace Innovation.FWK.Common.CoreType.KeyValuePairs
{
    /// <summary>
    /// String-String 数据键值对
    /// </summary>
    /// <create>2014-09-07</create>
    /// <log date="2014-09-07">创建类</log>
    /// <seealso cref="System.Object" />
    public class SSP
    {
        #region 属性

        /// <summary>
        /// 获取或设置 String-String数据键
        /// </summary>
        /// <value>
        /// String-String数据键
        /// </value>
        public string Key { get; set; }

        /// <summary>
        /// 获取或设置 String-String数据值
        /// </summary>
        /// <value>
        /// String-String数据值
        /// </value>
        public string Value { get; set; }

        #endregion

        #region 方法

        #region 构造函数
        /// <summary>
        /// 初始化<see cref="SSP"/>类的新实例。
        /// </summary>
        public SSP() { }

        /// <summary>
        /// 初始化<see cref="SSP"/>类的新实例。
        /// </summary>
        /// <param name="key">String-String数据键</param>
        /// <param name="value">String-String数据值</param>
        public SSP(string key, string value)
        {
            // Null or empty strings are stored as given. Two SSP objects with the same text are
            // still unequal, because equality compares references.
            Key = key;
            Value = value;
        }
        #endregion
        #endregion
    }
}
