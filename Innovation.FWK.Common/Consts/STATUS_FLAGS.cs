namespace Innovation.FWK.Common.Consts
{
    /// <summary>
    /// 对象状态标识定义
    /// </summary>
    /// <create>2014-09-04</create>
    /// <log date="2014-09-04">创建类</log>
    public class STATUS_FLAGS
    {
        /// <summary>
        /// 对象可使用状态
        /// </summary>
        public const int ENABLED = 1;

        /// <summary>
        /// 对象禁用状态
        /// </summary>
        public const int DISABLED = 2;

        /// <summary>
        /// 对象删除状态
        /// </summary>
        public const int DELETED = 3;
    }
}
