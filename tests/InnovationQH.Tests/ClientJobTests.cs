/*
 * Runs the client's jobs against the StandIn fixture, shared through an xUnit collection: login,
 * friend lists, the rune, theme and mission catalogue, and the per-account play plan file. The
 * constructor sets QEN.CurrentAccount to the fixture's account before each test, and the jobs fill
 * that global and QEN's lists. Success shows as an ActionResult code of 0, and the tests then read
 * the loaded data from QEN.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Innovation.QH.Client.Actions;
using Innovation.QH.Client.Util;
using Innovation.QH.Common.Biz;
using Innovation.QH.Common.CoreType;
using Innovation.QH.Common.Enums;
using Xunit;

/// <summary>
/// The jobs that run here, through McaAction, ConfigUtil and the model against the stand-in.
/// </summary>
[Collection("stand-in")]
public class ClientJobTests
{
    private readonly StandIn __standIn;

    public ClientJobTests(StandIn standIn)
    {
        __standIn = standIn;
        // A new AccountInfo each time keeps friend lists and plans from one test off the next.
        QEN.CurrentAccount = new AccountInfo { Id = StandIn.Account };
    }

    [Fact]
    public void LogInWithRightAndWrongPassword()
    {
        // A failed login gives a nonzero code, a message and no data.
        ActionResult wrong = __standIn.Login("wrong");
        Assert.NotEqual(0, wrong.Code);
        Assert.False(string.IsNullOrEmpty(wrong.Message));
        Assert.Null(wrong.Data);

        ActionResult right = __standIn.Login(StandIn.Password);
        Assert.Equal(0, right.Code);
        var data = (Dictionary<string, object>)right.Data;
        Assert.Equal(StandIn.Account, data["Id"]);
        Assert.Equal("玩家", data["NickName"]);
        // A successful login leaves a positive value for PasswordUtil.GetGtk.
        Assert.True(PasswordUtil.GetGtk() > 0);
    }

    [Fact]
    public void ListFriends()
    {
        Assert.Equal(0, McaAction.GetFriendList().Code);
        // The friend list is stored on the current account in the server's order.
        Assert.Equal(new[] { "20001", "20002", "20003" }, QEN.CurrentAccount.FriendList.Select(f => f.Id));
        Assert.Equal("小明", QEN.CurrentAccount.FriendList[0].NickName);

        // With an account and theme id, Data holds only the friend ids for that theme; an unknown
        // theme, 99, gives a nonzero code.
        ActionResult theme = McaAction.GetFriendList(StandIn.Account, 5);
        Assert.Equal(new[] { "20001", "20002" }, (List<string>)theme.Data);
        Assert.NotEqual(0, McaAction.GetFriendList(StandIn.Account, 99).Code);
    }

    [Fact]
    public void LoadCatalogue()
    {
        Assert.Equal(0, McaAction.GetRuneList().Code);
        Assert.Equal(new[] { "幸运符", "经验符" }, QEN.RuneList.Select(r => r.RuneName));
        Assert.Equal(0.2, QEN.RuneList[1].Bonus);

        Assert.Equal(0, McaAction.GetThemeList().Code);
        // GetThemeById looks the theme up in the list just loaded.
        ThemeInfo garden = QEN.GetThemeById(5);
        Assert.Equal("神秘花园", garden.Name);
        Assert.Equal("SMHY", garden.SpellCode);
        Assert.Equal(new[] { 3, 7 }, garden.RewardIds);
        Assert.True(garden.IsEnabled);
        Assert.Equal(new[] { "玫瑰", "百合", "郁金香", "花园之心" }, garden.CardList.Select(c => c.Name));
        CardInfo tulip = garden.GetCardById(103);
        // Material ids may repeat: this card needs card 101 twice and 102 once.
        Assert.Equal(new[] { 101, 102, 101 }, tulip.MaterialCardIds);
        Assert.Equal(600, tulip.CostSeconds);
        Assert.Equal(new[] { "金币礼包", "经验礼包" }, QEN.ThemeRewardList.Select(r => r.Name));

        Assert.Equal(0, McaAction.GetMissionList().Code);
        Assert.Equal(new[] { "买卡", "抽卡", "集卡" }, QEN.MissionList.Select(m => m.Name));
        Assert.Equal("完成套卡1套", QEN.MissionList[2].Description);
        Assert.Equal(MissionType.AddCollection, QEN.MissionList[2].Type);
    }

    [Fact]
    public void PlayPlanSettingsFile()
    {
        // Removing the config folder first makes PrepareConfigFiles create the user file from
        // scratch, with an empty root.
        if (Directory.Exists(QEN.ConfigPath)) Directory.Delete(QEN.ConfigPath, true);
        ConfigUtil.PrepareConfigFiles();
        Assert.Contains("<UserConfig />", File.ReadAllText(QEN.UserConfigPath));

        // Two plans: one for another account, which must be ignored, and the current account's
        // with a theme, two friends, a target card and two properties; IsStolen appears as both
        // False and false.
        File.WriteAllText(QEN.UserConfigPath, "<UserConfig>"
            + "<StoryBoardSetting Id=\"20001\"><Theme ThemeId=\"6\" /><Property Name=\"MaxPrice\" Value=\"1\" /></StoryBoardSetting>"
            + "<StoryBoardSetting Id=\"10001\"><Theme ThemeId=\"5\" ThemeName=\"神秘花园\" ThemeType=\"1\" RewardId=\"3\" />"
            + "<Friend Id=\"20001\" IsStolen=\"False\" /><Friend Id=\"20002\" IsStolen=\"false\" />"
            + "<TargetCard Id=\"103\" ThemeId=\"5\" Num=\"2\" /><Property Name=\"MaxPrice\" Value=\"500\" /><Property Name=\"ExchangeFriendNum\" Value=\"3\" />"
            + "</StoryBoardSetting></UserConfig>");
        // Calling PrepareConfigFiles again on an existing file must keep what was written.
        ConfigUtil.PrepareConfigFiles();
        ConfigUtil.LoadStoryBoardSetting();

        StoryBoardSettingInfo plan = QEN.CurrentAccount.StoryBoardSetting;
        Assert.Equal(5, plan.ThemeSettingList.Single().ThemeId);
        Assert.Equal(3, plan.ThemeSettingList[0].RewardId);
        // The target card carries its name, resolved from id 103.
        Assert.Equal("郁金香", plan.TargetCardList.Single().Name);
        Assert.Equal(2, plan.TargetCardList[0].Num);
        Assert.Equal(500, plan.MaxPrice);
        Assert.Equal(3, plan.ExchangeFriendNum);

        // Stealing picks the first friend not yet stolen; marking 20001 moves the choice to 20002
        // and writes IsStolen True back to the file.
        Assert.Equal("20001", QEN.CurrentAccount.GetFriendSettingForStealing().Id);
        QEN.CurrentAccount.SetStealFriendForStealing("20001", true);
        Assert.Equal("20002", QEN.CurrentAccount.GetFriendSettingForStealing().Id);
        Assert.Contains("<Friend Id=\"20001\" IsStolen=\"True\" />", File.ReadAllText(QEN.UserConfigPath));
    }
}
