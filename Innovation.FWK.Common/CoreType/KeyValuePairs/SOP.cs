namespace Innovation.FWK.Common.CoreType.KeyValuePairs
{
    /// <summary>
    /// String-Object 数据键值对
    /// </summary>
    /// <create>2014-09-07</create>
    /// <log date="2014-09-07">创建类</log>
    /// <seealso cref="System.Object" />
    public class SOP
    {
        #region 属性

        /// <summary>
        /// 获取或设置 String-Object数据键
        /// </summary>
        /// <value>
        /// String-Object数据键
        /// </value>
        public string Key { get; set; }

        /// <summary>
        /// 获取或设置 String-Object数据值
        /// </summary>
        /// <value>
        /// String-Object数据值
        /// </value>
        public object Value { get; set; }

        #endregion

        #region 方法

        #region 构造函数
        /// <summary>
        /// 初始化<see cref="SOP"/>类的新实例。
        /// </summary>
        public SOP() { }

        /// <summary>
        /// 初始化<see cref="SOP"/>类的新实例。
        /// </summary>
        /// <param name="key">String-Object数据键</param>
        /// <param name="value">String-Object数据值</param>
        public SOP(string key, object value)
        {
            // Value holds the reference that was passed in, so later changes to a mutable object
            // show through this pair. Null key and null value are both accepted.
            Key = key;
            Value = value;
        }
        #endregion
        #endregion
    }
}
