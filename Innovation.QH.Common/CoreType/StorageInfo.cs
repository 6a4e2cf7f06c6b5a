using System.Collections.ObjectModel;

namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// 储物箱卡片包含信息
    /// </summary>
    public class StorageInfo
    {
        /// <summary>
        /// 收纳口已拥有卡数量
        /// </summary>
        public int CurrentNum { get; set; }

        /// <summary>
        /// 收纳口最大卡片数量
        /// </summary>
        public int MaxNum { get; set; }

        /// <summary>
        /// Nothing here keeps CurrentNum in step with CardList.Count. The counts are stored
        /// separately.
        /// </summary>
        public ObservableCollection<StorageCardInfo> CardList { get; set; }

        /// <summary>
        /// An empty box has an empty CardList, never null.
        /// </summary>
        public StorageInfo()
        {
            this.CardList = new ObservableCollection<StorageCardInfo>();
        }
    }

    /// <summary>
    /// Volcano room card box
    /// </summary>
    public class ChangeBoxInfo : StorageInfo
    {
        /// <summary>
        /// VIP会员卡收纳口已拥有卡数量
        /// </summary>
        public int VipNum { get; set; }
    }

    /// <summary>
    /// Cavern card box
    /// </summary>
    public class CofferBoxInfo : StorageInfo
    {
        /// <summary>
        /// 普通会员卡收纳口已拥有卡数量
        /// </summary>
        public int NormalNum { get; set; }
    }
}
