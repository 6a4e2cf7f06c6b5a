using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media.Imaging;
using Innovation.QH.Common.Biz;
using Innovation.QH.Common.Const;
namespace Innovation.QH.Common.CoreType
{
    /// <summary>
    /// 账户信息类
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UserInfo()
        {
            // Every collection and sub-object is created here, so callers can iterate or add
            // without null checks. Scalar and text fields keep their defaults until filled.
            IsNeedAddition = false;
            Rune = new RuneInfo();
            Elf = new ElfInfo();
            Pavilion = new PavilionInfo();
            ChangeBox = new ChangeBoxInfo();
            CofferBox = new CofferBoxInfo();
            StoveList = new ObservableCollection<StoveInfo>();
            ExpectThemeIdList = new List<int>();
            StoveCardList = new ObservableCollection<StoveCardInfo>();
        }
        /// <summary>
        /// 是否要添加用地刷新统计，只有在是自己时才进行添加
        /// </summary>
        public bool IsNeedAddition
        {
            get;
            set;
        }
        /// <summary>
        /// 好友ID
        /// </summary>
        public string FriendId
        {
            get;
            set;
        }
        /// <summary>
        /// 用户头像
        /// </summary>
        public BitmapImage Avatar
        {
            get;
            set;
        }
        /// <summary>
        /// 账户Id
        /// </summary>
        public string Id
        {
            get;
            set;
        }
        /// <summary>
        /// 账户呢称
        /// </summary>
        public string NickName
        {
            get;
            set;
        }
        /// <summary>
        /// 性别
        /// </summary>
        public string Gender
        {
            get;
            set;
        }
        /// <summary>
        /// 账户游戏币
        /// </summary>
        public int Money
        {
            get;
            set;
        }
        /// <summary>
        /// 账户粉晶数
        /// </summary>
        public int GoldDust
        {
            get;
            set;
        }
        /// <summary>
        /// 账户染色石数
        /// </summary>
        public int ColorStone
        {
            get;
            set;
        }
        /// <summary>
        /// 账户经验值
        /// </summary>
        public int Exp
        {
            get;
            set;
        }
        /// <summary>
        /// 账户级别
        /// </summary>
        public int Level
        {
            get;
            set;
        }
        /// <summary>
        /// 注册时间
        /// </summary>
        public DateTime RegistryTime
        {
            get;
            set;
        }
        /// <summary>
        /// 最后一次登录时间
        /// </summary>
        public DateTime LastLoginTime
        {
            get;
            set;
        }
        /// <summary>
        /// 熔解槽数量
        /// </summary>
        public int SlotNum
        {
            get;
            set;
        }
        /// <summary>
        /// 存放箱容量
        /// </summary>
        public int CofferNum
        {
            get;
            set;
        }
        /// <summary>
        /// 获取了多少次免费的随机卡片
        /// </summary>
        public int RandomNum
        {
            get;
            set;
        }
        /// <summary>
        /// 翻卡次数
        /// </summary>
        public int FlopNum
        {
            get;
            set;
        }
        /// <summary>
        /// 上次获取卡片时间
        /// </summary>
        public DateTime LastRandTime
        {
            get;
            set;
        }
        /// <summary>
        /// 积分
        /// </summary>
        public int Mana
        {
            get;
            set;
        }
        /// <summary>
        /// 是否是红钻
        /// </summary>
        public bool IsRedVip
        {
            get;
            set;
        }
        /// <summary>
        /// 是否是年费
        /// </summary>
        public bool IsYearVip
        {
            get;
            set;
        }
        /// <summary>
        /// 钻石等级
        /// </summary>
        public int RedVipLevel
        {
            get;
            set;
        }
        //以下是用户的小屋、玩家、购物区、卡片存放箱集合
        /// <summary>
        /// 精灵
        /// </summary>
        /// <remarks>实际上此对象规则亦适用交易区中的卡片</remarks>
        public ElfInfo Elf
        {
            get;
            set;
        }
        /// <summary>
        /// 符文
        /// </summary>
        public RuneInfo Rune
        {
            get;
            set;
        }
        /// <summary>
        /// 购物箱
        /// </summary>
        public ChangeBoxInfo ChangeBox
        {
            get;
            set;
        }
        /// <summary>
        /// 存放箱
        /// </summary>
        public CofferBoxInfo CofferBox
        {
            get;
            set;
        }
        /// <summary>
        /// 小屋
        /// </summary>
        public PavilionInfo Pavilion
        {
            get;
            set;
        }
        /// <summary>
        /// 即将完成的主题
        /// </summary>
        public List<int> ExpectThemeIdList
        {
            get;
            set;
        }
        /// <summary>
        /// 熔解槽
        /// </summary>
        public ObservableCollection<StoveInfo> StoveList
        {
            get;
            set;
        }
        /// <summary>
        /// 取得熔炉卡片信息用的内部变量
        /// </summary>
        protected ObservableCollection<StoveCardInfo> StoveCardList
        {
            get;
            set;
        }
        /// <summary>
        /// 取得熔炉中卡片集合
        /// </summary>
        public List<StoveCardInfo> GetStoveCardList()
        {
            // Stoves with no card are skipped, and the order follows StoveList. A new list is
            // returned on each call.
            List<StoveCardInfo> list = new List<StoveCardInfo>();
            foreach (StoveInfo stove in StoveList)
            {
                if (stove.Card!=null)
                {
                    list.Add(stove.Card);
                }
            }
            return list;
        }
        /// <summary>
        /// 通过卡片ID，获取购物箱或者存放箱中的卡片
        /// </summary>
        public StorageCardInfo GetCardFromStorage(int cardId)
        {
            // Looks in the change box before the coffer box and matches on Id only. If the same
            // card id is in both boxes, the change-box copy is returned.
            List<StorageCardInfo> list = new List<StorageCardInfo>();
            list.AddRange(ChangeBox.CardList);
            list.AddRange(CofferBox.CardList);

            return list.Find(__card => __card.Id == cardId);
        }
        /// <summary>
        /// 取得购物箱或者存放箱的空位
        /// </summary>
        /// <param name="storageType">存储区类型</param>
        public int GetIdleSlotIndexInStorage(int storageType=STORAGE_TYPE.CHANGE_BOX)
        {
            int index = 0;
            bool isFull = false;
            ObservableCollection<StorageCardInfo> list;
            // Any storageType other than CHANGE_BOX selects the coffer box.
            if (storageType==STORAGE_TYPE.CHANGE_BOX)
            {
                list=ChangeBox.CardList;
                // A box counts as full only when its CurrentNum equals the number of cards held.
                // In that case -1 is returned.
                isFull = ChangeBox.CurrentNum == list.Count;
            }
            else
            {
                list = CofferBox.CardList;
                isFull = CofferBox.CurrentNum == list.Count;
            }
            if (!isFull)
            {                
                // Walks the cards in slot order and returns the lowest unused slot index, counting
                // from 0. Occupied slots 0,1,3 give 2; slots 0,1,2 give 3; an empty box gives 0. A
                // repeated slot index matches neither branch and is passed over.
                var sortedCards = list.OrderBy(__card => __card.SlotIndex);
                foreach (StorageCardInfo card in sortedCards)
                {
                    if (index == card.SlotIndex)
                    {
                        index++;
                    }
                    else if (index < card.SlotIndex)
                    {
                        break;
                    }
                }
            }
            else
            {
                index = -1;
            }
            return index;
        }
        /// <summary>
        /// 取得购物箱或者存放箱中的可用的某主题卡片
        /// </summary>
        /// <param name="themeId">主题ID</param>
        /// <param name="count">获取的个数</param>
        /// <returns>卡片集合</returns>
        public List<StorageCardInfo> GetUsefulCardsFromStorage(int themeId, int count=1,int storageType=STORAGE_TYPE.CHANGE_BOX|STORAGE_TYPE.COFFER_BOX)
        {
            List<StorageCardInfo> result = new List<StorageCardInfo>();
            List<StorageCardInfo> list = new List<StorageCardInfo>();

            // storageType is a bit mask: CHANGE_BOX is 1, COFFER_BOX is 2, and the default of 3
            // means both boxes. The test only works while the STORAGE_TYPE values stay distinct
            // bits.
            if ((storageType & STORAGE_TYPE.CHANGE_BOX) == STORAGE_TYPE.CHANGE_BOX) list.AddRange(ChangeBox.CardList);
            if ((storageType & STORAGE_TYPE.COFFER_BOX) == STORAGE_TYPE.COFFER_BOX) list.AddRange(CofferBox.CardList);

            int iCount = 0;
            // Change-box cards come first in the list, so they are picked before coffer-box cards.
            // At most count cards are returned, fewer if the boxes hold fewer matches. A count of
            // zero or below returns an empty list.
            foreach (StorageCardInfo card in list)
            {
                if (iCount < count)
                {
                    if (card.ThemeId == themeId)
                    {
                        result.Add(card);
                        iCount++;
                    }
                }
                else
                {
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// 取得购物箱或者存放箱中的无用的卡片
        /// </summary>
        /// <param name="themeId">主题ID,不是此主题ID的卡片都是无用的卡片</param>
        /// <param name="count">获取的个数</param>
        /// <returns>卡片集合</returns>
        public List<StorageCardInfo> GetUselessCardsFromStorage(int themeId,int count,int storageType =STORAGE_TYPE.CHANGE_BOX|STORAGE_TYPE.COFFER_BOX)
        {
            List<StorageCardInfo> result = new List<StorageCardInfo>();
            List<StorageCardInfo> list = new List<StorageCardInfo>();

            if ((storageType & STORAGE_TYPE.CHANGE_BOX) == STORAGE_TYPE.CHANGE_BOX) list.AddRange(ChangeBox.CardList);
            if ((storageType & STORAGE_TYPE.COFFER_BOX) == STORAGE_TYPE.COFFER_BOX) list.AddRange(CofferBox.CardList);

            int iCount = 0;
            foreach (StorageCardInfo card in list)
            {
                if (iCount < count)
                {
                    // Only cards priced exactly 10 that belong to another theme are chosen.
                    if (card.ThemeId != themeId && card.Price==10)
                    {
                        result.Add(card);
                        iCount++;
                    }
                }
                else
                {
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// 兑换购物箱或者存放箱中的卡片（在购物箱和存放箱之间切换）
        /// </summary>
        /// <param name="sourceCard">出发卡片</param>
        /// <param name="exchangeType">兑换类型（存入或取出）</param>
        public void ExchangeCardFromStorage(StorageCardInfo sourceCard, int exchangeType)
        {
            // The card must be removed before Location changes, because the removal picks the box
            // from Location. DEPOSIT moves the card into the coffer box, and any other value moves
            // it into the change box. SlotIndex is kept as it was.
            RemoveCardFromStorage(sourceCard);
            sourceCard.Location = exchangeType == EXCHANGE_TYPE.DEPOSIT ? LOCATION.COFFER_BOX : LOCATION.CHANGE_BOX;
            AddCardIntoStorage(sourceCard);
        }
        /// <summary>
        /// 兑换好友购物箱或者存放箱中的卡片（好友的卡片到自己的购物箱）
        /// </summary>
        /// <param name="sourceCard">自己的卡片</param>
        /// <param name="targetCard">好友的卡片</param>
        public void ExchangeCardFromFriend(StorageCardInfo sourceCard, StorageCardInfo targetCard)
        {
            // Overwrites the player's own card in place, so its SlotIndex and Location stay
            // unchanged. MaterialCardIds becomes the same list instance as the friend's card.
            sourceCard.Id = targetCard.Id;
            sourceCard.Name = targetCard.Name;
            sourceCard.ThemeId = targetCard.ThemeId;
            sourceCard.ThemeName = targetCard.ThemeName;
            sourceCard.Price = targetCard.Price;
            sourceCard.MaterialCardIds = targetCard.MaterialCardIds;
            sourceCard.IsLocked = true;            
        }
        /// <summary>
        /// 把卡片添加到存储区
        /// </summary>
        /// <param name="card">目标卡片</param>
        public void AddCardIntoStorage(StorageCardInfo card)
        {
            // Locations use LOCATION values (0 and 1), not STORAGE_TYPE values (1 and 2). Any
            // Location other than CHANGE_BOX goes to the coffer box. Slots and duplicates are not
            // checked.
            if (card.Location == LOCATION.CHANGE_BOX)
            {
                ChangeBox.CardList.Add(card);
            }
            else
            {
                CofferBox.CardList.Add(card);
            }
        }
        /// <summary>
        /// 把卡片添加到存储区
        /// </summary>
        /// <param name="cards">目标卡片</param>
        public void AddCardIntoStorage(List<StorageCardInfo> cards)
        {
            foreach (StorageCardInfo card in cards)
            {
                AddCardIntoStorage(card);
            }
        }
        /// <summary>
        /// 把卡片添加到存储区
        /// </summary>
        /// <param name="cards">目标卡片</param>
        public void AddCardsIntoStorage(params StorageCardInfo[] cards)
        {
            foreach (StorageCardInfo card in cards)
            {
                AddCardIntoStorage(card);
            }
        }
        /// <summary>
        ///  把卡片从存储区移除
        /// </summary>
        /// <param name="card">目标卡片</param>
        public void RemoveCardFromStorage(StorageCardInfo card)
        {
            ObservableCollection<StorageCardInfo> list = null;
            if (card.Location == LOCATION.CHANGE_BOX)
            {
                list = ChangeBox.CardList;
            }
            else
            {
                list = CofferBox.CardList;
            }
            // Matches on Id plus SlotIndex rather than on the reference, so a separate object with
            // equal values removes the stored card. Only the first match is removed, and a missing
            // card changes nothing.
            StorageCardInfo cardItem = list.FirstOrDefault(__card => __card.Id == card.Id && __card.SlotIndex == card.SlotIndex);
            if (cardItem != null)
            {
                list.Remove(cardItem);
            }
        }
        /// <summary>
        /// 把卡片从存储区移除
        /// </summary>
        /// <param name="cards">目标卡片</param>
        public void RemoveCardsFromStorage(params StorageCardInfo[] cards)
        {
            foreach (StorageCardInfo card in cards)
            {
                RemoveCardFromStorage(card);
            }
        }
        /// <summary>
        /// 从购物箱加载1张卡片到熔炉（搜索此卡片所在的熔炉，然后把卡片放进去）
        /// </summary>
        public void AddCardIntoStove(StoveCardInfo card)
        {
            // The stove is chosen by SlotIndex. A card already in that stove is replaced. If no
            // stove has that slot, the card is not stored anywhere.
            StoveInfo stove = StoveList.FirstOrDefault(__stove => __stove.SlotIndex == card.SlotIndex);
            if (stove != null)
            {
                stove.Card = card;
            }
        }
    }
}
