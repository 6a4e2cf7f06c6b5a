namespace Innovation.FWK.Common.CoreType.Tuples
{
    /// <summary>
    /// Double-Double类型数据元组
    /// <note>以减少代码量，提高可读性为设计目的</note>
    /// </summary>
    /// <create>2014-09-07</create>
    /// <log date="2014-09-07">创建类</log>
    /// <seealso cref="System.Object" />
    public class DDT : System.Tuple<double, double>
    {
        #region 构造函数
        /// <summary>
        /// 初始化<see cref="DDT"/>类的新实例。
        /// </summary>
        /// <param name="item1">Double类型数据</param>
        /// <param name="item2">Double类型数据</param>
        public DDT(double item1, double item2) : base(item1, item2) { }
        #endregion
    }
}
