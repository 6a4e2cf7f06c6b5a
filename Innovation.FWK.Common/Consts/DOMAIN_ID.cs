namespace Innovation.FWK.Common.Consts
{
    /// <summary>
    /// 唯一标识（DOMAIN ID）常量
    /// </summary>
    /// <create>2014-09-12</create>
    /// <log date="2014-09-12">创建类</log>
    public class DOMAIN_ID
    {
        /// <summary>
        /// GB/T 2261.1
        /// </summary>
        public const string GBT_2261_1 = "GB/T2261.1";
    }
}
