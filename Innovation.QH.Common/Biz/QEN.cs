using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Innovation.FWK.Common.Consts;
using Innovation.FWK.Common.Util;
using Innovation.QH.Common.Enums;
using Innovation.QH.Common.CoreType;
using System.IO;
namespace Innovation.QH.Common.Biz
{
    public static class QEN
    {
        /// <summary>
        /// Field initializers run before this constructor body, so these assignments replace the
        /// nulls set at the declarations. Once the type is initialised, every catalogue list is
        /// non-null and empty until callers fill it.
        /// </summary>
        static QEN()
        {
            __baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // UserConfigPath is a file inside this folder, not a folder of its own.
            __configPath = Path.Combine(__baseDirectory, DIR_NAME.CONFIG);
            __userConfigPath = Path.Combine(__configPath, FILE_NAME.USER_CONFIG);
            
            __runeList = new List<RuneInfo>();
            __themeList = new List<ThemeInfo>();
            __themeRewardList = new List<ThemeRewardInfo>();
            __cardList = new List<CardInfo>();

            __marketCardList = new List<CardInfo>();
            __missionList = new List<MissionInfo>();
        }
        /// <summary>
        /// 当前应用程序逻辑目录
        /// </summary>
        private static string __baseDirectory = string.Empty;
        /// <summary>
        /// 当前黑市卡片集合
        /// </summary>
        private static List<CardInfo> __marketCardList = null;
        /// <summary>
        /// 当前符文分类集合
        /// </summary>
        private static List<RuneInfo> __runeList = null;
        /// <summary>
        /// 当前主题分类集合
        /// </summary>
        private static List<ThemeInfo> __themeList = null;
        /// <summary>
        /// 当前主题奖励分类集合
        /// </summary>
        private static List<ThemeRewardInfo> __themeRewardList = null;
        /// <summary>
        /// 当前卡片集合
        /// </summary>
        private static List<CardInfo> __cardList = null;
        /// <summary>
        /// 当前任务集合
        /// </summary>
        private static List<MissionInfo> __missionList = null;
        /// <summary>
        /// 当前应用程序配置文件目录
        /// </summary>
        private readonly static string __configPath;
        /// <summary>
        /// 当前应用程序所属用户配置文件目录
        /// </summary>
        private readonly static string __userConfigPath;
        /// <summary>
        /// 自动交易的次数
        /// </summary>
        public static int AutoExchangeCount
        {
            get;
            set;
        }
        /// <summary>
        /// 黑市的刷新倒计时
        /// </summary>
        public static int MarketCountDown
        {
            get;
            set;
        }
        /// <summary>
        /// 基础目录（与各目录不同的是：以“\”结尾，如E:\\）
        /// </summary>
        public static string BaseDirectory
        {
            get
            {
                return __baseDirectory;
            }
        }
        /// <summary>
        /// 当前应用程序配置文件目录
        /// </summary>
        public static string ConfigPath
        {
            get
            {
                return __configPath;
            }
        }
        /// <summary>
        /// 当前应用程序所属用户配置文件目录
        /// </summary>
        public static string UserConfigPath
        {
            get
            {
                return __userConfigPath;
            }
        }
        /// <summary>
        /// 当前的黑市的卡片集合
        /// </summary>
        public static List<CardInfo> MarketCardList
        {
            get
            {
                return __marketCardList;
            }
        }
        /// <summary>
        /// 当前的符文集合
        /// </summary>
        public static List<RuneInfo> RuneList
        {
            get
            {
                return __runeList;
            }
        }
        /// <summary>
        /// 当前的主题集合
        /// </summary>
        public static List<ThemeInfo> ThemeList
        {
            get
            {
                return __themeList;
            }
        }
        /// <summary>
        /// 当前的主题奖励集合
        /// </summary>
        public static List<ThemeRewardInfo> ThemeRewardList
        {
            get
            {
                return __themeRewardList;
            }
        }
        /// <summary>
        /// 当前的卡片集合
        /// </summary>
        public static List<CardInfo> CardList
        {
            get
            {
                return __cardList;
            }
        }
        /// <summary>
        /// 当前的任务集合
        /// </summary>
        public static List<MissionInfo> MissionList
        {
            get
            {
                return __missionList;
            }
        }
        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static AccountInfo CurrentAccount
        {
            get;
            set;
        }
        /// <summary>
        /// <see cref="MainWindow"/>为<see cref="System.Windows.Window"/>声明。
        /// 否则，在跨域调用<see cref="QEN.AddOperationRecord"/>方法时，就会获得的是<see cref="System.Object"/>类型。 
        /// </summary>
        public static Window MainWindow
        {
            get;
            set;
        }
        /// <summary>
        /// 是否有动画在运行
        /// </summary>
        public static bool IsStoryboardRunning
        {
            get;
            set;
        }
        /// <summary>
        /// 自动交易是否在运行
        /// </summary>
        public static bool IsExchangeRunning
        {
            get;
            set;
        }
        /// <summary>
        /// 添加操作记录
        /// </summary>
        /// <param name="tag">操作标记（如：Exchange自动交易）</param>
        /// <param name="level">操作级别（<see cref="OperationLevelType"/>）</param>
        /// <param name="format">操作内容描述</param>
        /// <param name="args">参数</param>
        public static void AddOperationRecord(string tag, OperationLevelType level, string format, params object[] args)
        {
            // With no window assigned, the record is dropped and nothing else happens.
            if (MainWindow != null)
            {
                // The window method is found by name at run time. MainWindow must expose a method
                // called AddOperationRecord taking (tag, level, format, args) in that order. The
                // args array is passed as one element, not spread out.
                ReflectionUtil.InvokeMethod(MainWindow, "AddOperationRecord", new object[] { tag, level, format, args });
            }
        }
        /// <summary>
        /// 通过主题编号，获取主题集合中指定的主题
        /// </summary>
        /// <param name="themeId">主题ID</param>
        /// <returns>返回主题对象实例</returns>
        public static ThemeInfo GetThemeById(int themeId)
        {
            // Never returns null. An unknown id adds a placeholder theme that has only Id set, so
            // ThemeList grows as a side effect, and later lookups for that id return the same
            // instance.
            ThemeInfo themeInfo = ThemeList.Find(__theme => __theme.Id == themeId);
            if (themeInfo == null)
            {
                themeInfo = new ThemeInfo();
                themeInfo.Id = themeId;
                ThemeList.Add(themeInfo);
            }
            return themeInfo;
        }
        /// <summary>
        /// 通过指定的一组奖励ID， 
        /// 获取主题奖励集合中对应的一组主题奖励信息（数组）
        /// </summary>
        /// <param name="rewardIds">一个主题可以有一组奖励（即：奖励值），该参数为这个意思</param>
        /// <returns>返回主题奖励集合</returns>
        public static ThemeRewardInfo[] GetThemeRewardByIds(params int[] rewardIds)
        {
            List<ThemeRewardInfo> list = new List<ThemeRewardInfo>();

            // Ids with no matching reward are skipped, so the result can be shorter than
            // rewardIds. Order follows rewardIds, and a repeated id yields the same reward twice.
            // Passing no ids gives an empty array.
            foreach (int rewardId in rewardIds)
            {
                ThemeRewardInfo themeRewardInfo = __themeRewardList.Find(__themeReward => __themeReward.Id == rewardId);
                if (themeRewardInfo != null)
                {
                    list.Add(themeRewardInfo);
                }
            }
            return list.ToArray();
        }
        /// <summary>
        ///  通过卡片ID，返回指定的卡片
        /// </summary>
        /// <param name="cardId">卡片ID</param>
        /// <returns>卡片对象实例，给定的ID不存在时返回null</returns>
        public static CardInfo GetCardById(int cardId)
        {
            // Returns the first card with this id, or null if none exists.
            return __cardList.Find(__card=>__card.Id==cardId);
        }
        /// <summary>
        /// 通过主题ID，返回黑市里的主题卡片
        /// </summary>
        /// <param name="themeId">主题ID</param>
        /// <returns>卡片对象实例集合</returns>
        public static List<CardInfo> GetMarketCardsByThemeId(int themeId)
        {
            // A new list is built on each call, and it is empty when no market card has this
            // theme.
            List<CardInfo> list = new List<CardInfo>();
            foreach (CardInfo card in __marketCardList)
            {
                if (card.ThemeId == themeId)
                {
                    list.Add(card);
                }
            }
            return list;
        }
        /// <summary>
        /// 通过好友Id，返回指定的好友信息对象
        /// </summary>
        public static FriendInfo GetFriendById(string friendId)
        {
            // Needs CurrentAccount to be set. Returns null when no friend has this id.
            return CurrentAccount.FriendList.FirstOrDefault(__friend => __friend.Id == friendId);
        }
        /// <summary>
        /// 通过任务ID，返回指定的任务
        /// </summary>
        public static MissionInfo GetMissionById(int missionId)
        {
            return __missionList.Find(__mission => __mission.Id == missionId);
        }
        /// <summary>
        /// 填充任务信息
        /// </summary>
        public static void FillMissionInfo(MissionInfo mission)
        {
            // An unknown mission id leaves the passed object untouched. Id itself is never
            // overwritten, only the fields copied from the catalogue entry.
            MissionInfo missionInfo = GetMissionById(mission.Id);
            if (missionInfo != null)
            {
                mission.Name = missionInfo.Name;
                mission.Description = missionInfo.Description;
                mission.Money = missionInfo.Money;
                mission.Exp = missionInfo.Exp;
                mission.Count = missionInfo.Count;
                mission.Price = missionInfo.Price;
                mission.Type = missionInfo.Type;
                mission.Mana = missionInfo.Mana;
            }
        }
        /// <summary>
        /// 填充卡片信息
        /// </summary>
        /// <param name="card">目标卡片</param>
        public static void FillCardInfo(CardInfo card)
        {
            if (card != null)
            {
                // A null card or an id of zero or below is left as is, without a lookup.
                if (card.Id > 0)
                {
                    CardInfo cardInfo = GetCardById(card.Id);
                    if (cardInfo != null)
                    {
                        card.Name = cardInfo.Name;
                        card.Price = cardInfo.Price;
                        card.ThemeId = cardInfo.ThemeId;
                        card.ThemeName = cardInfo.ThemeName;
                        ///本来应该强悍到能够把这个属性也复制下。
                        ///但是，觉得那样有点没有必要。
                        ///所以，只是把这个引用复制到目标对象上。
                        ///但是，这样处理有个不好的地方就是。。。对象之间的属性是软连接。
                        card.MaterialCardIds = cardInfo.MaterialCardIds;
                    }
                }
            }
        }
    }
}
