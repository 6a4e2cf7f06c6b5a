namespace Innovation.QH.Common.Const
{
    /// <summary>
    /// 请求地址
    /// </summary>
    public class URL
    {
        /// <summary>
        /// QQ.com
        /// </summary>
        public const string QQ = "http://www.qq.com";
        /// <summary>
        /// card.show.qq.com
        /// </summary>
        public const string CARD_SHOW_QQ = "http://card.show.qq.com";
        /// <summary>
        /// appimg2.qq.com
        /// </summary>
        public const string APP_IMG_QQ = "http://appimg2.qq.com";
    }
}
