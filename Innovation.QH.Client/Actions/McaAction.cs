/*
 * Wraps each request the helper makes to the game servers in a static method. Each method builds a
 * URL and usually a form body, sends it through HttpUtil.SendRequest, and turns the reply into an
 * ActionResult. The login path comes first: GetVericode supplies the code that Login encrypts
 * together with the password. Most later calls add the g_tk value from PasswordUtil.GetGtk.
 * Replies arrive as XML (root attributes become result properties), as JSON, or as script text
 * read line by line, and the parsed parts go to ActionUtil. Many methods rewrite shared lists and
 * fields on QEN in place, and most branches log through QEN.AddOperationRecord under one tag.
 */
namespace Innovation.QH.Client.Actions
{
    using System;
    using System.Net;
    using System.Text;
    using System.Collections.Generic;
    using System.Windows.Media.Imaging;
    using System.Linq;
    using System.Xml;

    using Innovation.FWK.Client.Util;
    using Innovation.FWK.Common.CoreType;
    using Innovation.FWK.Common.Util;
    using Innovation.QH.Common.Biz;
    using Innovation.QH.Common.Const;
    using Innovation.QH.Common.Consts;
    using Innovation.QH.Common.CoreType;
    using Innovation.QH.Common.Enums;
    using Innovation.QH.Client.Util;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// 与腾讯服务器交互的接口集合。
    /// </summary>
    public class McaAction
    {
        /// <summary>
        /// Tag passed to every QEN.AddOperationRecord call in this class, so all log lines written
        /// here share one source label.
        /// </summary>
        private const string TAG = "MCA";

        /// <summary>
        /// Application id sent as appid to the check request and as aid to the captcha and login
        /// requests.
        /// </summary>
        private const string APP_ID = "YOUR_APP_ID";

        #region 登录与个人中心

        /// <summary>
        /// 获取登录用验证码图片。
        /// </summary>
        /// <param name="accId">指定的帐号Id。</param>
        public static ActionResult GetVericode(string accId)
        {
            // Asks the check endpoint whether this account needs an image code. The reply is split
            // into fields by ActionUtil.ResolveResponseString. Field 0 becomes the type property,
            // and field 1 is either a ready-made code or a captcha id. On success code is 0;
            // otherwise it is the HTTP status of whichever request failed.
            ActionResult r = new ActionResult();
            string requestUrl = string.Format("http://check.ptlogin2.qq.com/check?appid={0}&uin={1}&r=0", APP_ID, accId);
            HttpRequestResult rs = HttpUtil.SendRequest("GET", requestUrl, null);
            if (rs.StatusCode == HttpStatusCode.OK)
            {
                string[] content = ActionUtil.ResolveResponseString(rs.Data);
                r.AddProperty("type", content[0]);
                // GetIntValue reads back the type that was just stored. For example, a reply whose
                // first field is 0 ends here, with Data holding field 1 as the code text for
                // Login.
                if (r.GetIntValue("type") == 0)
                {
                    r.AddProperty("code", 0);
                    r.Data = content[1];
                }
                else
                {
                    // The captcha request passes content[1] as cap_cd, so this branch depends on
                    // the check reply carrying that id in its second field.
                    requestUrl = string.Format("http://captcha.qq.com/getimage?aid={0}&uin={1}&cap_cd={2}", APP_ID, accId, content[1]);
                    rs = HttpUtil.SendRequest("GET", requestUrl, null);
                    if (rs.StatusCode == HttpStatusCode.OK)
                    {
                        r.AddProperty("code", 0);
                        // rs.Data is wrapped in a Uri, so this branch treats the response data as
                        // an image location and hands the caller a BitmapImage in Data.
                        r.Data = new BitmapImage(new Uri(rs.Data));
                    }
                    else
                    {
                        // Both failure branches store the HTTP status itself as code. Because only
                        // a non-OK status reaches them, a failure never reports 0.
                        r.AddProperty("code", rs.StatusCode);
                    }
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
            }
            return r;
        }

        /// <summary>
        /// 登录。需要先获取登录验证码。
        /// </summary>
        public static ActionResult Login(string accId, string password, string vericode)
        {
            ActionResult r = new ActionResult();
            // The password is encrypted together with the account id and the verification code, so
            // the code passed here has to be the one GetVericode returned for this same account.
            string encryptedStr = PasswordUtil.Encrypt(accId, password, vericode);
            // The u1 value is already percent-encoded, including its nested myurl parameter, so it
            // goes into the URL unchanged. The other flags after p are fixed constants.
            string requestUrl = string.Format("http://ptlogin2.qq.com/login?aid={0}&u={1}&verifycode={2}&p={3}&h=1&t=1&g=1&from_ui=1&ptlang=2052&u1=http%3A%2F%2Fimgcache.qq.com%2Fqqshow_v3%2Fhtdocs%2Finc%2Floginto.html%3Fmyurl%3Dhttp%253A%2F%2Fappimg2.qq.com%2Fcard%2Findex_v3.html"
                , APP_ID, accId, vericode, encryptedStr);
            HttpRequestResult rs = HttpUtil.SendRequest("GET", requestUrl, null);
            if (rs.StatusCode == HttpStatusCode.OK)
            {
                // The reply fields are used by position: field 0 is the result code and field 4
                // the message, both read on every OK reply. Field 5, the nickname, is read only
                // when the code is 0.
                string[] content = ActionUtil.ResolveResponseString(rs.Data);
                r.AddProperty("code", content[0]);
                r.AddProperty("message", content[4]);
                // r.Code is checked only after the code field has been added as a property, so the
                // order of these lines matters.
                if (r.Code == 0)
                {
                    // On success Data is a dictionary rather than a typed object. Callers read it
                    // by the keys Id (the account id passed in) and NickName.
                    Dictionary<string, object> data = new Dictionary<string, object>();
                    data.Add("Id", accId);
                    data.Add("NickName", content[5]);
                    r.Data = data;
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
            }
            return r;
        }

        /// <summary>
        /// 获取用户头像。
        /// </summary>
        /// <param name="accId">指定的帐号Id。</param>
        public static ActionResult GetAvatar(string accId)
        {
            ActionResult r = new ActionResult();
            // A null or empty id returns code -1 at once, sends no request and leaves Data unset.
            // The HTTP failure path below still supplies a default avatar.
            if (String.IsNullOrEmpty(accId))
            {
                r.AddProperty("code", -1);
                return r;
            }
            // The id fills both placeholder {0} segments and the last segment is always 100. For
            // example, id 12345 yields the path qzone/12345/12345/100.
            string requestUrl = String.Format("http://qlogo3.store.qq.com/qzone/{0}/{0}/{1}", accId, 100);
            HttpRequestResult rs = HttpUtil.SendRequest("GET", requestUrl, null);
            if (rs.StatusCode == HttpStatusCode.OK)
            {
                r.AddProperty("code", 0);
                // As in GetVericode, the response data is treated as an image location and loaded
                // with InterfaceUtil.LoadImage.
                r.Data = InterfaceUtil.LoadImage(new Uri(rs.Data));
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                // On HTTP failure the embedded oc_avatar.png becomes Data, so callers get an image
                // to show while code still carries the status.
                r.Data = InterfaceUtil.LoadEmbedImage("oc_avatar.png");
            }
            return r;
        }

        /// <summary>
        /// 获取卡友列表。
        /// </summary>
        public static ActionResult GetFriendList(string accId, int themeId)
        {
            // Returns plain account-id strings of card friends for one theme. Unlike the
            // parameterless GetFriendList below, it changes nothing on QEN and returns ids, not
            // friend objects.
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_user_theme_list?g_tk={0}", PasswordUtil.GetGtk());
            string dataContent = String.Format("uin={0}&tid={1}", accId, themeId);
            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);
            if (rs.StatusCode == HttpStatusCode.OK)
            {
                // The root name passed here, QQHome, differs in case from the QQHOME used by other
                // calls and must match the reply's element name.
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHome");
                // Every root attribute becomes a property of r, and the success test on r.Code
                // runs only after this copy.
                foreach (XmlAttribute attr in root.Attributes)
                {
                    r.AddProperty(attr.Name, attr.Value);
                }

                if (r.Code == 0)
                {
                    // Ids are collected in reply order. Duplicates across nodes are kept, because
                    // the list is not de-duplicated.
                    List<String> list = new List<String>();
                    List<XmlElement> users = XmlUtil.GetXmlElementList(root, "node");

                    foreach (XmlElement user in users)
                    {
                        // A node's uin attribute holds either one id or several ids joined by '|',
                        // sometimes with a trailing '|'. An empty attribute contributes nothing.
                        String attr = XmlUtil.GetXmlNodeAttributeValue(user, "uin");
                        if (attr.Length > 0)
                        {
                            if (attr.Contains('|'))
                            {
                                // Trailing pipes are trimmed first so Split does not yield an
                                // empty last entry. For example, "111|222|" becomes "111|222" and
                                // adds 111 and 222, while "333" is added as is.
                                if (attr.EndsWith("|"))
                                {
                                    attr = attr.TrimEnd('|');
                                }
                                list.AddRange(attr.Split('|'));
                            }
                            else
                            {
                                list.Add(attr);
                            }
                        }
                    }
                    // On code 0 Data is the List<String>. On a non-zero server code Data stays
                    // unset and no log line is written in this method.
                    r.Data = list;
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取卡友列表发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }


        /// <summary>
        /// 获取主页信息。
        /// </summary>
        public static ActionResult GetMainPage(string myId, string friendId = null)
        {
            ActionResult r = new ActionResult();
            // Leaving friendId null selects the player's own page. Any non-null value, even an
            // empty string, selects the friend page and sends opuin.
            MainPageType type = (friendId == null) ? MainPageType.Mine : MainPageType.Others;
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_user_mainpage?g_tk={0}", PasswordUtil.GetGtk());
            // The own page posts only uin. A friend page also posts the friend as opuin: myId 1
            // with friendId 2 gives uin=1&opuin=2.
            string dataContent = (type == MainPageType.Mine) ? String.Format("uin={0}", myId) : String.Format("uin={0}&opuin={1}", myId, friendId);

            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                // If the QQHOME element is missing, only a log line is written and r is returned
                // with no code property.
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHOME");

                if (root != null)
                {
                    foreach (XmlAttribute attr in root.Attributes)
                    {
                        r.AddProperty(attr.Name, attr.Value);
                    }

                    if (r.Code == 0)
                    {
                        // ActionUtil.ResolveMainPage receives the root together with the page type
                        // chosen above. The UserInfo it returns becomes Data.
                        UserInfo account = ActionUtil.ResolveMainPage(root, type);
                        r.Data = account;
                        QEN.AddOperationRecord(TAG, OperationLevelType.Normal, "获取主页信息成功。");
                    }
                    else
                    {
                        QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取主页信息失败，[{0}]{1}。", r.Code, r.Message);
                    }
                }
                else
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取主页信息失败，无法取得有效数据。");
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取主页信息发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }


        /// <summary>
        /// 获取主页附加信息。
        /// </summary>
        public static ActionResult GetMainPageAddition(string myId, string friendId)
        {
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_user_mainpage?g_tk={0}", PasswordUtil.GetGtk());
            // Posts to the same endpoint as GetMainPage, but {0} appears twice, so stageuin is
            // also the player's id, and stoveinfo=1 is added. For example, myId 1 and friendId 2
            // give uin=1&stageuin=1&opuin=2&stoveinfo=1.
            string dataContent = String.Format("uin={0}&stageuin={0}&opuin={1}&stoveinfo=1", myId, friendId);

            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHOME");

                if (root != null)
                {
                    foreach (XmlAttribute attr in root.Attributes)
                    {
                        r.AddProperty(attr.Name, attr.Value);
                    }

                    if (r.Code == 0)
                    {
                        // The friend id is passed on to ActionUtil.ResolveMainPageAddition, and
                        // whatever that returns becomes Data unchanged.
                        r.Data = ActionUtil.ResolveMainPageAddition(root, friendId);
                        QEN.AddOperationRecord(TAG, OperationLevelType.Normal, "获取主页附加信息成功。");
                    }
                    else
                    {
                        QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取主页附加信息失败，[{0}]{1}。", r.Code, r.Message);
                    }
                }
                else
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取主页附加信息失败，无法取得有效数据。");
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取主页信息发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        /// <summary>
        /// 获取分享礼物列表。
        /// </summary>
        public static ActionResult GetSharedGiftList(string accId)
        {
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_user_share_info?g_tk={0}", PasswordUtil.GetGtk());
            string dataContent = String.Format("uin={0}&type=0", accId);

            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHome");
                foreach (XmlAttribute attr in root.Attributes)
                {
                    r.AddProperty(attr.Name, attr.Value);
                }
                if (r.Code == 0)
                {
                    List<SharedGiftInfo> list = new List<SharedGiftInfo>();
                    // Gift entries are elements named Node with a capital N, unlike the lowercase
                    // node elements read for the theme friend list.
                    List<XmlElement> nodes = XmlUtil.GetXmlElementList(root, "Node");

                    foreach (XmlElement node in nodes)
                    {
                        SharedGiftInfo gift = ActionUtil.ResolveSharedGiftInfo(node);
                        // Gifts already marked received are dropped, so Data holds only gifts not
                        // yet received. An empty list still counts as success and is logged as
                        // having no gifts.
                        if (!gift.IsReceived)
                        {
                            list.Add(gift);
                        }
                    }

                    r.Data = list;
                    if (list.Count > 0)
                    {
                        QEN.AddOperationRecord(TAG, OperationLevelType.Success, "获取分享礼物列表成功。");
                    }
                    else
                    {
                        QEN.AddOperationRecord(TAG, OperationLevelType.Normal, "当前没有分享礼物。");
                    }
                }
                else
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取分享礼物列表失败，[{0}]{1}。", r.Code, r.Message);
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取分享礼物列表发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        /// <summary>
        /// 获取炼卡提示卡牌。
        /// </summary>
        public static ActionResult RefineGuide(string accId, int type)
        {
            // Posts the account id and type with g_tk. As elsewhere, the root attributes decide
            // success and the logged message.
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_user_refine_guide?g_tk={0}", PasswordUtil.GetGtk());
            string dataContent = String.Format("uin={0}&type={1}", accId, type);

            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHome");
                foreach (XmlAttribute attr in root.Attributes)
                {
                    r.AddProperty(attr.Name, attr.Value);
                }
                if (r.Code == 0)
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Success, "获取炼卡引导信息成功。");

                    XmlElement xmlCard = XmlUtil.GetXmlElement(root, "card");
                    StorageCardInfo card = ActionUtil.ResolveStorageCardInfo(xmlCard);
                    r.Data = card;
                }
                else
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取炼卡引导信息失败，[{0}]{1}。", r.Code, r.Message);
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取炼卡引导信息发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        #endregion

        #region 抽卡购卡

        /// <summary>
        /// 获取符咒列表。
        /// </summary>
        public static ActionResult GetRuneList()
        {
            ActionResult r = new ActionResult();
            // A static file fetched with GET and without g_tk, so this call does not depend on the
            // login state that g_tk comes from.
            string requestUrl = "http://appimg2.qq.com/card/mk/props.xml";
            HttpRequestResult rs = HttpUtil.SendRequest("GET", requestUrl, null);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                // QEN.RuneList is refilled in place, so every holder of that list sees the new
                // entries. It is cleared only after a successful download, so an HTTP failure
                // keeps the previous runes.
                List<RuneInfo> list = QEN.RuneList;
                list.Clear();
                // GetXmlElementList is given the whole response text here, not a root element, and
                // every rune element becomes one RuneInfo, in file order.
                List<XmlElement> items = XmlUtil.GetXmlElementList(rs.Data, "rune");

                foreach (XmlElement item in items)
                {
                    RuneInfo info = ActionUtil.ResolveRuneInfo(item);
                    list.Add(info);
                }
                // code is set to 0 explicitly because this file carries no root attributes to
                // copy. Success here means only that the HTTP status was OK.
                r.AddProperty("code", 0);
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
            }
            return r;
        }

        /// <summary>
        /// 获取主题列表。
        /// </summary>
        public static ActionResult GetThemeList()
        {
            // Reads a script file line by line as a small state machine. A line naming a list
            // switches to that section and is not parsed itself. A line containing // ends the
            // section. Every other line goes to the parser of the current section.
            ActionResult r = new ActionResult();
            string requestUrl = "http://appimg2.qq.com/card/mk/card_info_v3.js";
            HttpRequestResult rs = HttpUtil.SendRequest("GET", requestUrl, null);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                // Splitting on '\n' alone leaves a trailing '\r' on each line when the file uses
                // CRLF endings.
                string[] lines = rs.Data.Split('\n');
                // section -1 means no section is active, so lines before the first marker are
                // skipped.
                int section = -1;

                // Both lists are cleared only after a successful download, so a failed request
                // keeps the previous themes and rewards.
                QEN.ThemeList.Clear();
                QEN.ThemeRewardList.Clear();
                foreach (string line in lines)
                {
                    if (String.IsNullOrEmpty(line))
                    {
                        continue;
                    }

                    // The tests run from most to least specific. "card_list" is a substring of
                    // "theme_card_list", so theme_card_list must be tested first; otherwise theme
                    // lines would be sent to ResolveCardInfo. Any data line containing one of
                    // these names is taken as a marker.
                    if (line.Contains("theme_compose_list"))
                    {
                        section = 0;
                    }
                    else if (line.Contains("theme_card_list"))
                    {
                        section = 1;
                    }
                    else if (line.Contains("gift_list"))
                    {
                        section = 2;
                    }
                    else if (line.Contains("card_list"))
                    {
                        section = 3;
                    }
                    else if (line.Contains("//"))
                    {
                        section = -1;
                    }
                    else
                    {
                        switch (section)
                        {
                            case 0:
                                // The return values of these resolvers are not used here. Each
                                // call is made only for what the resolver does with the line.
                                ActionUtil.ResolveCardComposeInfo(line);
                                break;
                            case 1:
                                ActionUtil.ResolveThemeInfo(line);
                                break;
                            case 2:
                                ActionUtil.ResolveThemeRewardInfo(line);
                                break;
                            case 3:
                                ActionUtil.ResolveCardInfo(line);
                                break;
                        }
                    }
                }
                r.AddProperty("code", 0);
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
            }
            return r;
        }

        /// <summary>
        /// 获取好友列表。
        /// </summary>
        public static ActionResult GetFriendList()
        {
            // This overload takes the id from QEN.CurrentAccount, so an account must be set. It
            // refills CurrentAccount.FriendList in place instead of returning Data.
            ActionResult r = new ActionResult();
            string accId = QEN.CurrentAccount.Id;
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_user_list?g_tk={0}", PasswordUtil.GetGtk());
            string dataContent = String.Format("uin={0}&type=1", accId);
            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);
            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHome");
                foreach (XmlAttribute attr in root.Attributes)
                {
                    r.AddProperty(attr.Name, attr.Value);
                }
                if (r.Code == 0)
                {
                    var users = QEN.CurrentAccount.FriendList;
                    // The friend list is cleared only when the server reports code 0, so a failed
                    // call leaves the previous friends in place.
                    users.Clear();
                    var nodes = XmlUtil.GetXmlElementList(root, "user");
                    foreach (XmlElement node in nodes)
                    {
                        var friend = ActionUtil.ResolveFriendInfo(node);
                        // An entry whose id string equals the player's own id is skipped, so the
                        // list holds only other players.
                        if (friend.Id != accId)
                        {
                            users.Add(friend);
                        }
                    }
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取好友列表发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        /// <summary>
        /// 获取完成主题列表（炼卡状态）。
        /// </summary>
        public static ActionResult GetCompletedThemeList()
        {
            ActionResult r = new ActionResult();
            // Same in-place refresh as the friend list, applied to the current account's
            // CompletedThemeList.
            AccountInfo account = QEN.CurrentAccount;
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_mini_get?g_tk={0}", PasswordUtil.GetGtk());
            string dataContent = String.Format("uin={0}", account.Id);
            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);
            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHome");
                foreach (XmlAttribute attr in root.Attributes)
                {
                    r.AddProperty(attr.Name, attr.Value);
                }
                if (r.Code == 0)
                {
                    // The list is cleared only on code 0. Each Node is then resolved and appended
                    // in reply order.
                    var list = account.CompletedThemeList;
                    list.Clear();
                    var nodes = XmlUtil.GetXmlElementList(root, "Node");
                    foreach (XmlElement node in nodes)
                    {
                        var theme = ActionUtil.ResolveCompletedThemeInfo(node);
                        list.Add(theme);
                    }
                    QEN.AddOperationRecord(TAG, OperationLevelType.Success, "获取完成套卡信息成功。");
                }
                else
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取完成套卡信息失败，[{0}]{1}。", r.Code, r.Message);
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取完成套卡信息发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        /// <summary>
        /// 获取任务列表。
        /// </summary>
        public static ActionResult GetMissionList()
        {
            ActionResult r = new ActionResult();
            string requestUrl = "http://appimg2.qq.com/card/mk/mission.js";
            // This is the only request here that passes an explicit encoding. The script body is
            // decoded as GB2312 before ActionUtil.ResolveMissionInfo reads it.
            HttpRequestResult rs = HttpUtil.SendRequest("GET", requestUrl, Encoding.GetEncoding("GB2312"), null);
            if (rs.StatusCode == HttpStatusCode.OK)
            {
                ActionUtil.ResolveMissionInfo(rs.Data);
                r.AddProperty("code", 0);
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
            }
            return r;
        }

        /// <summary>
        /// 获取日常任务列表。
        /// </summary>
        public static ActionResult GetDailyMissionList()
        {
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_mission_daily_info?g_tk={0}", PasswordUtil.GetGtk());
            // The account comes from QEN.CurrentAccount, which must be set before this call.
            string dataContent = String.Format("uin={0}", QEN.CurrentAccount.Id);
            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHOME");

                if (root != null)
                {
                    foreach (XmlAttribute attr in root.Attributes)
                    {
                        r.AddProperty(attr.Name, attr.Value);
                    }

                    if (r.Code == 0)
                    {
                        // The root goes to ActionUtil.ResolveDailyMissionInfo. Data is not set, so
                        // callers read the outcome only through code and message.
                        ActionUtil.ResolveDailyMissionInfo(root);
                        QEN.AddOperationRecord(TAG, OperationLevelType.Normal, "获取主页信息成功。");
                    }
                    else
                    {
                        QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取日常任务列表失败，[{0}]{1}。", r.Code, r.Message);
                    }
                }
                else
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取日常任务列表失败，无法取得有效数据。");
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取日常任务列表发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        /// <summary>
        /// 提交日常任务。
        /// </summary>
        public static ActionResult CommitDailyMission(AccountInfo account, DailyMissionInfo mission)
        {
            // The account is passed in, not read from QEN, and ResolveCommitDailyMissionResult
            // receives that same object, so it works on the caller's instance.
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_mission_daily_get?g_tk={0}", PasswordUtil.GetGtk());
            // mission.Id is sent as mid. For example, account 1 and mission 7 post uin=1&mid=7.
            string dataContent = String.Format("uin={0}&mid={1}", account.Id, mission.Id);
            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHome");

                foreach (XmlAttribute attr in root.Attributes)
                {
                    r.AddProperty(attr.Name, attr.Value);
                }

                if (r.Code == 0)
                {
                    ActionUtil.ResolveCommitDailyMissionResult(account, root);
                    QEN.AddOperationRecord(TAG, OperationLevelType.Success, "提交日常任务成功。");
                }
                else
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "提交日常任务失败，[{0}]{1}。", r.Code, r.Message);
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "提交日常任务发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        #endregion

        #region 商店交换

        /// <summary>
        /// 获取商店卡牌列表。
        /// </summary>
        public static ActionResult GetMarketCardList()
        {
            ActionResult r = new ActionResult();
            // A GET with type=0 fixed in the query and no g_tk. The whole body goes to
            // ActionUtil.ResolveMarketCardList, and code 0 means only that the HTTP status was OK.
            string requestUrl = "http://card.show.qq.com/cgi-bin/card_market_npc_exchange_read?type=0";
            HttpRequestResult rs = HttpUtil.SendRequest("GET", requestUrl, null);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                ActionUtil.ResolveMarketCardList(rs.Data);
                r.AddProperty("code", 0);
                QEN.AddOperationRecord(TAG, OperationLevelType.Normal, "获取商店卡片列表成功。");
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "获取商店卡片列表发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        /// <summary>
        /// 卡友交换。
        /// </summary>
        public static ActionResult ExchangeCardFromFriend(string myId, string friendId, StorageCardInfo sourceCard, StorageCardInfo targetCard)
        {
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_user_exchangecard?g_tk={0}", PasswordUtil.GetGtk());
            // Each card is encoded as Id_SlotIndex_Location. Source 101 in slot 3 at location 0
            // and target 202 in slot 5 at location 1 give src=101_3_0&dst=202_5_1. isFriend and
            // cmd are fixed values.
            string dataContent = String.Format("uin={0}&frnd={1}&src={2}_{3}_{4}&dst={5}_{6}_{7}&isFriend=1&cmd=1",
                                                        myId, friendId, sourceCard.Id, sourceCard.SlotIndex, sourceCard.Location,
                                                        targetCard.Id, targetCard.SlotIndex, targetCard.Location);
            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);
            
            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHOME");

                if (root != null)
                {
                    foreach (XmlAttribute attr in root.Attributes)
                    {
                        r.AddProperty(attr.Name, attr.Value);
                    }

                    if (r.Code == 0)
                    {
                        // Card names are used only in the log. r carries just the root attributes,
                        // and Data is left unset.
                        QEN.AddOperationRecord(TAG, OperationLevelType.Success, "卡友交换卡片成功，【{0}】>【{1}】。", sourceCard.Name, targetCard.Name);
                    }
                    else
                    {
                        QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "卡友交换卡片失败，[{0}]{1}。", r.Code, r.Message);
                    }
                }
                else
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "卡友交换卡片失败，无法取得有效数据。", r.Code);
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "卡友交换卡片发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        /// <summary>
        /// 从商店交换卡片。
        /// </summary>
        public static ActionResult ExchangeCardFromMarket(CardInfo targetCard, params StorageCardInfo[] sourceCards)
        {
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_market_npc_exchange?g_tk={0}", PasswordUtil.GetGtk());
            // srcinfo starts empty and the loop below appends to it. If no source cards are
            // passed, srcinfo= is sent with no value. No uin is posted.
            string dataContent = String.Format("desttheme={0}&destcard={1}&srcinfo=", targetCard.ThemeId, targetCard.Id);

            // Cards are joined with '|' and no trailing separator. For example, cards (11, slot 2,
            // location 0) and (12, slot 4, location 1) give srcinfo=11_2_0|12_4_1.
            for (int i = 0; i < sourceCards.Length; i++)
            {
                StorageCardInfo card = sourceCards[i];
                dataContent += String.Format("{0}_{1}_{2}", card.Id, card.SlotIndex, card.Location);
                if (i < sourceCards.Length - 1)
                {
                    dataContent += "|";
                }
            }

            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHOME");
                foreach (XmlAttribute attr in root.Attributes)
                {
                    r.AddProperty(attr.Name, attr.Value);
                }
                if (r.Code == 0)
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Success, "商店交换卡片 【{0}】 ×{1} 成功。", targetCard.Name, sourceCards.Length);
                }
                else
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "商店交换卡片失败，[{0}]{1}。", r.Code, r.Message);
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "商店交换卡片发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        #endregion

        #region 其他操作

        /// <summary>
        /// 移动卡片至指定地点。
        /// </summary>
        /// <param name="exchangeType">0：保险柜，1：换卡箱。</param>
        public static ActionResult ExchangeCardFromStorage(string accId, int exchangeType, StorageCardInfo card, int targetIndex)
        {
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_user_storage_exchange?g_tk={0}", PasswordUtil.GetGtk());
            // Only slot numbers are sent: src is the card's current SlotIndex and dest is
            // targetIndex. The card's Id and Location are not posted, so SlotIndex must describe
            // where the card is now.
            string dataContent = String.Format("uin={0}&type={1}&src={2}&dest={3}", accId, exchangeType, card.SlotIndex, targetIndex);

            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHOME");
                foreach (XmlAttribute attr in root.Attributes)
                {
                    r.AddProperty(attr.Name, attr.Value);
                }
                if (r.Code == 0)
                {
                    // exchangeType 0 is logged as the safe box, and any other value as the
                    // exchange box.
                    QEN.AddOperationRecord(TAG, OperationLevelType.Success, "移动卡片 【{0}】 至{1}成功。", card.Name, exchangeType == EXCHANGE_TYPE.DEPOSIT ? "保险箱" : "换卡箱");
                }
                else
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "移动卡片失败，[{0}]{1}。", r.Code, r.Message);
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "移动卡片发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        /// <summary>
        /// 出售卡片。
        /// </summary>
        public static ActionResult SellCard(string accId, StorageCardInfo card)
        {
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_market_npc_sell?g_tk={0}", PasswordUtil.GetGtk());
            // The card's Type is posted as type, alongside its id and slot number.
            string dataContent = String.Format("uin={0}&cardid={1}&slot_no={2}&type={3}", accId, card.Id, card.SlotIndex, card.Type);

            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHOME");
                foreach (XmlAttribute attr in root.Attributes)
                {
                    r.AddProperty(attr.Name, attr.Value);
                }
                if (r.Code == 0)
                {
                    // On success the same root is read into QEN.CurrentAccount, so the account's
                    // fields reflect the reply to the sale.
                    ActionUtil.ResolveAccountInfo(root, QEN.CurrentAccount);
                    QEN.AddOperationRecord(TAG, OperationLevelType.Success, "出售卡片 【{0}】 成功。", card.Name);
                }
                else
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "出售卡片失败，[{0}]{1}。", r.Code, r.Message);
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "出售卡片发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        /// <summary>
        /// 抽卡。
        /// </summary>
        public static ActionResult DrawCard(int slotIndex)
        {
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_user_random_get?g_tk={0}", PasswordUtil.GetGtk());
            // slotIndex -1 switches to a request with type=2 and no iSlotNo. Any other value, for
            // example 4, posts iSlotNo=4. No uin is posted.
            string dataContent = (slotIndex == -1) ? String.Format("type={0}", 2) : String.Format("iSlotNo={0}", slotIndex);

            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHome");
                foreach (XmlAttribute attr in root.Attributes)
                {
                    r.AddProperty(attr.Name, attr.Value);
                }
                if (r.Code == 0)
                {
                    // The account is refreshed from the root before any card elements are read.
                    ActionUtil.ResolveAccountInfo(root, QEN.CurrentAccount);
                    // The code accepts any number of card elements. Each one is resolved, logged
                    // and returned, in order, in a List<StorageCardInfo> as Data.
                    List<XmlElement> cards = XmlUtil.GetXmlElementList(root, "card");
                    List<StorageCardInfo> list = new List<StorageCardInfo>();
                    foreach (XmlElement card in cards)
                    {
                        StorageCardInfo drawnCard = ActionUtil.ResolveStorageCardInfo(card);
                        list.Add(drawnCard);
                        QEN.AddOperationRecord(TAG, OperationLevelType.Success, String.Format("抽取卡片 【{0}】 成功。", drawnCard.Name));
                    }
                    r.Data = list;
                }
                else
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, String.Format("抽取卡片失败，[{0}]{1}。", r.Code, r.Message));
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "抽取卡片发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        /// <summary>
        /// 购买卡片。
        /// </summary>
        public static ActionResult BuyCard(CardInfo targetCard)
        {
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_market_npc_buy?g_tk={0}", PasswordUtil.GetGtk());
            // The card and its theme are identified by CardInfo ids. For example, card 12 of theme
            // 30 posts card_id=12&theme_id=30.
            string dataContent = String.Format("card_id={0}&theme_id={1}", targetCard.Id, targetCard.ThemeId);

            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHOME");

                if (root != null)
                {
                    foreach (XmlAttribute attr in root.Attributes)
                    {
                        r.AddProperty(attr.Name, attr.Value);
                    }

                    if (r.Code == 0)
                    {
                        // The account is updated from the reply first. Then the single card
                        // element becomes Data.
                        ActionUtil.ResolveAccountInfo(root, QEN.CurrentAccount);
                        XmlElement xmlCard = XmlUtil.GetXmlElement(root, "card");
                        StorageCardInfo card = ActionUtil.ResolveStorageCardInfo(xmlCard);
                        // Location is set to 0 on the returned card whatever the reply contained,
                        // so callers always see the bought card at location 0.
                        card.Location = LOCATION.CHANGE_BOX;
                        r.Data = card;
                        QEN.AddOperationRecord(TAG, OperationLevelType.Success, "购买卡片 【{0}】 成功。", card.Name);
                    }
                    else
                    {
                        QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "购买卡片失败，[{0}]{1}。", r.Code, r.Message);
                    }
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "购买卡片发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        #endregion

        #region 炼卡炉

        /// <summary>
        /// 获取炼卡获得卡片。
        /// </summary>
        public static ActionResult GetRefinedCard(string accId, int stoveType, StoveCardInfo card)
        {
            ActionResult r = new ActionResult();
            int gtk = PasswordUtil.GetGtk();
            string requestUrl;
            string dataContent;
            // stoveType 1 uses the refined-card endpoint with the player's own id. Any other value
            // uses the second endpoint and adds card.FriendId as opuin. In both cases slotid is
            // the stove card's SlotIndex.
            if (stoveType == STOVE_TYPE.MINE)
            {
                requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_stove_refinedcard_get?g_tk={0}", gtk);
                dataContent = String.Format("uin={0}&slotid={1}&slottype=1&ver=1", accId, card.SlotIndex);
            }
            else
            {
                requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_stove_stealcard_get?g_tk={0}", gtk);
                dataContent = String.Format("uin={0}&opuin={1}&slotid={2}&slottype=1&ver=1", accId, card.FriendId, card.SlotIndex);
            }

            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);
            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHOME");
                foreach (XmlAttribute attr in root.Attributes)
                {
                    r.AddProperty(attr.Name, attr.Value);
                }

                if (r.Code == 0)
                {
                    // On code 0 Data is always a list. It is empty when the reply has neither a
                    // card nor a bj_card element.
                    List<StorageCardInfo> list = new List<StorageCardInfo>();
                    XmlElement xmlCard = XmlUtil.GetXmlElement(root, "card");
                    if (xmlCard != null)
                    {
                        StorageCardInfo refinedCard = ActionUtil.ResolveStorageCardInfo(xmlCard);
                        list.Add(refinedCard);
                        QEN.AddOperationRecord(TAG, OperationLevelType.Success, "取出炼制完成卡片 【{0}】 成功。", card.Name);
                    }
                    XmlElement xmlRuneCard = XmlUtil.GetXmlElement(root, "bj_card");
                    if (xmlRuneCard != null)
                    {
                        StorageCardInfo runeCard = ActionUtil.ResolveStorageCardInfo(xmlRuneCard);
                        // The bj_card element is kept only when its Id is above zero, so an
                        // element carrying Id 0 adds nothing to the list.
                        if (runeCard.Id > 0)
                        {
                            list.Add(runeCard);
                            QEN.AddOperationRecord(TAG, OperationLevelType.Success, "额外获得卡片 【{0}】。", runeCard.Name);
                        }
                    }
                    r.Data = list;
                }
                else
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "取出炼制完成卡片失败，[{0}]{1}。", r.Code, r.Message);
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "取出炼制完成卡片发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        /// <summary>
        /// 炼卡。
        /// </summary>
        public static ActionResult RefineCard(string accId, int stoveType, CardInfo targetCard, params StorageCardInfo[] materialCards)
        {
            ActionResult r = new ActionResult();
            string requestUrl;
            int gtk = PasswordUtil.GetGtk();
            // Same stoveType switch as GetRefinedCard: 1 picks the refine endpoint and any other
            // value the second one. Here accId is sent only as opuin, never as uin.
            if (stoveType == STOVE_TYPE.MINE)
            {
                requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_stove_refine?g_tk={0}", gtk);
            }
            else
            {
                requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_stove_steal?g_tk={0}", gtk);
            }

            // With no material cards nothing is sent, and r is returned with no code property at
            // all.
            if (materialCards.Length > 0)
            {
                string dataContent = String.Format("themeid={0}&targetid={1}&opuin={2}&targettype=1&bflash=0&ver=1",
                                                            targetCard.ThemeId, targetCard.Id, accId);
                int index = 1;
                foreach (StorageCardInfo card in materialCards)
                {
                    // Materials are numbered from 1, and Location is sent as slottype. Two cards
                    // in slots 5 and 9 at locations 0 and 1 append
                    // &slot1=5&slottype1=0&slot2=9&slottype2=1.
                    dataContent += String.Format("&slot{0}={1}", index, card.SlotIndex);
                    dataContent += String.Format("&slottype{0}={1}", index, card.Location);
                    index++;
                }

                HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);

                if (rs.StatusCode == HttpStatusCode.OK)
                {
                    XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHOME");
                    foreach (XmlAttribute attr in root.Attributes)
                    {
                        r.AddProperty(attr.Name, attr.Value);
                    }

                    if (r.Code == 0)
                    {
                        XmlElement xmlCard = XmlUtil.GetXmlElement(root, "card");
                        if (xmlCard != null)
                        {
                            // The stove entry becomes Data as a StoveCardInfo. If the reply has no
                            // card element, Data stays unset but the call still counts as success.
                            StoveCardInfo card = ActionUtil.ResolveStoveCardInfo(xmlCard);
                            r.Data = card;
                        }
                        QEN.AddOperationRecord(TAG, OperationLevelType.Success, "放入卡片 【{0}】 至炼卡炉成功。", targetCard.Name);
                    }
                    else
                    {
                        QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "放入卡片至炼卡炉失败，[{0}]{1}。", r.Code, r.Message);
                    }
                }
                else
                {
                    r.AddProperty("code", rs.StatusCode);
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "放入卡片至炼卡炉发生服务器通讯错误，{0}。", r.Code);
                }
            }
            return r;
        }

        #endregion

        #region 套卡页面

        /// <summary>
        /// 领取分享礼物。
        /// </summary>
        public static ActionResult GetSharedGift(string accId, SharedGiftInfo gift)
        {
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_user_share_get?g_tk={0}", PasswordUtil.GetGtk());
            // The gift is identified by the friend id and the timestamp read earlier by
            // GetSharedGiftList. For example, friend 2 with timestamp 100 posts
            // frienduin=2&timestamp=100.
            string dataContent = String.Format("uin={0}&frienduin={1}&timestamp={2}", accId, gift.FriendId, gift.Timestamp);

            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHome");
                foreach (XmlAttribute attr in root.Attributes)
                {
                    r.AddProperty(attr.Name, attr.Value);
                }
                if (r.Code == 0)
                {
                    // gift.Money appears only in this log line. No account field is changed in
                    // this method.
                    QEN.AddOperationRecord(TAG, OperationLevelType.Success, "接收分享礼物成功，金币增加 {0}。", gift.Money);
                }
                else
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "接收分享礼物失败，[{0}]{1}。", r.Code, r.Message);
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "接收分享礼物发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        /// <summary>
        /// 提交套卡。
        /// </summary>
        public static ActionResult AddCollection(ThemeSettingInfo theme)
        {
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_collection_add?g_tk={0}", PasswordUtil.GetGtk());
            // {1} appears twice, so ThemeType fills both themetype and cardtype. Theme 30 of type
            // 1 with reward 5 gives theme=30&themetype=1&cardtype=1&giftid=5.
            string dataContent = String.Format("theme={0}&themetype={1}&cardtype={1}&giftid={2}", theme.ThemeId, theme.ThemeType, theme.RewardId);

            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                XmlElement root = XmlUtil.GetXmlElement(rs.Data, "QQHOME");
                if (root != null)
                {
                    foreach (XmlAttribute attr in root.Attributes)
                    {
                        r.AddProperty(attr.Name, attr.Value);
                    }
                    if (r.Code == 0)
                    {
                        // The reward card is resolved from the root and named in the log line.
                        // r.Data is not set.
                        CardInfo card = ActionUtil.ResolveAddCollectionResult(root);
                        QEN.AddOperationRecord(TAG, OperationLevelType.Success, "提交套卡 【{0}】 成功，获取奖励卡片【{1}】。", theme.ThemeName, card.Name);
                    }
                    else
                    {
                        QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "提交套卡失败，[{0}]{1}。", r.Code, r.Message);
                    }
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "提交套卡发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }
        #endregion

        #region 珍藏阁
        /// <summary>
        /// 珍藏阁操作。
        /// </summary>
        /// <param name="actionId">操作 ID。1：读取珍藏阁；2：珍品炼制；5：珍品收获。</param>
        ///  <param name="options">可选参数。</param>
        public static ActionResult ExecutePavilionAction(int actionId, string accId, params int[] options)
        {
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_user_zcg?g_tk={0}", PasswordUtil.GetGtk());
            string dataContent = String.Empty;
            string actionName = String.Empty;

            // actionId chooses the body: 1 reads with opuin set to accId, 2 needs three options in
            // the order puzi_id, card_id, slot_id, and 5 needs one option, puzi_id. Other ids send
            // an empty body and log an empty action name. Passing too few options throws
            // IndexOutOfRangeException before any request.
            switch (actionId)
            {
                case PAVILION_ACTION_ID.RETRIEVAL:
                    dataContent = String.Format("act={0}&opuin={1}", actionId, accId);
                    actionName = "珍藏阁读取";
                    break;
                case PAVILION_ACTION_ID.REFINE:
                    // For example, actionId 2 with options 3, 101, 7 posts
                    // act=2&puzi_id=3&card_id=101&slot_id=7.
                    dataContent = String.Format("act={0}&puzi_id={1}&card_id={2}&slot_id={3}", actionId, options[0], options[1], options[2]);
                    actionName = "珍藏阁炼制";
                    break;
                case PAVILION_ACTION_ID.REAP:
                    dataContent = String.Format("act={0}&puzi_id={1}", actionId, options[0]);
                    actionName = "珍藏阁收获";
                    break;
            }

            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);
            if (rs.StatusCode == HttpStatusCode.OK)
            {
                // This endpoint replies with JSON. code comes from the code field and message from
                // the desc field.
                JObject json = JObject.Parse(rs.Data);
                r.AddProperty("code", json["code"].Value<int>());
                r.AddProperty("message", json.Value<string>("desc"));
                if (r.Code == 0)
                {
                    if (actionId == PAVILION_ACTION_ID.REFINE)
                    {
                        // For action 2 the card and slot ids that were sent are added to the
                        // parsed JSON, so ResolvePavilionActionResult sees them next to the
                        // server's fields. JObject.Add throws if the reply already has a property
                        // of that name.
                        json.Add("card_id", options[1]);
                        json.Add("slot_id", options[2]);
                    }
                    ActionUtil.ResolvePavilionActionResult(actionId, json);
                    QEN.AddOperationRecord(TAG, OperationLevelType.Success, "{0}成功。", actionName);
                }
                else
                {
                    // The format arguments are ordered code, message, name, so actionName is
                    // passed last although it is printed first.
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "执行{2}失败，[{0}]{1}。", r.Code, r.Message, actionName);
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "执行{1}发生服务器通讯错误，{0}。", r.Code, actionName);
            }
            return r;
        }

        /// <summary>
        /// 翻牌。
        /// </summary>
        public static ActionResult FlopCard(int flopTypeId)
        {
            ActionResult r = new ActionResult();
            string requestUrl = String.Format("http://card.show.qq.com/cgi-bin/card_pai_open?g_tk={0}", PasswordUtil.GetGtk());
            // Only the flop type is posted. For example, type 1 posts type=1.
            string dataContent = String.Format("type={0}", flopTypeId);
            HttpRequestResult rs = HttpUtil.SendRequest("POST", requestUrl, dataContent);

            if (rs.StatusCode == HttpStatusCode.OK)
            {
                JObject json = JObject.Parse(rs.Data);
                r.AddProperty("code", json["code"].Value<int>());
                r.AddProperty("message", json.Value<string>("desc"));
                if (r.Code == 0)
                {
                    var account = QEN.CurrentAccount;
                    // FlopNum is derived as 20 minus day_get_fp. For example, day_get_fp 3 leaves
                    // FlopNum 17.
                    account.FlopNum = 20 - json.Value<int>("day_get_fp");
                    // 获取物品内容。
                    string pack = json.Value<string>("pack_str");
                    // pack_str is split on '_' into integers. Field 0 is the reward type and field
                    // 2 the amount, and field 1 is never read. A string with fewer than three
                    // fields throws here.
                    int[] props = StringUtil.SplitToIntArray(pack, '_');
                    int type = props[0];
                    string typeName = String.Empty;
                    int value = props[2];
                    // Types 44, 46 and 47 add the amount to Money, ColorStone and GoldDust. For
                    // example, "44_1_500" adds 500 to Money. Type 8 changes no account field and
                    // only relabels the amount for the log, turning 1 into 200. Type 45 and any
                    // unlisted type log the raw amount with an empty name.
                    switch (type)
                    {
                        case 8:
                            typeName = "面值卡";
                            switch (value)
                            {
                                case 1:
                                    value = 200;
                                    break;
                            }
                            break;
                        case 44:
                            typeName = "金币";
                            account.Money += value;
                            break;
                        case 46:
                            typeName = "五彩石";
                            account.ColorStone += value;
                            break;
                        case 47:
                            typeName = "金粉";
                            account.GoldDust += value;
                            break;
                        case 45:
                            break;
                    }
                    QEN.AddOperationRecord(TAG, OperationLevelType.Success, "翻牌成功，获取到【{0} {1}】。", value, typeName);
                }
                else
                {
                    QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "翻牌失败，[{0}]{1}。", r.Code, r.Message);
                }
            }
            else
            {
                r.AddProperty("code", rs.StatusCode);
                QEN.AddOperationRecord(TAG, OperationLevelType.Failure, "翻牌发生服务器通讯错误，{0}。", r.Code);
            }
            return r;
        }

        #endregion 珍藏阁
    }
}
