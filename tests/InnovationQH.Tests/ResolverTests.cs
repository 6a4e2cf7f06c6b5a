/*
 * Feeds ActionUtil's resolvers XML and JSON replies and checks both the objects they return and
 * the state they write onto QEN.CurrentAccount and other QEN lists. xUnit builds a new instance
 * for each test, so the constructor resets the current account before every test. Names, prices
 * and themes come from the catalogue that the fixture loaded at login. Reply timestamps are Unix
 * seconds, and Local converts them the same way, so the expectations hold in any time zone.
 */
using System;
using System.Linq;
using Innovation.QH.Client.Util;
using Innovation.QH.Common.Biz;
using Innovation.QH.Common.CoreType;
using Innovation.QH.Common.Enums;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>
/// The jobs whose McaAction call logs to the WPF window: their reply parsing, fed replies shaped
/// like the stand-in's.
/// </summary>
[Collection("stand-in")]
public class ResolverTests
{
    /// <summary>
    /// For example, the seconds 1300000000 become that instant in the machine's local time, which
    /// is what the resolvers are expected to produce.
    /// </summary>
    private static DateTime Local(long seconds)
    {
        return DateTimeOffset.FromUnixTimeSeconds(seconds).LocalDateTime;
    }

    public ResolverTests()
    {
        // The friend 20001 with nickname 小明 lets the resolvers fill friend names from the current
        // account's FriendList.
        QEN.CurrentAccount = new AccountInfo { Id = StandIn.Account };
        QEN.CurrentAccount.FriendList.Add(new FriendInfo { Id = "20001", NickName = "小明" });
    }

    [Fact]
    public void ResponseString()
    {
        // Quoted arguments are returned in order, and an empty '' argument becomes an empty string
        // rather than being dropped.
        Assert.Equal(new[] { "0", "0", "", "0", "login ok", "玩家" }, ActionUtil.ResolveResponseString("ptuiCB('0','0','','0','login ok','玩家')"));
    }

    [Fact]
    public void OwnAndFriendMainPage()
    {
        const string page = "<QQHOME code=\"0\" message=\"ok\">"
            + "<user nick=\"玩家\" sex=\"1\" money=\"1000\" regti=\"1300000000\" lv=\"5\" redvip=\"1\" elfname=\"小精灵\" exp=\"500\" randchance=\"3\" />"
            + "<new_data gold_fen=\"30\" color_stone=\"3\" day_get_fp=\"5\" is_new=\"x\" />"
            + "<zcg jlz=\"100\" cmj=\"2\" hmj=\"1\" zmj=\"0\" />"
            + "<elf hungertime=\"1300003600\" lv=\"2\" hunger=\"0\" />"
            + "<changebox cur=\"10\" max=\"20\" exch=\"5,0,6,\" vipnum=\"0\"><card slot=\"0\" status=\"0\" unlock=\"1\" id=\"101\" type=\"1\" /><card slot=\"1\" id=\"0\" /></changebox>"
            + "<storebox cur=\"20\" max=\"40\" nor=\"1\"><card slot=\"2\" status=\"0\" id=\"202\" type=\"1\" /></storebox>"
            + "<info><runeback id=\"2\" expire=\"0\" /></info>"
            + "<stovebox><slot slot=\"0\" stove=\"1\" slottype=\"normal\" locktime=\"600\" btime=\"1300000000\" id=\"103\" type=\"1\" opuin2=\"20001\" />"
            + "<slot slot=\"1\" stove=\"1\" slottype=\"steal\" opuin=\"0\" id=\"0\" /></stovebox></QQHOME>";
        AccountInfo account = QEN.CurrentAccount;
        // The Mine page is written onto QEN.CurrentAccount itself, which Assert.Same confirms,
        // rather than onto a new object.
        UserInfo own = ActionUtil.ResolveMainPage(StandIn.Xml(page), MainPageType.Mine);
        Assert.Same(account, own);
        // sex "1" maps to "帅哥", and randchance fills RandomNum.
        Assert.Equal(("玩家", "帅哥", 1000, 5, true, 3), (own.NickName, own.Gender, own.Money, own.Level, own.IsRedVip, own.RandomNum));
        Assert.Equal(Local(1300000000), own.RegistryTime);
        // FlopNum is not a copy of day_get_fp: the value 5 in the reply is expected to yield 15.
        Assert.Equal((30, 3, 15, "小精灵"), (own.GoldDust, own.ColorStone, own.FlopNum, own.Elf.NickName));
        Assert.Equal((100, 2, 1), (own.Pavilion.Exp, own.Pavilion.OrangeCrystal, own.Pavilion.BloodCrystal));
        Assert.Equal((Local(1300003600), 2, false), (own.Elf.HungerTime, own.Elf.Level, own.Elf.IsHunger));
        // exch "5,0,6," yields only 5 and 6; the 0 and the empty entry after the trailing comma
        // are skipped.
        Assert.Equal(new[] { 5, 6 }, own.ExpectThemeIdList);
        StorageCardInfo changed = own.ChangeBox.CardList.Single();
        // The card with id 0 is skipped, so one card remains. unlock="1" leaves it unlocked, and
        // Location is 0 for the change box and 1 for the store box.
        Assert.Equal((101, "玫瑰", false, 0, 10), (changed.Id, changed.Name, changed.IsLocked, changed.Location, own.ChangeBox.CurrentNum));
        StorageCardInfo stored = own.CofferBox.CardList.Single();
        Assert.Equal((202, 2, 1, 1), (stored.Id, stored.SlotIndex, stored.Location, own.CofferBox.NormalNum));
        // Rune id 2 is looked up in the rune list loaded by the fixture, and expire="0" means the
        // rune has not expired.
        Assert.Equal(("经验符", 200, false), (own.Rune.RuneName, own.Rune.Price, own.Rune.IsExpired));
        Assert.Equal(2, own.StoveList.Count);
        StoveCardInfo refining = own.StoveList[0].Card;
        // EndTime is btime plus locktime: 1300000000 + 600 = 1300000600. opuin2 20001 is matched
        // against the friend list to get 小明.
        Assert.Equal(("郁金香", "20001", "小明", Local(1300000600)), (refining.Name, refining.FriendId, refining.FriendName, refining.EndTime));
        // A stove slot whose id is 0 gets no Card, and this steal slot has Type -1.
        Assert.Equal((-1, (StoveCardInfo)null), (own.StoveList[1].Type, own.StoveList[1].Card));
        // This page has opuin2 20001 and expects IsNeedAddition true. The friend page below, with
        // opuin2 0, expects false.
        Assert.Equal(("20001", true), (own.FriendId, own.IsNeedAddition));

        // The Others page builds a separate UserInfo, and the current account keeps its nickname
        // 玩家.
        UserInfo friend = ActionUtil.ResolveMainPage(StandIn.Xml("<QQHOME code=\"0\"><user nick=\"小明\" sex=\"0\" /><stovebox><slot slot=\"0\" opuin2=\"0\" /></stovebox></QQHOME>"), MainPageType.Others);
        Assert.NotSame(account, friend);
        Assert.Equal(("小明", "美女", false), (friend.NickName, friend.Gender, friend.IsNeedAddition));
        Assert.Equal("玩家", account.NickName);
    }

    [Fact]
    public void MainPageAdditionStoves()
    {
        // The second argument becomes each card's FriendId and is resolved to a friend name. uin
        // fills ThiefId, and slots without a card still produce a stove entry.
        var stoves = ActionUtil.ResolveMainPageAddition(StandIn.Xml("<QQHOME code=\"0\"><rent_slot /><refineguide /><stovebox>"
            + "<slot slot=\"0\" slottype=\"steal\" id=\"104\" btime=\"1300000000\" locktime=\"60\" uin=\"10001\" /><slot slot=\"1\" opuin2=\"20002\" /><slot slot=\"2\" /></stovebox></QQHOME>"), "20001");
        Assert.Equal(3, stoves.Count);
        Assert.Equal(("花园之心", "20001", "小明", "10001", -1), (stoves[0].Card.Name, stoves[0].Card.FriendId, stoves[0].Card.FriendName, stoves[0].Card.ThiefId, stoves[0].Type));
        Assert.Null(stoves[1].Card);
        // A reply with no stovebox produces an empty list rather than null.
        Assert.Empty(ActionUtil.ResolveMainPageAddition(StandIn.Xml("<QQHOME code=\"0\" />"), "20001"));
    }

    [Fact]
    public void SharedGiftsAndCompletedThemes()
    {
        // gift="0" means the gift has not been received, and the timestamp stays a string instead
        // of becoming a DateTime.
        SharedGiftInfo gift = ActionUtil.ResolveSharedGiftInfo(StandIn.Xml("<Node frienduin=\"20001\" type=\"1\" gift=\"0\" record=\"1\" data=\"0\" money=\"50\" timestamp=\"1300000100\" />"));
        Assert.Equal(("20001", false, 50, "1300000100"), (gift.FriendId, gift.IsReceived, gift.Money, gift.Timestamp));
        // An element carrying only the gift attribute still resolves, so the other attributes are
        // not required.
        Assert.True(ActionUtil.ResolveSharedGiftInfo(StandIn.Xml("<Node gift=\"1\" />")).IsReceived);

        CompletedThemeInfo theme = ActionUtil.ResolveCompletedThemeInfo(StandIn.Xml("<Node theme_id=\"5\" num=\"2\" />"));
        Assert.Equal((5, 2), (theme.ThemeId, theme.Num));

        // Money, score (stored as Exp) and lv are written onto the current account. The returned
        // card is the catalogue entry named by sendcard.
        CardInfo reward = ActionUtil.ResolveAddCollectionResult(StandIn.Xml("<QQHOME code=\"0\" money=\"1100\" score=\"550\" lv=\"6\" sendcard=\"104\" />"));
        Assert.Equal("花园之心", reward.Name);
        Assert.Equal((1100, 550, 6), (QEN.CurrentAccount.Money, QEN.CurrentAccount.Exp, QEN.CurrentAccount.Level));
    }

    [Fact]
    public void DailyMissions()
    {
        // The mission with mid 0 is skipped. Names come from the mission list loaded at login, and
        // type "1" maps to BuyCard.
        ActionUtil.ResolveDailyMissionInfo(StandIn.Xml("<QQHOME code=\"0\" message=\"ok\"><mission mid=\"1\" type=\"1\" record=\"0\" gift=\"0\" />"
            + "<mission mid=\"2\" type=\"GetCard\" record=\"1\" gift=\"1\" /><mission mid=\"0\" /></QQHOME>"));
        var missions = QEN.CurrentAccount.DailyMissionList;
        Assert.Equal(new[] { "买卡", "抽卡" }, missions.Select(m => m.Name));
        Assert.Equal((MissionType.BuyCard, false), (missions[0].Type, missions[0].IsCompleted));
        Assert.True(missions[1].IsCompleted);

        AccountInfo account = new AccountInfo { Money = 100, Exp = 10, Level = 1 };
        // Money and exp are added (100 + 20 = 120, 10 + 5 = 15), but lv replaces Level. The root
        // element is spelled QQHome here.
        ActionUtil.ResolveCommitDailyMissionResult(account, StandIn.Xml("<QQHome code=\"0\" money=\"20\" exp=\"5\" lv=\"2\" />"));
        Assert.Equal((120, 15, 2), (account.Money, account.Exp, account.Level));
    }

    [Fact]
    public void MarketAndStorageCards()
    {
        // The nested lists are flattened in order. Each card's name, theme name, stars and price
        // come from the catalogue, and time sets MarketCountDown.
        ActionUtil.ResolveMarketCardList("{\"list\":[[{\"id\":103,\"tid\":5},{\"id\":202,\"tid\":6}]],\"time\":600}");
        Assert.Equal(new[] { "郁金香", "海马" }, QEN.MarketCardList.Select(c => c.Name));
        Assert.Equal(("神秘花园", 3, 20), (QEN.MarketCardList[0].ThemeName, QEN.MarketCardList[0].Stars, QEN.MarketCardList[0].Price));
        Assert.Equal(600, QEN.MarketCountDown);

        AccountInfo account = QEN.CurrentAccount;
        // money replaces Money, and remain fills RandomNum.
        ActionUtil.ResolveAccountInfo(StandIn.Xml("<QQHOME code=\"0\" message=\"ok\" money=\"980\" remain=\"2\" />"), account);
        Assert.Equal((980, 2), (account.Money, account.RandomNum));

        // unlock="-1" marks the card locked, and the theme-6 id 201 resolves to 海星.
        StorageCardInfo card = ActionUtil.ResolveStorageCardInfo(StandIn.Xml("<card id=\"201\" slot=\"4\" location=\"1\" unlock=\"-1\" themeid=\"6\" />"));
        Assert.Equal(("海星", 4, 1, true, 6), (card.Name, card.SlotIndex, card.Location, card.IsLocked, card.ThemeId));
        Assert.False(ActionUtil.ResolveStorageCardInfo(StandIn.Xml("<card id=\"0\" unlock=\"1\" />")).IsLocked);
    }

    [Fact]
    public void StoveCard()
    {
        // EndTime is btime plus times: 1300000000 + 600 = 1300000600. bElfFast="1" sets
        // IsElfValid.
        StoveCardInfo card = ActionUtil.ResolveStoveCardInfo(StandIn.Xml("<card slotid=\"2\" stoveid=\"1\" btime=\"1300000000\" times=\"600\" id=\"103\" type=\"1\" flag=\"0\" bElfFast=\"1\" />"));
        Assert.Equal(("郁金香", 2, 1, true), (card.Name, card.SlotIndex, card.StoveId, card.IsElfValid));
        Assert.Equal(Local(1300000000), card.BeginTime);
        Assert.Equal(Local(1300000600), card.EndTime);
    }

    [Fact]
    public void PavilionActions()
    {
        AccountInfo account = QEN.CurrentAccount;
        // Action 1 reloads the pavilion: jf goes to GoldDust, and puzi entries with card_id 0 are
        // skipped. The smelting card ends at begin + smelt_time = 1300003600.
        ActionUtil.ResolvePavilionActionResult(1, JObject.Parse("{code:0,desc:'',jf:30,jlz:100,hmj:1,cmj:2,zmj:3,"
            + "puzi:[{id:1,card_id:0,smelt_time:0,begin:'0'},{id:2,card_id:101,smelt_time:3600,begin:'1300000000'}]}"));
        Assert.Equal((30, 100, 1, 2, 3), (account.GoldDust, account.Pavilion.Exp, account.Pavilion.BloodCrystal, account.Pavilion.OrangeCrystal, account.Pavilion.PurpleCrystal));
        StoveCardInfo smelting = account.Pavilion.CardList.Single();
        Assert.Equal((101, 2, Local(1300003600)), (smelting.Id, smelting.SlotIndex, smelting.EndTime));

        // Location 0 puts card 102 in the change box, where action 2 is expected to remove it by
        // card_id and slot_id.
        account.AddCardIntoStorage(new StorageCardInfo { Id = 102, SlotIndex = 1, Location = 0 });
        ActionUtil.ResolvePavilionActionResult(2, JObject.Parse("{code:0,desc:'',card_id:102,slot_id:1}"));
        Assert.Empty(account.ChangeBox.CardList);

        account.Exp = 500;
        // Action 5 adds to the state left by action 1. add_jy raises the account's Exp from 500 to
        // 510, add_cmj raises OrangeCrystal from 2 to 3, and add_jl raises Pavilion.Exp from 100
        // to 105.
        ActionUtil.ResolvePavilionActionResult(5, JObject.Parse("{code:0,desc:'',add_jy:10,add_cmj:1,add_hmj:0,add_zmj:0,add_jl:5}"));
        Assert.Equal((510, 3, 105), (account.Exp, account.Pavilion.OrangeCrystal, account.Pavilion.Exp));
    }
}
