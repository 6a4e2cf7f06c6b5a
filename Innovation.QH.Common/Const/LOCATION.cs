namespace Innovation.QH.Common.Const
{
    /// <summary>
    /// 卡片所在处
    /// </summary>
    public class LOCATION
    {
        /// <summary>
        /// 购物箱
        /// </summary>
        public const int CHANGE_BOX = 0;
        /// <summary>
        /// 存放箱
        /// </summary>
        public const int COFFER_BOX = 1;
    }
}
