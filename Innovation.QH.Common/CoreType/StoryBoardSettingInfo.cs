/*
 * Story-mode settings for one account: theme, friend and target-card lists plus numeric limits;
 * AccountInfo walks FriendSettingList to find the first friend not yet stolen and to mark one as
 * stolen.
 */
using System.Collections.ObjectModel;

namespace Innovation.QH.Common.CoreType
{
    public class StoryBoardSettingInfo
    {
        public ObservableCollection<ThemeSettingInfo> ThemeSettingList { get; set; }

        public ObservableCollection<FriendSettingInfo> FriendSettingList { get; set; }

        public ObservableCollection<TargetCardInfo> TargetCardList { get; set; }

        public int MaxPrice { get; set; }

        public int MaxRandomNum { get; set; }

        public int MaxExchangeNum { get; set; }

        public int ExchangeFriendNum { get; set; }

        /// <summary>
        /// All three lists are created here so callers can add to or enumerate them without null
        /// checks.
        /// </summary>
        public StoryBoardSettingInfo()
        {
            this.ThemeSettingList = new ObservableCollection<ThemeSettingInfo>();
            this.FriendSettingList = new ObservableCollection<FriendSettingInfo>();
            this.TargetCardList = new ObservableCollection<TargetCardInfo>();
        }
    }
}
