namespace Innovation.QH.Common.Consts
{
    /// <summary>
    /// 购物箱动作编号
    /// </summary>
    public class BOX_ACTION
    {
        /// <summary>
        /// 出售
        /// </summary>
        public const int SELL = 1;
        /// <summary>
        /// 存入
        /// </summary>
        public const int CHECK_IN = 2;
        /// <summary>
        /// 取出
        /// </summary>
        public const int CHECK_OUT = 3;
        /// <summary>
        /// 领取
        /// </summary>
        public const int DRAW = 4;
    }
}
