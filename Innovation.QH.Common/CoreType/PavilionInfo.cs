using System.Collections.ObjectModel;

namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// 暖炉收纳箱包含信息
    /// </summary>
    public class PavilionInfo
    {
        /// <summary>
        /// Gets or Sets 经验值
        /// </summary>
        public int Exp { get; set; }

        /// <summary>
        /// Gets or Sets 橙色领域水晶
        /// </summary>
        public int OrangeCrystal { get; set; }

        /// <summary>
        /// Gets or Sets 红色狱火水晶
        /// </summary>
        public int BloodCrystal { get; set; }

        /// <summary>
        /// Gets or Sets 紫色星空水晶
        /// </summary>
        public int PurpleCrystal { get; set; }

        /// <summary>
        /// Gets or Sets Card list
        /// </summary>
        public ObservableCollection<StoveCardInfo> CardList { get; set; }

        /// <summary>
        /// CardList holds StoveCardInfo, unlike the storage boxes, and starts empty. The crystal
        /// counts and Exp are not derived from it.
        /// </summary>
        public PavilionInfo()
        {
            this.CardList = new ObservableCollection<StoveCardInfo>();
        }
    }
}
