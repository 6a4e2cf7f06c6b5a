namespace Innovation.QH.Common.Const
{
    /// <summary>
    /// 熔炉类型
    /// </summary>
    public class STOVE_TYPE
    {
        /// <summary>
        /// 自己的
        /// </summary>
        public const int MINE = 1;
        /// <summary>
        /// 别人的
        /// </summary>
        public const int OTHERS = -1;
    }
}
