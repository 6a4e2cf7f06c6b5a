/*
 * Makes sure the user settings folder and file exist, then fills the current account's play plan
 * from that file. PrepareConfigFiles has to run first, because the loader opens the settings file
 * without checking that it is there. The loader finds the account's StoryBoardSetting block and
 * copies its Theme, Friend, TargetCard and Property children into the account's StoryBoardSetting
 * object. The collections are edited in place rather than replaced.
 */
using System;
using System.Xml;
using Innovation.FWK.Common.Util;
using Innovation.FWK.Common.CoreType.KeyValuePairs;
using Innovation.QH.Common.Biz;
using Innovation.QH.Common.CoreType;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Innovation.QH.Client.Util
{
    public class ConfigUtil
    {
        public static void PrepareConfigFiles()
        {
            string configFolder = QEN.ConfigPath;
            string configFile = QEN.UserConfigPath;
            // The folder is created before the file check so that the new file can be saved into
            // it.
            if (!System.IO.Directory.Exists(configFolder))
            {
                System.IO.Directory.CreateDirectory(configFolder);
            }

            // An existing file is never touched, so saved plans survive a restart. A new file
            // holds only an empty UserConfig root.
            if (!System.IO.File.Exists(configFile))
            {
                XmlDocument xmlDoc = XmlUtil.Create();
                XmlElement root = xmlDoc.CreateElement("UserConfig");
                xmlDoc.AppendChild(root);
                XmlUtil.Save(xmlDoc, configFile);
            }
        }

        public static void LoadStoryBoardSetting()
        {
            // Any failure below, such as a number that will not parse, is written to the console
            // and stops the load. Whatever was already copied into the account's settings stays as
            // it is.
            try
            {
                StoryBoardSettingInfo storyBoard = QEN.CurrentAccount.StoryBoardSetting;
                XmlDocument doc = XmlUtil.Open(QEN.UserConfigPath);
                // The lookup is given the element name and an Id pair taken from the current
                // account, so each account reads its own block out of the shared file.
                XmlNode rootNode = XmlUtil.GetXmlNodeByAttribute(doc.ChildNodes, "StoryBoardSetting", new SSP[] { new SSP("Id", QEN.CurrentAccount.Id) });
                List<XmlNode> themeNodeList = XmlUtil.GetXmlNodeList(rootNode, "Theme");
                // A list is cleared only when the file has entries of that kind, so an account
                // with no saved themes keeps the themes already in memory. The same rule holds for
                // friends and target cards below.
                if (themeNodeList.Count > 0)
                {
                    ObservableCollection<ThemeSettingInfo> themeList = storyBoard.ThemeSettingList;
                    themeList.Clear();
                    foreach (XmlNode themeNode in themeNodeList)
                    {
                        ThemeSettingInfo theme = new ThemeSettingInfo();
                        // Attributes are matched by name, so unknown ones are skipped and missing
                        // ones leave the default value of a fresh ThemeSettingInfo.
                        foreach (XmlAttribute attr in themeNode.Attributes)
                        {
                            string name = attr.Name;
                            string value = attr.Value;
                            switch (name)
                            {
                                case "ThemeId":
                                    theme.ThemeId = Convert.ToInt32(value);
                                    break;
                                case "ThemeName":
                                    theme.ThemeName = value;
                                    break;
                                case "ThemeType":
                                    theme.ThemeType = Convert.ToInt32(value);
                                    break;
                                case "RewardId":
                                    theme.RewardId = Convert.ToInt32(value);
                                    break;
                            }
                        }
                        themeList.Add(theme);
                    }
                }

                List<XmlNode> friendNodeList = XmlUtil.GetXmlNodeList(rootNode, "Friend");
                if (friendNodeList.Count > 0)
                {
                    ObservableCollection<FriendSettingInfo> friendList = storyBoard.FriendSettingList;
                    friendList.Clear();
                    foreach (XmlNode friendNode in friendNodeList)
                    {
                        FriendSettingInfo friend = new FriendSettingInfo();
                        friend.Id = XmlUtil.GetXmlNodeAttributeValue(friendNode, "Id");
                        // Convert.ToBoolean accepts True or False in any letter case and throws on
                        // other text.
                        friend.IsStolen = Convert.ToBoolean(XmlUtil.GetXmlNodeAttributeValue(friendNode, "IsStolen"));
                        friendList.Add(friend);
                    }
                }

                List<XmlNode> cardNodeList = XmlUtil.GetXmlNodeList(rootNode, "TargetCard");
                if (cardNodeList.Count > 0)
                {
                    ObservableCollection<TargetCardInfo> targetList = storyBoard.TargetCardList;
                    targetList.Clear();
                    foreach (XmlNode cardNode in cardNodeList)
                    {
                        TargetCardInfo target = new TargetCardInfo();
                        // Id, ThemeId and Num must be whole numbers. Text such as 3.5 throws and
                        // ends the rest of the load.
                        target.Id = Convert.ToInt32(XmlUtil.GetXmlNodeAttributeValue(cardNode, "Id"));
                        target.ThemeId = Convert.ToInt32(XmlUtil.GetXmlNodeAttributeValue(cardNode, "ThemeId"));
                        target.Num = Convert.ToInt32(XmlUtil.GetXmlNodeAttributeValue(cardNode, "Num"));
                        QEN.FillCardInfo(target);
                        targetList.Add(target);
                    }
                }

                // Only the four known names are applied. For example, MaxPrice with Value 500 sets
                // storyBoard.MaxPrice to 500. A repeated name keeps its last value, and settings
                // not in the file keep their current values.
                List<XmlNode> propertyNodeList = XmlUtil.GetXmlNodeList(rootNode, "Property");
                foreach (XmlElement propertyNode in propertyNodeList)
                {
                    string name = propertyNode.GetAttribute("Name");
                    int value = Convert.ToInt32(propertyNode.GetAttribute("Value"));
                    switch (name)
                    {
                        case "MaxPrice":
                            storyBoard.MaxPrice = value;
                            break;
                        case "MaxRandomNum":
                            storyBoard.MaxRandomNum = value;
                            break;
                        case "MaxExchangeNum":
                            storyBoard.MaxExchangeNum = value;
                            break;
                        case "ExchangeFriendNum":
                            storyBoard.ExchangeFriendNum = value;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
    }
}
