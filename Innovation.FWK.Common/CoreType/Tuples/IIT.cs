namespace Innovation.FWK.Common.CoreType.Tuples
{
    /// <summary>
    /// Int-Int类型数据元组
    /// <note>以减少代码量，提高可读性为设计目的</note>
    /// </summary>
    /// <create>2014-09-07</create>
    /// <log date="2014-09-07">创建类</log>
    /// <seealso cref="System.Object" />
    public class IIT : System.Tuple<int, int>
    {
        #region 构造函数
        /// <summary>
        /// 初始化<see cref="IIT"/>类的新实例。
        /// </summary>
        /// <param name="item1">Int类型数据</param>
        /// <param name="item2">Int类型数据</param>
        public IIT(int item1, int item2) : base(item1, item2) { }
        #endregion
    }
}
