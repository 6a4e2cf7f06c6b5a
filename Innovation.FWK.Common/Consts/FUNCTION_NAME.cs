namespace Innovation.FWK.Common.Consts
{
    /// <summary>
    /// 函数常量
    /// </summary>
    /// <create>2014-09-13</create>
    /// <log date="2014-09-13">创建类</log>
    public class FUNCTION_NAME
    {
        /// <summary>
        /// 浅拷贝
        /// </summary>
        public const string MEMBERWISE_CLONE = "MemberwiseClone";
    }
}
