namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// 收纳箱/卡片包中卡片包含信息
    /// </summary>
    public class StorageCardInfo : CardInfo
    {
        /// <summary>
        /// Gets or Sets 收纳口
        /// </summary>
        public int SlotIndex { get; set; }

        /// <summary>
        /// Gets or Sets 卡片当前状态
        /// 0：普通状态
        /// 1：卡片选中状态
        /// 2：卡片不可选状态
        /// </summary>
        public int Status { get; set; }


        /// <summary>
        /// 卡片已上锁
        /// </summary>
        public bool IsLocked { get; set; }

        /// <summary>
        /// 卡片位置
        /// </summary>
        public int Location { get; set; }
    }
}
