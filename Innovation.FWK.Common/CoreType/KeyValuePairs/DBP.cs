using System;
using System.Runtime.Serialization;

namespace Innovation.FWK.Common.CoreType.KeyValuePairs
{
    /// <summary>
    /// 键-键-值 数据键值对
    /// </summary>
    /// <create>2014-09-07</create>
    /// <log date="2014-09-07">创建类</log>
    /// <seealso cref="System.Object" />
    [DataContract]
    [Serializable]
    public class DBP
    {
        #region 属性

        /// <summary>
        /// 获取或设置 键-键-值数据键
        /// </summary>
        /// <value>
        /// 键-键-值数据键
        /// </value>
        [DataMember]
        public string Alias { get; set; }

        /// <summary>
        /// 获取或设置 键-键-值数据主键
        /// </summary>
        /// <value>
        /// 键-键-值数据主键
        /// </value>
        [DataMember]
        public string Key { get; set; }
        /// <summary>
        /// 获取或设置 键-键-值数据值
        /// </summary>
        /// <value>
        /// 键-键-值数据值
        /// </value>
        [DataMember]
        public object Value { get; set; }

        #endregion

        #region 方法

        #region 构造函数
        /// <summary>
        /// 初始化<see cref="DBP"/>类的新实例。
        /// </summary>
        public DBP() { }

        /// <summary>
        /// 初始化<see cref="DBP"/>类的新实例。
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">键-键-值数据值</param>
        public DBP(string key, object value)
        {
            Key = key;
            // Alias stays null with this constructor. Value is typed object, so under WCF
            // data-contract serialization its runtime type must be a known type, or serialization
            // fails.
            Value = value;
        }

        /// <summary>
        /// 初始化<see cref="DBP"/>类的新实例。
        /// </summary>
        /// <param name="alias">键-键-值数据键</param>
        /// <param name="key">Key</param>
        /// <param name="value">键-键-值数据值</param>
        public DBP(string alias, string key, object value)
        {
            // The first string is the alias, not the key: DBP("a", "b", v) gives Alias "a" and Key
            // "b".
            Alias = alias;
            Key = key;
            Value = value;
        }
        #endregion
        #endregion
    }
}
