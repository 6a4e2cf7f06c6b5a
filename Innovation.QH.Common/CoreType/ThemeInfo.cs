/*
 * Holds a theme's settings and its cards, and hands out card entries through GetCardById. That
 * lookup reads the instance's CardList and also registers cards in the shared QEN.CardList, so
 * both lists can end up holding the same CardInfo objects. The constructor creates an empty
 * CardList, while RewardIds and RewardList stay null until assigned. ToString gives a short
 * tab-separated label of the name and star count.
 */
namespace Innovation.QH.Common.CoreType
{
    using Innovation.QH.Common.Biz;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class ThemeInfo
    {
        private int id;
        private string name;
        private string spellCode;
        private int stars;
        private DateTime publishTime;
        private int pickRate;
        private bool isEnabled;
        private int bonusMoney;
        private int bonusExp;
        private string themeColor;
        /// <summary>
        /// RewardIds and RewardList are separate fields, and nothing here derives one from the
        /// other.
        /// </summary>
        private List<int> rewardIds;
        private string text;
        private int type;
        private int version;
        private DateTime time;
        private int offTime;
        /// <summary>
        /// Starts empty through the constructor; if it is later set to null, GetCardById throws a
        /// NullReferenceException.
        /// </summary>
        private List<CardInfo> cardList;
        private List<ThemeRewardInfo> rewardList;
        public int Id
        {
            get => id;
            set => id = value;
        }

        public string Name
        {
            get => name;
            set => name = value;
        }

        public string SpellCode
        {
            get => spellCode;
            set => spellCode = value;
        }

        public int Stars
        {
            get => stars;
            set => stars = value;
        }

        public DateTime PublishTime
        {
            get => publishTime;
            set => publishTime = value;
        }

        public int PickRate
        {
            get => pickRate;
            set => pickRate = value;
        }
        public bool IsEnabled
        {
            get => isEnabled;
            set => isEnabled = value;
        }
        public int BonusMoney
        {
            get => bonusMoney;
            set => bonusMoney = value;
        }
        public int BonusExp
        {
            get => bonusExp;
            set => bonusExp = value;
        }
        public string ThemeColor
        {
            get => themeColor;
            set => themeColor = value;
        }
        public List<int> RewardIds
        {
            get => rewardIds;
            set => rewardIds = value;
        }
        public string Text
        {
            get => text;
            set => text = value;
        }
        public int Type
        {
            get => type;
            set => type = value;
        }
        public int Version
        {
            get => version;
            set => version = value;
        }

        public DateTime Time
        {
            get => time;
            set => time = value;
        }

        public int OffTime
        {
            get => offTime;
            set => offTime = value;
        }
        public List<CardInfo> CardList
        {
            get => cardList;
            set => cardList = value;
        }

        public List<ThemeRewardInfo> RewardList
        {
            get => rewardList;
            set => rewardList = value;
        }
        /// <summary>
        /// Returns the card with the given Id, creating and appending a bare CardInfo with only Id
        /// set when CardList has none, so repeated calls with the same Id return the same object.
        /// Every call restamps ThemeId and ThemeName from this theme, even on a card that already
        /// existed.
        /// </summary>
        public CardInfo GetCardById(int cardId)
        {
            CardInfo info = CardList.FirstOrDefault(__card => __card.Id == cardId);
            if (info == null)
            {
                info = new CardInfo();
                info.Id = cardId;
                CardList.Add(info);
            }
            // These are written after the lookup so that found and newly created cards both carry
            // the current theme values.
            info.ThemeId = Id;
            info.ThemeName = Name;
            // The card is added to QEN.CardList only when no entry with this Id is there. If one
            // already exists, it is left unchanged and may be a different object from the one
            // returned.
            CardInfo item = QEN.CardList.Find(__card => __card.Id == cardId);
            if (item == null)
            {
                QEN.CardList.Add(info);
            }
            return info;
        }
        /// <summary>
        /// For example, Name "Spring" and Stars 3 give "Spring", a tab, then "3".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}\t{1}", Name, Stars);
        }

        public ThemeInfo()
        {
            CardList = new List<CardInfo>();
        }
    }
}
