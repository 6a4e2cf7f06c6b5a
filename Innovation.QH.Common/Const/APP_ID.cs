namespace Innovation.QH.Common.Const
{
    /// <summary>
    /// 应用程序编号
    /// </summary>
    public class APP_ID
    {
        /// <summary>
        /// 魔法卡
        /// </summary>
        public const string MAGIC_CARD = "10000101";
    }
}
