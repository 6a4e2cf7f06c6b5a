namespace Innovation.QH.Common.Const
{
    /// <summary>
    /// 兑卡类型
    /// </summary>
    public class EXCHANGE_TYPE
    {
        /// <summary>
        /// 存入
        /// </summary>
        public const int DEPOSIT = 0;
        /// <summary>
        /// 取出
        /// </summary>
        public const int WITHDRAW = 1;
    }
}
