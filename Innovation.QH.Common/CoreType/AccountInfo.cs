using System.Linq;
using System.Xml;
using System.Collections.ObjectModel;
using Innovation.QH.Common.Biz;
using Innovation.FWK.Common.CoreType.KeyValuePairs;
using Innovation.FWK.Common.Util;

namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// 用户账户信息
    /// </summary>
    public class AccountInfo : UserInfo
    {
        /// <summary>
        /// Gets or Sets story mode id of current mission or target card Id for exchanging mission
        /// 换卡任务为目标卡片Id
        /// </summary>
        public int MissionId { get; set; }

        /// <summary>
        /// Gets or Sets story mode step for current mission or steps for exchanging mission
        /// 换卡任务交换次数(int)
        /// </summary>
        public int MissionStep { get; set; }

        /// <summary>
        /// Gets or Sets mission flag
        /// </summary>
        public int MissionFlag { get; set; }

        /// <summary>
        /// Gets or Sets user mood
        /// </summary>
        public string Mood { get; set; }

        /// <summary>
        /// 等级对应奖励(用于显示升级用)
        /// </summary>
        public int GiftLevel { get; set; }

        /// <summary>
        /// Gets or Sets storyboard setting of user
        /// </summary>
        public StoryBoardSettingInfo StoryBoardSetting { get; set; }

        /// <summary>
        /// Gets or Sets Completed story theme list
        /// </summary>
        public ObservableCollection<CompletedThemeInfo> CompletedThemeList { get; set; }

        /// <summary>
        /// Gets or Sets friend list
        /// </summary>
        public ObservableCollection<FriendInfo> FriendList { get; set; }

        /// <summary>
        /// 每月任务
        /// </summary>
        public ObservableCollection<DailyMissionInfo> DailyMissionList { get; set; }

        /// <summary>
        /// Gets or Sets progress card list
        /// </summary>
        public ObservableCollection<ProgressCardInfo> ProgressCardList { get; set; }

        /// <summary>
        /// Get Friend setting for stealing action
        /// </summary>
        /// <returns>friend setting</returns>
        public FriendSettingInfo GetFriendSettingForStealing()
        {
            // Returns the first friend in FriendSettingList order whose IsStolen is false.
            // Reordering the list changes which friend is picked. Returns null when the list is
            // empty or every friend is already stolen.
            FriendSettingInfo result = null;
            foreach (FriendSettingInfo friendSetting in this.StoryBoardSetting.FriendSettingList)
            {
                if (!friendSetting.IsStolen)
                {
                    result = friendSetting;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Get friend data of current user by friendId
        /// </summary>
        /// <param name="friendId">friend userId</param>
        /// <returns>friend</returns>
        public FriendInfo GetFriend(string friendId)
        {
            // Matches with string equality, so a case difference means no match. Returns null when
            // no friend has that id, and the first one when ids repeat.
            return this.FriendList.FirstOrDefault(__friend => __friend.Id == friendId);
        }

        /// <summary>
        /// 设置是否偷取好友参数(用于剧情关卡换卡)
        /// </summary>
        /// <param name="friendId">好友id</param>
        /// <param name="isSteal">是否偷取</param>
        public void SetStealFriendForStealing(string friendId, bool isSteal)
        {
            // An unknown friendId changes nothing, either in memory or on disk.
            FriendSettingInfo friendSetting = StoryBoardSetting.FriendSettingList.FirstOrDefault(__friendSetting => __friendSetting.Id == friendId);
            if (friendSetting != null)
            {
                // Memory is updated before the file is opened. If opening or saving throws, the
                // in-memory flag and the file disagree.
                friendSetting.IsStolen = isSteal;
                XmlDocument doc = XmlUtil.Open(QEN.UserConfigPath);
                // The story board element is found by QEN.CurrentAccount's Id, not this instance's
                // Id.
                XmlElement storyBoardElement = XmlUtil.GetXmlElement(doc.ChildNodes, "StoryBoardSetting", new SSP("Id", QEN.CurrentAccount.Id));
                XmlElement friendElement = XmlUtil.GetXmlElement(storyBoardElement, "Friend", new SSP("Id", friendId));
                if (friendElement != null)
                {
                    // bool.ToString writes "True" or "False".
                    friendElement.SetAttribute("IsStolen", isSteal.ToString());
                }
                // The file is saved even when no Friend element matched, so it is rewritten
                // unchanged.
                XmlUtil.Save(doc, QEN.UserConfigPath);
            }
        }

        /// <summary>
        /// Every collection starts empty rather than null, so GetFriend and the stealing lookups
        /// work on a fresh account.
        /// </summary>
        public AccountInfo()
        {
            this.StoryBoardSetting = new StoryBoardSettingInfo();
            this.CompletedThemeList = new ObservableCollection<CompletedThemeInfo>();
            this.FriendList = new ObservableCollection<FriendInfo>();
            this.DailyMissionList = new ObservableCollection<DailyMissionInfo>();
            this.ProgressCardList = new ObservableCollection<ProgressCardInfo>();
        }
    }
}
