namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// 可逢源合成卡片信息
    /// </summary>
    public class ProgressCardInfo : CardInfo
    {
        /// <summary>
        /// Gets or Sets 合成卡片所需总数量
        /// </summary>
        public int TotalNum { get; set; }

        /// <summary>
        /// Gets or Sets 当前拥有原料卡数量
        /// </summary>
        public int CurrentNum { get; set; }
    }
}
