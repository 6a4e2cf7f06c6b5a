using System;
using System.Runtime.Serialization;

namespace Innovation.FWK.Common.CoreType.Tuples
{
    /// <summary>
    /// String-String-Object类型数据元组
    /// <note>以减少代码量，提高可读性为设计目的</note>
    /// </summary>
    /// <create>2014-09-09</create>
    /// <log date="2014-09-09">创建类</log>
    /// <seealso cref="Tuple" />
    [DataContract]
    [Serializable]
    public class SSOT : Tuple<string, string, object>
    {
        #region 构造函数
        /// <summary>
        /// 初始化<see cref="SSOT"/>类的新实例。
        /// </summary>
        /// <param name="item1">String类型数据</param>
        /// <param name="item2">String类型数据</param>
        /// <param name="item3">Object类型数据</param>
        public SSOT(string item1, string item2, object item3) : base(item1, item2, item3) { }
        #endregion
    }
}
