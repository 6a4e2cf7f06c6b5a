using System.Net;

namespace Innovation.FWK.Common.CoreType
{
    /// <summary>
    /// Holder for one HTTP response: status code, content type, and body as text.
    /// </summary>
    public class HttpRequestResult
    {
        /// <summary>
        /// 响应状态代码
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }

        /// <summary>
        /// 响应内容类型
        /// </summary>
        public string ContentType { get; set; }

        /// <summary>
        /// 请求结果
        /// </summary>
        public string Data { get; set; }
    }
}
