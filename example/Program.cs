// The library's start, as the window would run it: logs in to the game's servers through the
// proxy given (the stand-in stubs/CardGameServer), loads the catalogue, the friends and the play
// plan, and prints what each call gave back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Innovation.FWK.Common.Util;
using Innovation.QH.Client.Actions;
using Innovation.QH.Client.Util;
using Innovation.QH.Common.Biz;
using Innovation.QH.Common.CoreType;

if (args.Length < 3)
{
    Console.Error.WriteLine("usage: Example PROXY_ADDRESS:PORT ACCOUNT PASSWORD");
    return 2;
}
WebRequest.DefaultWebProxy = new WebProxy("http://" + args[0]);
Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
ConfigUtil.PrepareConfigFiles();
QEN.CurrentAccount = new AccountInfo { Id = args[1] };

// McaAction.GetVericode names WPF's BitmapImage, which .NET 10 cannot load, so the verify code comes
// from the stand-in's check reply, read as GetVericode's first branch reads it.
string[] check = ActionUtil.ResolveResponseString(HttpUtil.SendRequest("GET", $"http://{args[0]}/check?uin={args[1]}").Data);
ActionResult login = McaAction.Login(args[1], args[2], check[1]);
Console.WriteLine("== Login: code {0}, message {1}", login.Code, login.Message);
if (login.Code != 0)
{
    return 1;
}
Console.WriteLine("   nickname {0}", ((Dictionary<string, object>)login.Data)["NickName"]);

Console.WriteLine("== GetRuneList: code {0}", McaAction.GetRuneList().Code);
QEN.RuneList.ForEach(rune => Console.WriteLine("   rune {0} {1}, price {2}", rune.RuneId, rune.RuneName, rune.Price));
Console.WriteLine("== GetThemeList: code {0}", McaAction.GetThemeList().Code);
QEN.ThemeList.ForEach(theme => Console.WriteLine("   theme {0} {1} ({2}), {3} stars: {4}", theme.Id, theme.Name, theme.SpellCode, theme.Stars, string.Join(", ", theme.CardList.Select(card => card.Name))));
McaAction.GetMissionList();
Console.WriteLine("== GetMissionList");
QEN.MissionList.ForEach(mission => Console.WriteLine("   mission {0} {1}: {2}", mission.Id, mission.Name, mission.Description));
Console.WriteLine("== GetFriendList: code {0}", McaAction.GetFriendList().Code);
foreach (FriendInfo friend in QEN.CurrentAccount.FriendList)
{
    Console.WriteLine("   friend {0} {1}", friend.Id, friend.NickName);
}
ConfigUtil.LoadStoryBoardSetting();
StoryBoardSettingInfo plan = QEN.CurrentAccount.StoryBoardSetting;
Console.WriteLine("== LoadStoryBoardSetting from {0}: {1} themes, {2} friends, {3} target cards, MaxPrice {4}",
    QEN.UserConfigPath, plan.ThemeSettingList.Count, plan.FriendSettingList.Count, plan.TargetCardList.Count, plan.MaxPrice);
return 0;
