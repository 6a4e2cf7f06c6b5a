/*
 * Turns the game server's replies into the client's in-memory model. XML elements are walked
 * attribute by attribute with a switch on the attribute name. Bracketed script-like text lines are
 * cut at their brackets and split on commas into fixed positions, and JSON results are read by
 * key. Most methods either write into a UserInfo or AccountInfo passed in, or update shared state
 * on QEN such as CurrentAccount, MissionList, MarketCardList and the theme and card lookups.
 * ResolveMainPage is the entry point for a home XML node and hands each known child element to its
 * own resolver, while the text-line methods fetch themes and cards through QEN and change them in
 * place. Unknown names are skipped everywhere, but a non-numeric value in a recognised numeric
 * text field makes Convert throw.
 */
using Innovation.FWK.Common.Util;
using Innovation.QH.Common;
using Innovation.QH.Common.Biz;
using Innovation.QH.Common.Const;
using Innovation.QH.Common.Consts;
using Innovation.QH.Common.CoreType;
using Innovation.QH.Common.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;

namespace Innovation.QH.Client.Util
{
    /// <summary>
    /// All members are static and hold no state of their own; each result lands in the returned
    /// object, in the object passed in, or in QEN's shared collections, so methods that clear a
    /// list first give the same result on a repeat call while methods that append add entries
    /// again.
    /// </summary>
    public class ActionUtil
    {
        /// <summary>
        /// Takes the text between the first '(' and the first ')', drops single quotes and splits
        /// on commas, so "cb('a',12,'b')" yields "a", "12" and "b". If there is no '(' the slice
        /// runs from the start of the text; if ')' is missing or comes before '(' the length is
        /// negative and Substring throws. A comma inside a quoted value splits that value into
        /// separate entries.
        /// </summary>
        public static string[] ResolveResponseString(string responseString)
        {
            int leftIndex = responseString.IndexOf('(');
            int rightIndex = responseString.IndexOf(')');
            return responseString.Substring(leftIndex + 1, rightIndex - leftIndex - 1).Replace("'", "").Split(',');
        }

        public static UserInfo ResolveMainPage(XmlElement homeNode, MainPageType type)
        {
            // For MainPageType.Mine the account object held by QEN is filled in place, so
            // anything already holding it sees the new values; for any other type a fresh UserInfo
            // is filled and returned.
            UserInfo userInfo = type == MainPageType.Mine ? QEN.CurrentAccount : new UserInfo();

            // The foreach casts every child to XmlElement, so a text or comment node directly
            // under the home node throws InvalidCastException; elements are handled in document
            // order and unknown names fall through the switch.
            foreach (XmlElement childNode in homeNode.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "new_data":
                        ResolveNewData(childNode, userInfo);
                        break;
                    case "zcg":
                        ResolvePavilionInfo(childNode, userInfo);
                        break;
                    case "user":
                        ResolveAccountInfo(childNode, userInfo);
                        break;
                    case "elf":
                        ResolveElfInfo(childNode, userInfo);
                        break;
                    case "changebox":
                        ResolveChangeBoxInfo(childNode, userInfo);
                        break;
                    case "storebox":
                        ResolveCofferBoxInfo(childNode, userInfo);
                        break;
                    case "info":
                        ResolveGeneralInfo(childNode, userInfo);
                        break;
                    case "refineguide":
                        ResolveRefineGuideInfo(childNode, userInfo);
                        break;
                    case "stovebox":
                        string opuin2 = null;
                        // opuin2 starts null and is set only when some slot in the stove box
                        // carries an opuin2 attribute; IsNeedAddition is true only for a value
                        // other than null and "0", so "0" gives false and "12345" gives true.
                        ObservableCollection<StoveInfo> stoveList = ResolveStoveBoxInfo(childNode, ref opuin2);
                        userInfo.StoveList = stoveList;
                        userInfo.FriendId = opuin2;
                        userInfo.IsNeedAddition = opuin2 != null && opuin2 != "0";
                        break;
                }
            }

            return userInfo;
        }

        /// <summary>
        /// Of the children only stovebox is used; rent_slot and refineguide are recognised and
        /// ignored. With several stovebox children the last one's list is returned, and with none
        /// an empty list is returned. friendId serves the stove resolver as the fallback friend ID
        /// for slots without opuin, and any opuin2 it meets replaces that value for the slots after
        /// it.
        /// </summary>
        public static ObservableCollection<StoveInfo> ResolveMainPageAddition(XmlElement homeNode, string friendId)
        {
            ObservableCollection<StoveInfo> stoveList = new ObservableCollection<StoveInfo>();

            foreach (XmlElement childNode in homeNode.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "rent_slot":
                        break;
                    case "refineguide":
                        break;
                    case "stovebox":
                        stoveList = ResolveStoveBoxInfo(childNode, ref friendId);
                        break;
                }
            }

            return stoveList;
        }

        public static RuneInfo ResolveRuneInfo(XmlElement runeNode)
        {
            RuneInfo rune = new RuneInfo();

            foreach (XmlAttribute attr in runeNode.Attributes)
            {
                string value = attr.Value;
                switch (attr.Name)
                {
                    case "id":
                        rune.RuneId = ToInt32(value);
                        break;
                    case "name":
                        rune.RuneName = value;
                        break;
                    case "price":
                        rune.Price = ToInt32(value);
                        break;
                    case "exp":
                        rune.Bonus = ToDouble(value);
                        break;
                }
            }

            return rune;
        }

        /// <summary>
        /// The bracketed list is read by position: 0 theme ID, 1 state, 2 the card's ID within the
        /// theme, 3 to 5 three material card IDs, 6 build time in seconds. For example
        /// "x[5,1,12,3,4,7,600]" updates card 12 of theme 5 with state 1, materials 3, 4 and 7, and
        /// 600 seconds. Lines without both brackets are ignored, and values must be bare numbers
        /// because no quotes are stripped here.
        /// </summary>
        public static void ResolveCardComposeInfo(string line)
        {
            if (line.Contains("[") && line.Contains("]"))
            {
                int leftIndex = line.IndexOf('[') + 1;
                // LastIndexOf makes the slice run to the final ']' on the line, not to the first
                // one.
                int rightIndex = line.LastIndexOf(']');

                string[] fields = line.Substring(leftIndex, rightIndex - leftIndex).Split(',');
                int themeId = ToInt32(fields[0]);
                int slotId = ToInt32(fields[2]);

                ThemeInfo theme = QEN.GetThemeById(themeId);
                CardInfo card = theme.GetCardById(slotId);

                card.Id = slotId;
                card.State = ToInt32(fields[1]);
                // The three material IDs are appended to whatever the card's list already holds;
                // nothing in this method clears it.
                card.MaterialCardIds.Add(ToInt32(fields[3]));
                card.MaterialCardIds.Add(ToInt32(fields[4]));
                card.MaterialCardIds.Add(ToInt32(fields[5]));
                card.CostSeconds = ToInt32(fields[6]);
            }
        }

        public static void ResolveMissionInfo(string line)
        {
            // MissionList is cleared only once a line with both "[[" and "]]" arrives, so any
            // other line leaves the previous missions in place.
            if (line.Contains("[[") && line.Contains("]]"))
            {
                List<MissionInfo> missionList = QEN.MissionList;
                missionList.Clear();

                int leftIndex = line.IndexOf("[[") + 2;
                int rightIndex = line.LastIndexOf("]]");

                // Quotes are removed first and each "],[" boundary then becomes '$', so
                // "[['1','2'],['3','4']]" turns into "1,2$3,4" and splits into one string per
                // mission. The boundary must be written as "],[" with no spaces, and no field may
                // hold a comma, because each entry is split on ',' and read by position 0 to 9.
                line = line.Substring(leftIndex, rightIndex - leftIndex).Replace("'", "").Replace("],[", "$");
                string[] entries = line.Split('$');
                foreach (string item in entries)
                {
                    MissionInfo mission = new MissionInfo();
                    string[] fields = item.Split(',');
                    mission.Id = ToInt32(fields[0]);
                    mission.Category = ToInt32(fields[1]);
                    mission.Name = fields[2];
                    mission.Description = fields[3];
                    mission.Money = ToInt32(fields[4]);
                    mission.Exp = ToInt32(fields[5]);
                    mission.Count = ToInt32(fields[6]);
                    mission.Price = ToInt32(fields[7]);
                    // Enum.Parse accepts either a member name or its numeric text and throws for
                    // text that matches neither.
                    mission.Type = (MissionType)Enum.Parse(typeof(MissionType), fields[8]);
                    mission.Mana = ToInt32(fields[9]);

                    // Entries with an ID of 0 or less are parsed but not added, so a placeholder
                    // entry never reaches the list.
                    if (mission.Id > 0)
                    {
                        missionList.Add(mission);
                    }
                }
            }
        }

        public static void ResolveDailyMissionInfo(XmlElement homeNode)
        {
            ObservableCollection<DailyMissionInfo> dailyMissionList = QEN.CurrentAccount.DailyMissionList;
            // The current account's daily list is cleared before any child is read, so it holds
            // only the missions of this reply.
            dailyMissionList.Clear();

            foreach (XmlElement childNode in homeNode.ChildNodes)
            {
                DailyMissionInfo dailyMission = new DailyMissionInfo();

                foreach (XmlAttribute attr in childNode.Attributes)
                {
                    string value = attr.Value;
                    switch (attr.Name)
                    {
                        case "mid":
                            dailyMission.Id = ToInt32(value);
                            break;
                        case "type":
                            dailyMission.Type = ConvertUtil.ToEnum<MissionType>(value);
                            break;
                        case "record":
                            dailyMission.Count = ToInt32(value);
                            break;
                        case "gift":
                            dailyMission.IsCompleted = ToBoolean(value);
                            break;
                    }
                }

                // Children without a positive mid are dropped; the rest are completed through
                // QEN.FillMissionInfo before they are added.
                if (dailyMission.Id > 0)
                {
                    QEN.FillMissionInfo(dailyMission);
                    dailyMissionList.Add(dailyMission);
                }
            }
        }

        /// <summary>
        /// Expects an outer bracketed record that holds one inner bracketed block. The fields
        /// before the inner '[' describe the theme, and the fields after the inner ']' carry type,
        /// version, time and off time. The theme is fetched by ID from QEN and updated in place,
        /// and a line without both brackets is ignored.
        /// </summary>
        public static void ResolveThemeInfo(string line)
        {
            if (line.Contains("[") && line.Contains("]"))
            {
                int leftIndex = line.IndexOf('[') + 1;
                int rightIndex = line.LastIndexOf(']');
                line = line.Substring(leftIndex, rightIndex - leftIndex).Replace("'", "");

                leftIndex = line.IndexOf('[');
                rightIndex = line.LastIndexOf(']');

                string headText = line.Substring(0, leftIndex);
                string cardsText = line.Substring(leftIndex + 1, rightIndex - (leftIndex + 1));
                string tailText = line.Substring(rightIndex + 1);

                var headFields = headText.Split(',');
                // Positions in headFields: 0 theme ID, 1 name, 2 stars, 3 publish timestamp, 4 pick rate,
                // 5 enabled flag, 6 and 7 bonus money and exp, 8 color, 9 reward IDs, 10 text.
                int themeId = Convert.ToInt32(headFields[0]);
                ThemeInfo theme = QEN.GetThemeById(themeId);
                theme.Name = headFields[1];
                // The spell code is derived from the name assigned just above, so Name must be set
                // before this line.
                theme.SpellCode = CharacterUtil.GetSpellCodeString(theme.Name);
                theme.Stars = Convert.ToInt32(headFields[2]);
                theme.PublishTime = DateTimeUtil.ToLocalTime(Convert.ToInt64(headFields[3]));
                theme.PickRate = Convert.ToInt32(headFields[4]);
                // Only the exact text "1" enables the theme; "0", "true" or an empty field all
                // leave it disabled.
                theme.IsEnabled = headFields[5] == "1";
                theme.BonusMoney = Convert.ToInt32(headFields[6]);
                theme.BonusExp = Convert.ToInt32(headFields[7]);
                theme.ThemeColor = headFields[8];
                theme.Text = headFields[10];
                // Reward IDs are separated by '|' and everything from the first '#' on is cut off,
                // so "3|7#9" gives [3, 7]; when the field is empty RewardIds keeps whatever it
                // held before.
                if (headFields[9].Length > 0)
                {
                    string rewardText = headFields[9];
                    if (rewardText.Contains('#'))
                    {
                        rewardText = rewardText.Substring(0, rewardText.IndexOf('#'));
                    }
                    theme.RewardIds = new List<int>(ConvertUtil.StringArrayToIntArray(rewardText.Split('|')));
                }



                // tailText starts right after the inner ']', so when a comma follows that bracket, as
                // in "],2,5,100,30", tailFields[0] is empty and the read fields begin at index 1.
                var tailFields = tailText.Split(',');
                theme.Type = Convert.ToInt32(tailFields[1]);
                theme.Version = Convert.ToInt32(tailFields[2]);
                theme.Time = DateTimeUtil.ToLocalTime(Convert.ToInt64(tailFields[3]));
                theme.OffTime = Convert.ToInt32(tailFields[4]);
            }
        }

        /// <summary>
        /// 解析出主题的奖励 format: [id, type, tattooid, name]
        /// </summary>
        /// <param name="line">The line.</param>
        public static void ResolveThemeRewardInfo(string line)
        {
            // Each call appends one entry to QEN.ThemeRewardList and nothing here clears it, so
            // the same line given twice is added twice; the third field is kept as raw text in
            // PreviewId.
            if (line.Contains("[") && line.Contains("]"))
            {
                int leftIndex = line.IndexOf('[') + 1;
                int rightIndex = line.LastIndexOf(']');
                line = line.Substring(leftIndex, rightIndex - leftIndex).Replace("'", "");

                string[] fields = line.Split(',');
                ThemeRewardInfo info = new ThemeRewardInfo();
                info.Id = Convert.ToInt32(fields[0]);
                info.Type = Convert.ToInt32(fields[1]);
                info.PreviewId = fields[2];
                info.Name = fields[3];

                QEN.ThemeRewardList.Add(info);
            }
        }

        /// <summary>
        /// Only uin and nick are read, and the ID stays text rather than a number, so it can be
        /// compared with the text IDs used by the stove resolver.
        /// </summary>
        public static FriendInfo ResolveFriendInfo(XmlElement friendNode)
        {
            FriendInfo friend = new FriendInfo();

            foreach (XmlAttribute attr in friendNode.Attributes)
            {
                string value = attr.Value;
                switch (attr.Name)
                {
                    case "uin":
                        friend.Id = value;
                        break;
                    case "nick":
                        friend.NickName = value;
                        break;
                }
            }

            return friend;
        }

        /// <summary>
        /// Clears the market list and refills it from a line shaped like "[[{...},{...}]]...}".
        /// Double quotes are stripped, the array body is split into one object per card, and each
        /// object is read as key:value pairs where only id and tid matter. The text after the array
        /// then supplies the countdown.
        /// </summary>
        public static void ResolveMarketCardList(string line)
        {
            if (line.Contains("[[") && line.Contains("]]"))
            {
                QEN.MarketCardList.Clear();
                line = line.Replace("\"", "");

                // These are declared outside the loop, so an object lacking id or tid reuses the
                // value from the previous object, and the first object falls back to -1.
                int cardId = -1;
                int themeId = -1;
                int leftIndex = line.IndexOf("[[");
                int rightIndex = line.LastIndexOf("]]");
                string cardListText = line.Substring(leftIndex + 2, rightIndex - (leftIndex + 2));

                // For example "{id:5,tid:2},{id:8,tid:2}" becomes "id:5,tid:2" and "id:8,tid:2";
                // Trim strips the outermost braces left at either end after the replace.
                var entries = cardListText.Replace("},{", "#").Trim(new char[] { '{', '}' }).Split('#');
                foreach (var entry in entries)
                {
                    var pairs = entry.Split(',');
                    foreach (var pair in pairs)
                    {
                        var keyValue = pair.Split(':');

                        switch (keyValue[0])
                        {
                            case "id":
                                cardId = Convert.ToInt32(keyValue[1]);
                                break;
                            case "tid":
                                themeId = Convert.ToInt32(keyValue[1]);
                                break;
                        }
                    }

                    CardInfo card = QEN.GetCardById(cardId);
                    ThemeInfo theme = QEN.GetThemeById(themeId);

                    // A new CardInfo receives the catalogue card's ID, name and price and the
                    // theme's ID, name and stars, so later changes to a market entry do not touch
                    // the catalogue objects.
                    CardInfo marketCard = new CardInfo();
                    marketCard.Id = card.Id;
                    marketCard.Name = card.Name;
                    marketCard.Price = card.Price;
                    marketCard.ThemeId = theme.Id;
                    marketCard.ThemeName = theme.Name;
                    marketCard.Stars = theme.Stars;
                    QEN.MarketCardList.Add(marketCard);
                }

                // The slice starts one character past "]]" to skip the separator and ends before
                // the last '}', so "...]],time:30}" leaves "time:30", which sets MarketCountDown
                // to 30.
                leftIndex = line.LastIndexOf("]]") + 2;
                rightIndex = line.LastIndexOf("}");
                string tailText = line.Substring(leftIndex + 1, rightIndex - (leftIndex + 1));

                var tailPairs = tailText.Split(',');
                foreach (var item in tailPairs)
                {
                    var keyValue = item.Split(':');
                    switch (keyValue[0])
                    {
                        case "time":
                            QEN.MarketCountDown = Convert.ToInt32(keyValue[1]);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Positions used: 0 card ID, 1 theme ID, 2 name, 3 price, 4 type, 5 pick rate, 6 enabled
        /// flag, 7 version, 8 publish timestamp, 10 mana. The card is looked up through its theme
        /// and updated in place, and a line without both brackets is ignored.
        /// </summary>
        public static void ResolveCardInfo(string line)
        {
            if (line.Contains("[") && line.Contains("]"))
            {
                int leftIndex = line.IndexOf('[') + 1;
                int rightIndex = line.LastIndexOf(']');
                string body = line.Substring(leftIndex, rightIndex - leftIndex).Replace("'", "");

                var fields = body.Split(',');
                int id = Convert.ToInt32(fields[0]);
                int themeId = Convert.ToInt32(fields[1]);
                CardInfo card = QEN.GetThemeById(themeId).GetCardById(id);
                card.Name = fields[2];
                card.Price = Convert.ToInt32(fields[3]);
                card.Type = Convert.ToInt32(fields[4]);
                card.PickRate = Convert.ToInt32(fields[5]);
                card.IsEnabled = ConvertUtil.ToBoolean(fields[6]);
                card.Version = Convert.ToInt32(fields[7]);
                card.PublishTime = DateTimeUtil.ToLocalTime(Convert.ToInt64(fields[8]));
                // Trim removes any '[' or ']' at either end of the field, so "4]" and "[4]" both
                // give a mana of 4.
                card.Mana = Convert.ToInt32(fields[10].Trim(new char[] { '[', ']' }));
            }
        }

        /// <summary>
        /// Only gold_fen, color_stone and day_get_fp change the user; every other listed name is
        /// recognised and ignored, as are names not listed.
        /// </summary>
        public static void ResolveNewData(XmlElement newDataNode, UserInfo userInfo)
        {
            foreach (XmlAttribute attr in newDataNode.Attributes)
            {
                string value = attr.Value;
                switch (attr.Name)
                {
                    case "gold_fen":
                        userInfo.GoldDust = ToInt32(value);
                        break;
                    case "color_stone":
                        userInfo.ColorStone = ToInt32(value);
                        break;
                    case "day_get_fp":
                        // FlopNum is 20 minus the server's day_get_fp, so "5" gives 15 and a value
                        // above 20 gives a negative count.
                        userInfo.FlopNum = 20 - ToInt32(value);
                        break;
                    case "turn_lv":
                        break;
                    case "lj3":
                        break;
                    case "lj7":
                        break;
                    case "lj_ts":
                        break;
                    case "doble_exp_ts":
                        break;
                    case "puzi_rent14":
                        break;
                    case "puzi_rent15":
                        break;
                    case "exp3":
                        break;
                    case "exp7":
                        break;
                    case "temp_slot_27":
                        break;
                    case "zcg_jsk_2":
                        break;
                    case "stove_acc_28":
                        break;
                    case "stove_acc_ts":
                        break;
                    case "act_xf_card":
                        break;
                    case "day_fp_cnt":
                        break;
                    case "is_new":
                        break;
                    case "fp_cnt":
                        break;
                }
            }
        }

        public static void ResolvePavilionInfo(XmlElement pavilionNode, UserInfo userInfo)
        {
            PavilionInfo pavilion = userInfo.Pavilion;

            foreach (XmlAttribute attr in pavilionNode.Attributes)
            {
                // Every attribute value, including the ignored helper times, is converted to int
                // before the switch, so a non-numeric value in any attribute throws.
                int value = ToInt32(attr.Value);
                switch (attr.Name)
                {
                    case "jlz":
                        pavilion.Exp = value;
                        break;
                    case "cmj":
                        pavilion.OrangeCrystal = value;
                        break;
                    case "hmj":
                        pavilion.BloodCrystal = value;
                        break;
                    case "zmj":
                        pavilion.PurpleCrystal = value;
                        break;
                    case "helper_end_time":
                        break;
                    case "helper_work_time":
                        break;
                }
            }
        }

        public static void ResolveAccountInfo(XmlElement accountNode, UserInfo userInfo)
        {
            foreach (XmlAttribute attr in accountNode.Attributes)
            {
                string value = attr.Value;
                switch (attr.Name)
                {
                    case "nick":
                        userInfo.NickName = value;
                        break;
                    case "sex":
                        // The text "1" selects the first fixed label, and any other value,
                        // including "0" or an empty string, selects the second.
                        userInfo.Gender = value == "1" ? "帅哥" : "美女";
                        break;
                    case "money":
                        userInfo.Money = ToInt32(value);
                        break;
                    case "regti":
                        userInfo.RegistryTime = ToLocalTime(value);
                        break;
                    case "lastloginti":
                        userInfo.LastLoginTime = ToLocalTime(value);
                        break;
                    case "lastrandti":
                        userInfo.LastRandTime = ToLocalTime(value);
                        break;
                    case "lv":
                        userInfo.Level = ToInt32(value);
                        break;
                    case "redvip":
                        userInfo.IsRedVip = ToBoolean(value);
                        break;
                    case "mana":
                        userInfo.Mana = ToInt32(value);
                        break;
                    case "redlv":
                        userInfo.RedVipLevel = ToInt32(value);
                        break;
                    case "yearvip":
                        userInfo.IsYearVip = ToBoolean(value);
                        break;
                    case "elfname":
                        // Writes into the user's existing Elf object, which must not be null at
                        // this point.
                        userInfo.Elf.NickName = value;
                        break;
                    case "exp":
                        userInfo.Exp = ToInt32(value);
                        break;
                    case "randchance":
                    // randchance and remain both feed RandomNum, so when both are present the one
                    // later in the element wins.
                    case "remain":
                        userInfo.RandomNum = ToInt32(value);
                        break;
                }
            }
        }

        /// <summary>
        /// Money, experience (from score) and level are written into the current account as
        /// absolute values, not added, and sendcard gives the ID of the card returned. FillCardInfo
        /// is called even when no sendcard attribute is present and the ID is still 0. Every
        /// attribute is converted to int first, so all of them must be numeric.
        /// </summary>
        public static CardInfo ResolveAddCollectionResult(XmlElement resultNode)
        {
            CardInfo card = new CardInfo();
            AccountInfo account = QEN.CurrentAccount;

            foreach (XmlAttribute attr in resultNode.Attributes)
            {
                int value = ToInt32(attr.Value);
                switch (attr.Name)
                {
                    case "money":
                        account.Money = value;
                        break;
                    case "score":
                        account.Exp = value;
                        break;
                    case "lv":
                        account.Level = value;
                        break;
                    case "sendcard":
                        card.Id = value;
                        break;
                }
            }

            QEN.FillCardInfo(card);

            return card;
        }

        public static void ResolveElfInfo(XmlElement elfNode, UserInfo userInfo)
        {
            ElfInfo elf = userInfo.Elf;

            foreach (XmlAttribute attr in elfNode.Attributes)
            {
                string value = attr.Value;
                switch (attr.Name)
                {
                    case "hungertime":
                        elf.HungerTime = ToLocalTime(value);
                        break;
                    case "lv":
                        elf.Level = ToInt32(value);
                        break;
                    case "hunger":
                        elf.IsHunger = ToBoolean(value);
                        break;
                }
            }
        }

        /// <summary>
        /// The attributes set the box counters and the user's expected theme list, and then the
        /// card list is cleared and rebuilt from the child elements, one per slot.
        /// </summary>
        public static void ResolveChangeBoxInfo(XmlElement changeBoxNode, UserInfo user)
        {
            ChangeBoxInfo cardBox = user.ChangeBox;

            foreach (XmlAttribute attr in changeBoxNode.Attributes)
            {
                string value = attr.Value;
                switch (attr.Name)
                {
                    case "cur":
                        cardBox.CurrentNum = ToInt32(value);
                        break;
                    case "max":
                        cardBox.MaxNum = ToInt32(value);
                        break;
                    case "exch":
                        // exch holds comma-separated theme IDs and zero or negative entries are
                        // dropped, so "3,0,7" gives [3, 7]; the list is replaced only when exch is
                        // present.
                        int[] themeIdList = value.Split(',').StringArrayToIntArray();
                        user.ExpectThemeIdList.Clear();
                        user.ExpectThemeIdList.AddRange(themeIdList.Where(__id => __id > 0));
                        break;
                    case "vipnum":
                        cardBox.VipNum = ToInt32(value);
                        break;
                }
            }

            // Cleared after the counters and before the children are read, so no card from an
            // earlier reply survives. The list holds only occupied slots, so a card's position in
            // it need not match its SlotIndex.
            cardBox.CardList.Clear();

            foreach (XmlElement cardNode in changeBoxNode.ChildNodes)
            {
                StorageCardInfo card = new StorageCardInfo();

                foreach (XmlAttribute attr in cardNode.Attributes)
                {
                    string value = attr.Value;
                    switch (attr.Name)
                    {
                        case "slot":
                            card.SlotIndex = Convert.ToInt32(value);
                            break;
                        case "status":
                            card.Status = Convert.ToInt32(value);
                            break;
                        case "unlock":
                            card.IsLocked = Convert.ToInt32(value) == -1;
                            break;
                        case "id":
                            card.Id = Convert.ToInt32(value);
                            break;
                        case "type":
                            card.Type = Convert.ToInt32(value);
                            break;
                    }
                }

                // 表示在冲置箱里
                card.Location = LOCATION.CHANGE_BOX;
                // 是否空槽【重要】如果是空的话就不填充
                if (card.Id > 0)
                {
                    QEN.FillCardInfo(card);
                    cardBox.CardList.Add(card);
                }
            }
        }

        /// <summary>
        /// Follows the same steps as the change box, with Location 1 on every card, "nor" setting
        /// NormalNum, and no unlock attribute read.
        /// </summary>
        public static void ResolveCofferBoxInfo(XmlElement cofferBoxNode, UserInfo userInfo)
        {
            CofferBoxInfo cardBox = userInfo.CofferBox;

            foreach (XmlNode attr in cofferBoxNode.Attributes)
            {
                string value = attr.Value;
                switch (attr.Name)
                {
                    case "cur":
                        cardBox.CurrentNum = ToInt32(value);
                        break;
                    case "max":
                        cardBox.MaxNum = ToInt32(value);
                        break;
                    case "nor":
                        cardBox.NormalNum = ToInt32(value);
                        break;
                }
            }

            // Cleared before the children are read, so the list reflects this reply only, and
            // empty slots with an ID of 0 or less are left out below.
            cardBox.CardList.Clear();

            foreach (XmlNode cardNode in cofferBoxNode.ChildNodes)
            {
                StorageCardInfo card = new StorageCardInfo();

                foreach (XmlAttribute attr in cardNode.Attributes)
                {
                    string value = attr.Value;
                    switch (attr.Name)
                    {
                        case "slot":
                            card.SlotIndex = ToInt32(value);
                            break;
                        case "status":
                            card.Status = ToInt32(value);
                            break;
                        case "id":
                            card.Id = ToInt32(value);
                            break;
                        case "type":
                            card.Type = ToInt32(value);
                            break;
                    }
                }

                // 表示在柜子里
                card.Location = LOCATION.COFFER_BOX;
                // 是否空槽【重要】如果是空的话就不填充
                if (card.Id > 0)
                {
                    QEN.FillCardInfo(card);
                    cardBox.CardList.Add(card);
                }
            }
        }

        /// <summary>
        /// Only runeback children change anything; stove children and any other names are passed
        /// over.
        /// </summary>
        public static void ResolveGeneralInfo(XmlElement generalNode, UserInfo userInfo)
        {
            foreach (XmlNode childNode in generalNode.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "runeback":
                        RuneInfo runeInUse = userInfo.Rune;
                        foreach (XmlAttribute attr in childNode.Attributes)
                        {
                            string value = attr.Value;
                            switch (attr.Name)
                            {
                                case "id":
                                    int runeId = ToInt32(value);
                                    // List.Find returns null when no rune in QEN.RuneList has this
                                    // ID. The matching catalogue rune goes to
                                    // ReflectionUtil.CopyTo with the rune in use as target, so
                                    // userInfo.Rune is never reassigned and keeps the same
                                    // instance.
                                    RuneInfo rune = QEN.RuneList.Find(__rune => __rune.RuneId == runeId);
                                    ReflectionUtil.CopyTo(rune, runeInUse);
                                    break;
                                case "expire":
                                    // "0" means not expired; any other value marks the rune
                                    // expired and is then read as its expiry time.
                                    runeInUse.IsExpired = value != "0";
                                    if (runeInUse.IsExpired)
                                    {
                                        runeInUse.ExpireTime = ToLocalTime(value);
                                    }
                                    break;
                            }
                        }
                        // continue goes straight to the next child node, with the same effect as
                        // break here.
                        continue;
                    case "stove":
                        continue;
                }
            }
        }

        /// <summary>
        /// Builds one StoveInfo per slot child in document order, including empty slots, and
        /// attaches a card only when its id is positive. opuin2 is shared across the whole call
        /// through ref: once any slot sets it, it stays set for every later slot and is handed back
        /// to the caller.
        /// </summary>
        public static ObservableCollection<StoveInfo> ResolveStoveBoxInfo(XmlElement stoveBoxNode, ref string opuin2)
        {
            var stoveList = new ObservableCollection<StoveInfo>();

            foreach (XmlElement slotNode in stoveBoxNode.ChildNodes)
            {
                StoveInfo stove = new StoveInfo();
                StoveCardInfo card = new StoveCardInfo();

                foreach (XmlAttribute attr in slotNode.Attributes)
                {
                    string value = attr.Value;
                    switch (attr.Name)
                    {
                        case "slot":
                            stove.SlotIndex = ToInt32(value);
                            // The slot and stove numbers are mirrored onto the card so that the
                            // card also carries its position when it is used apart from its
                            // StoveInfo.
                            card.SlotIndex = stove.SlotIndex;
                            break;
                        case "stove":
                            stove.StoveId = ToInt32(value);
                            card.StoveId = stove.StoveId;
                            break;
                        case "slottype":
                            // "steal" or "stolen" give Type -1 and any other slottype value gives
                            // 1, while the raw text is kept on the card as SlotType.
                            stove.Type = value == "steal" || value == "stolen" ? STOVE_TYPE.OTHERS : STOVE_TYPE.MINE;
                            card.SlotType = value;
                            break;
                        case "opuin":
                            card.FriendId = value;
                            break;
                        case "locktime":
                            card.LockSeconds = ToInt32(value);
                            break;
                        case "uin":
                            card.ThiefId = value;
                            break;
                        case "btime":
                            card.BeginTime = ToLocalTime(value);
                            break;
                        case "id":
                            card.Id = ToInt32(value);
                            break;
                        case "type":
                            card.Type = ToInt32(value);
                            break;
                        case "flag":
                            card.Flag = ToInt32(value);
                            break;
                        case "opuin2":
                            opuin2 = value;
                            break;
                    }
                }

                // 【注意】如果要访别人的印炉 返回的XML没有opuin属性 但是有opuin2属性 因此可以认为要访问的人的ID为opuin2
                // 产生这个情况的原因是QQ自己的库里存了两个好友ID。
                // 如果访问这个ID 那么会返回opuin2；如果访问另外一个ID 那么会返回opuin。
                if (opuin2 != null && card.FriendId == null)
                {
                    card.FriendId = opuin2;
                }

                // "0" counts as no friend. The name is filled only when QEN.GetFriendById finds an
                // entry; otherwise FriendName keeps its default.
                if (card.FriendId != null && card.FriendId != "0")
                {
                    FriendInfo friend = QEN.GetFriendById(card.FriendId);
                    if (friend != null)
                    {
                        card.FriendName = friend.NickName;
                    }
                }

                // EndTime is the begin time plus the lock seconds, so a btime of 10:00:00 with
                // locktime 300 ends at 10:05:00; it is computed for empty slots as well.
                card.EndTime = card.BeginTime.AddSeconds(card.LockSeconds);
                // 是否空槽【重要】如果是空的话就不填充
                if (card.Id > 0)
                {
                    QEN.FillCardInfo(card);
                    stove.Card = card;
                }

                stoveList.Add(stove);
            }

            return stoveList;
        }

        /// <summary>
        /// Reads one standalone card element that may carry its own location and theme. unlock sets
        /// IsLocked to true only when it equals -1, so "0" and "1" both give false. Catalogue data
        /// is filled only for a positive id; otherwise the bare card is returned.
        /// </summary>
        public static StorageCardInfo ResolveStorageCardInfo(XmlElement cardNode)
        {
            StorageCardInfo card = new StorageCardInfo();

            foreach (XmlAttribute attr in cardNode.Attributes)
            {
                string value = attr.Value;
                switch (attr.Name)
                {
                    case "slot":
                        card.SlotIndex = ToInt32(value);
                        break;
                    case "status":
                        card.Status = ToInt32(value);
                        break;
                    case "unlock":
                        card.IsLocked = ToInt32(value) == -1;
                        break;
                    case "id":
                        card.Id = ToInt32(value);
                        break;
                    case "type":
                        card.Type = ToInt32(value);
                        break;
                    case "location":
                        card.Location = ToInt32(value);
                        break;
                    case "st":
                        break;
                    case "theme_id":
                    case "themeid":
                        // Both spellings of the theme attribute set the same ThemeId, and the
                        // later one in the element wins when both are present.
                        card.ThemeId = ToInt32(value);
                        break;
                }
            }

            if (card.Id > 0)
            {
                QEN.FillCardInfo(card);
            }


            return card;
        }

        /// <summary>
        /// Reads the same kind of card as a stove box slot but under other attribute names: slotid,
        /// stoveid and times instead of slot, stove and locktime. EndTime is again the begin time
        /// plus the lock seconds, so btime 10:00:00 with times 60 ends at 10:01:00.
        /// </summary>
        public static StoveCardInfo ResolveStoveCardInfo(XmlElement cardNode)
        {
            StoveCardInfo card = new StoveCardInfo();

            foreach (XmlAttribute attr in cardNode.Attributes)
            {
                string value = attr.Value;
                switch (attr.Name)
                {
                    case "slotid":
                        card.SlotIndex = ToInt32(value);
                        break;
                    case "stoveid":
                        card.StoveId = ToInt32(value);
                        break;
                    case "btime":
                        card.BeginTime = ToLocalTime(value);
                        break;
                    case "times":
                        card.LockSeconds = ToInt32(value);
                        break;
                    case "id":
                        card.Id = ToInt32(value);
                        break;
                    case "type":
                        card.Type = ToInt32(value);
                        break;
                    case "flag":
                        card.Flag = ToInt32(value);
                        break;
                    case "bElfFast":
                        card.IsElfValid = ToBoolean(value);
                        break;
                }
            }

            card.EndTime = card.BeginTime.AddSeconds(card.LockSeconds);
            if (card.Id > 0)
            {
                QEN.FillCardInfo(card);
            }

            return card;
        }

        /// <summary>
        /// Every field except frienduin and timestamp is converted, and timestamp is stored as raw
        /// text rather than as a DateTime.
        /// </summary>
        public static SharedGiftInfo ResolveSharedGiftInfo(XmlElement giftNode)
        {
            SharedGiftInfo gift = new SharedGiftInfo();

            foreach (XmlAttribute attr in giftNode.Attributes)
            {
                string value = attr.Value;
                switch (attr.Name)
                {
                    case "frienduin":
                        gift.FriendId = value;
                        break;
                    case "type":
                        gift.Type = ToInt32(value);
                        break;
                    case "gift":
                        gift.IsReceived = ToBoolean(value);
                        break;
                    case "record":
                        gift.Record = ToInt32(value);
                        break;
                    case "data":
                        gift.Data = ToInt32(value);
                        break;
                    case "money":
                        gift.Money = ToInt32(value);
                        break;
                    case "timestamp":
                        gift.Timestamp = value;
                        break;
                }
            }

            return gift;
        }

        /// <summary>
        /// 解析精炼水晶指引信息
        /// </summary>
        /// <param name="guideNode">The guide node.</param>
        public static void ResolveRefineGuideInfo(XmlElement guideNode, UserInfo userInfo)
        {
            // Every attribute is recognised and none is stored, so the user is left unchanged
            // whatever the node holds.
            foreach (XmlAttribute attr in guideNode.Attributes)
            {
                string value = attr.Value;
                switch (attr.Name)
                {
                    case "flag":
                        break;
                    case "remainderNum":
                        break;
                    case "st":
                        break;
                    case "lt":
                        break;
                    case "tid":
                        break;
                }
            }
        }

        /// <summary>
        /// actionId 1 replaces the gold dust, experience and crystal totals with the absolute
        /// values in the reply and rebuilds the pavilion card list. actionId 2 removes one card
        /// from storage, and actionId 5 adds the returned deltas to the current values. Any other
        /// ID changes nothing.
        /// </summary>
        public static void ResolvePavilionActionResult(int actionId, JObject jsonResult)
        {
            AccountInfo account = QEN.CurrentAccount;
            PavilionInfo pavilion = account.Pavilion;

            switch (actionId)
            {
                case PAVILION_ACTION_ID.RETRIEVAL:
                    // 精炼水晶 5 kinds
                    // 防御
                    account.GoldDust = jsonResult.Value<int>("jf");
                    pavilion.Exp = jsonResult.Value<int>("jlz");
                    pavilion.BloodCrystal = jsonResult["hmj"].Value<int>();
                    pavilion.OrangeCrystal = jsonResult.Value<int>("cmj");
                    pavilion.PurpleCrystal = jsonResult.Value<int>("zmj");
                    // Cleared before "puzi" is read, so only this reply's entries remain, and
                    // entries whose card_id is 0 or less are skipped.
                    pavilion.CardList.Clear();
                    JArray puziArray = jsonResult.Value<JArray>("puzi");
                    foreach (JObject item in puziArray.Children())
                    {
                        int cardId = item.Value<int>("card_id");
                        if (cardId > 0)
                        {
                            StoveCardInfo card = new StoveCardInfo();
                            card.Id = cardId;
                            card.SlotIndex = item.Value<int>("id");
                            card.CostSeconds = item.Value<int>("smelt_time");
                            card.BeginTime = ToLocalTime(item.Value<string>("begin"));
                            // A begin time of 09:00:00 with smelt_time 3600 gives an EndTime of
                            // 10:00:00.
                            card.EndTime = card.BeginTime.AddSeconds(card.CostSeconds);
                            pavilion.CardList.Add(card);
                        }
                    }
                    break;
                case PAVILION_ACTION_ID.REFINE:
                    // 投入坩埚 1 kind
                    StorageCardInfo storageCard = new StorageCardInfo();
                    storageCard.Id = jsonResult.Value<int>("card_id");
                    storageCard.SlotIndex = jsonResult.Value<int>("slot_id");
                    storageCard.Location = LOCATION.CHANGE_BOX;
                    account.RemoveCardFromStorage(storageCard);
                    break;
                case PAVILION_ACTION_ID.REAP:
                    // 蓝晶进化 1 kind
                    account.Exp += jsonResult.Value<int>("add_jy");
                    pavilion.OrangeCrystal += jsonResult.Value<int>("add_cmj");
                    pavilion.BloodCrystal += jsonResult.Value<int>("add_hmj");
                    pavilion.PurpleCrystal += jsonResult.Value<int>("add_zmj");
                    pavilion.Exp += jsonResult.Value<int>("add_jl");
                    break;
            }
        }

        public static CompletedThemeInfo ResolveCompletedThemeInfo(XmlElement completedThemeNode)
        {
            CompletedThemeInfo theme = new CompletedThemeInfo();
            foreach (XmlAttribute attr in completedThemeNode.Attributes)
            {
                // Every attribute is converted to int before the switch, so a non-numeric
                // attribute throws even when its name is ignored.
                int value = ToInt32(attr.Value);
                switch (attr.Name)
                {
                    case "theme_id":
                        theme.ThemeId = value;
                        break;
                    case "num":
                        theme.Num = value;
                        break;
                }
            }
            return theme;
        }

        /// <summary>
        /// Resolves the commit daily mission result.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="resultNode">The result node.</param>
        public static void ResolveCommitDailyMissionResult(AccountInfo account, XmlElement resultNode)
        {
            // Money and experience are added to the current totals, so money 100 with money="20"
            // becomes 120, while lv replaces the level; ResolveAddCollectionResult instead
            // overwrites money and experience.
            int value;
            foreach (XmlAttribute attr in resultNode.Attributes)
            {
                value = ToInt32(attr.Value);
                switch (attr.Name)
                {
                    case "money":
                        account.Money += value;
                        break;
                    case "exp":
                        account.Exp += value;
                        break;
                    case "lv":
                        account.Level = value;
                        break;
                }
            }
        }

        /// <summary>
        /// 转换为整型数值
        /// </summary>
        /// <param name="value">原始的字符数组[子字符串]</param>
        /// <returns></returns>
        private static int ToInt32(string value)
        {
            // Convert.ToInt32 returns 0 for null, throws FormatException for non-numeric text and
            // OverflowException outside the int range, and parses with the current culture.
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// 转换为双精度数值
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static double ToDouble(string value)
        {
            return Convert.ToDouble(value);
        }

        /// <summary>
        /// 转换为本地时间
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static DateTime ToLocalTime(string value)
        {
            return DateTimeUtil.ToLocalTime(value);
        }

        private static bool ToBoolean(string value)
        {
            return ConvertUtil.ToBoolean(value);
        }
    }
}
