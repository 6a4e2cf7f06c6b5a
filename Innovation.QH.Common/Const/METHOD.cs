namespace Innovation.QH.Common.Const
{
    /// <summary>
    /// 请求接口方式
    /// </summary>
    public class METHOD
    {
        /// <summary>
        /// POST
        /// </summary>
        public const string POST = "POST";
        /// <summary>
        /// GET
        /// </summary>
        public const string GET = "GET";
    }
}
