namespace Innovation.FWK.Common.CoreType.Tuples
{
    /// <summary>
    /// String-String类型数据元组
    /// <note>以减少代码量，提高可读性为设计目的</note>
    /// </summary>
    /// <create>2014-09-08</create>
    /// <log date="2014-09-08">创建类</log>
    /// <seealso cref="System.Object" />
    public class SST : System.Tuple<string, string>
    {
        #region 构造函数
        /// <summary>
        /// 初始化<see cref="SST"/>类的新实例。
        /// </summary>
        /// <param name="item1">String类型数据</param>
        /// <param name="item2">String类型数据</param>
        public SST(string item1, string item2) : base(item1, item2) { }
        #endregion
    }
}
