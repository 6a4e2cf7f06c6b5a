namespace Innovation.FWK.Common.CoreType.KeyValuePairs
{
    /// <summary>
    /// Int-String 数据键值对
    /// </summary>
    /// <create>2014-09-07</create>
    /// <log date="2014-09-07">创建类</log>
    /// <seealso cref="System.Object" />
    public class ISP
    {
        #region 属性

        /// <summary>
        /// 获取或设置 Int-String数据键
        /// </summary>
        /// <value>
        /// Int-String数据键
        /// </value>
        public int Key { get; set; }

        /// <summary>
        /// 获取或设置 Int-String数据值
        /// </summary>
        /// <value>
        /// Int-String数据值
        /// </value>
        public string Value { get; set; }

        #endregion

        #region 方法

        #region 构造函数
        /// <summary>
        /// 初始化<see cref="ISP"/>类的新实例。
        /// </summary>
        public ISP() { }

        /// <summary>
        /// 初始化<see cref="ISP"/>类的新实例。
        /// </summary>
        /// <param name="key">Int-String数据键</param>
        /// <param name="value">Int-String数据值</param>
        public ISP(int key, string value)
        {
            // Neither argument is checked. Equality falls back to reference comparison, so two ISP
            // objects with Key 1 and Value "x" are not equal as dictionary keys.
            Key = key;
            Value = value;
        }
        #endregion
        #endregion
    }
}
