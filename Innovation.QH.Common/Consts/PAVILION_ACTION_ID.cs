namespace Innovation.QH.Common.Consts
{
    /// <summary>
    /// 小屋动作编号
    /// </summary>
    public class PAVILION_ACTION_ID
    {
        /// <summary>
        /// 出征
        /// </summary>
        public const int RETRIEVAL = 1;
        /// <summary>
        /// 合成
        /// </summary>
        public const int REFINE = 2;
        /// <summary>
        /// 采集
        /// </summary>
        public const int REAP = 5;
    }
}
