/*
 * Checks UserInfo's storage-box and stove bookkeeping, CardInfo's in-place swap and the QEN
 * catalogue lookups against the catalogue that the StandIn fixture loads at login.
 * CatalogueLookups changes static QEN state: it removes theme 98, replaces MarketCardList and
 * replaces CurrentAccount. Tests in this collection therefore share whatever those calls leave
 * behind.
 */
using System.Linq;
using Innovation.QH.Common.Biz;
using Innovation.QH.Common.Const;
using Innovation.QH.Common.CoreType;
using Xunit;

/// <summary>
/// Card storage bookkeeping and the catalogue lookups, on the catalogue the stand-in served.
/// </summary>
[Collection("stand-in")]
public class ModelTests
{
    /// <summary>
    /// The defaults put cards in theme 5 at price 10, so only cards given another theme count as
    /// useless for theme 5 below.
    /// </summary>
    private static StorageCardInfo Card(int id, int slot, int location, int themeId = 5, int price = 10)
    {
        return new StorageCardInfo { Id = id, SlotIndex = slot, Location = location, ThemeId = themeId, Price = price };
    }

    [Fact]
    public void StorageBookkeeping()
    {
        UserInfo user = new UserInfo();
        // CurrentNum sets how many slots each box opens. With 2 coffer slots and a card in slot 0,
        // the idle coffer slot is 1, and after one deposit none is left.
        user.ChangeBox.CurrentNum = 10;
        user.CofferBox.CurrentNum = 2;
        user.AddCardsIntoStorage(Card(101, 0, LOCATION.CHANGE_BOX), Card(201, 3, LOCATION.CHANGE_BOX, 6), Card(102, 1, LOCATION.CHANGE_BOX));
        user.AddCardIntoStorage(Card(103, 0, LOCATION.COFFER_BOX, 5, 20));
        // The change box holds slots 0, 3 and 1, so the lowest free slot is 2. With no storage
        // type given, the change box is searched.
        Assert.Equal(2, user.GetIdleSlotIndexInStorage());
        Assert.Equal(1, user.GetIdleSlotIndexInStorage(STORAGE_TYPE.COFFER_BOX));
        // With no storage type given, the search covers both boxes: 101 and 102 from the change
        // box, then 103 from the coffer. 201 is dropped because it belongs to theme 6.
        Assert.Equal(new[] { 101, 102, 103 }, user.GetUsefulCardsFromStorage(5, 5).Select(c => c.Id));
        Assert.Equal(new[] { 103 }, user.GetUsefulCardsFromStorage(5, 1, STORAGE_TYPE.COFFER_BOX).Select(c => c.Id));
        Assert.Equal(new[] { 201 }, user.GetUselessCardsFromStorage(5, 5).Select(c => c.Id));
        Assert.Equal(103, user.GetCardFromStorage(103).Id);

        StorageCardInfo moved = user.GetCardFromStorage(101);
        // A deposit relocates the same object into the coffer and fills the coffer's last open
        // slot, so the idle lookup then returns -1.
        user.ExchangeCardFromStorage(moved, EXCHANGE_TYPE.DEPOSIT);
        Assert.Equal(LOCATION.COFFER_BOX, moved.Location);
        Assert.Contains(moved, user.CofferBox.CardList);
        Assert.Equal(-1, user.GetIdleSlotIndexInStorage(STORAGE_TYPE.COFFER_BOX));

        // A newly built card with matching id, slot and location removes the stored 102, so
        // removal does not need the stored reference.
        user.RemoveCardFromStorage(Card(102, 1, LOCATION.CHANGE_BOX));
        Assert.Equal(new[] { 201 }, user.ChangeBox.CardList.Select(c => c.Id));

        StorageCardInfo friends = Card(203, 7, LOCATION.CHANGE_BOX, 6, 20);
        friends.Name = "珊瑚";
        StorageCardInfo mine = user.ChangeBox.CardList[0];
        // The owned card takes the friend card's id and name but keeps its own slot 3, and it
        // comes back locked.
        user.ExchangeCardFromFriend(mine, friends);
        Assert.Equal((203, "珊瑚", 3, true), (mine.Id, mine.Name, mine.SlotIndex, mine.IsLocked));
    }

    [Fact]
    public void StovesAndCardExchange()
    {
        UserInfo user = new UserInfo();
        user.StoveList.Add(new StoveInfo { SlotIndex = 0 });
        user.StoveList.Add(new StoveInfo { SlotIndex = 1 });
        user.AddCardIntoStove(new StoveCardInfo { Id = 103, SlotIndex = 1 });
        // Only stoves present in StoveList accept a card, so the card aimed at slot 5 is not
        // listed.
        user.AddCardIntoStove(new StoveCardInfo { Id = 104, SlotIndex = 5 });
        Assert.Equal(new[] { 103 }, user.GetStoveCardList().Select(c => c.Id));

        CardInfo source = new CardInfo { Id = 5, Name = "a", Price = 10 };
        CardInfo target = new CardInfo { Id = 9, Name = "b", Price = 20 };
        // Both cards are changed in place: id, name and price are swapped.
        CardInfo.ExchangeCard(source, target);
        Assert.Equal((9, "b", 20), (source.Id, source.Name, source.Price));
        Assert.Equal((5, "a", 10), (target.Id, target.Name, target.Price));
    }

    [Fact]
    public void CatalogueLookups()
    {
        Assert.Equal("神秘花园", QEN.GetThemeById(5).Name);
        // Repeated lookups return the same theme instance, so removing that instance drops theme
        // 98 from the shared ThemeList.
        Assert.Same(QEN.GetThemeById(98), QEN.GetThemeById(98));
        QEN.ThemeList.Remove(QEN.GetThemeById(98));
        Assert.Equal("郁金香", QEN.GetCardById(103).Name);
        Assert.Null(QEN.GetCardById(999));
        // Results keep the argument order, and ids without a reward, such as 99, are left out.
        Assert.Equal(new[] { 7, 3 }, QEN.GetThemeRewardByIds(7, 99, 3).Select(r => r.Id));

        // A card taken through its theme carries that theme's name and id.
        CardInfo stamped = QEN.GetThemeById(6).GetCardById(201);
        Assert.Equal(("海底世界", 6), (stamped.ThemeName, stamped.ThemeId));

        // Clearing the list first makes the filter depend only on the two cards added here.
        QEN.MarketCardList.Clear();
        QEN.MarketCardList.Add(new CardInfo { Id = 103, ThemeId = 5 });
        QEN.MarketCardList.Add(new CardInfo { Id = 202, ThemeId = 6 });
        Assert.Equal(new[] { 202 }, QEN.GetMarketCardsByThemeId(6).Select(c => c.Id));

        QEN.CurrentAccount = new AccountInfo();
        QEN.CurrentAccount.FriendList.Add(new FriendInfo { Id = "20001", NickName = "小明" });
        Assert.Equal("小明", QEN.GetFriendById("20001").NickName);
        Assert.Null(QEN.GetFriendById("1"));

        StorageCardInfo card = new StorageCardInfo { Id = 104 };
        // The name, price, theme and material ids are copied from catalogue card 104. The material
        // list keeps duplicates, as the two entries for 103 show.
        QEN.FillCardInfo(card);
        Assert.Equal(("花园之心", 40, 5, "神秘花园"), (card.Name, card.Price, card.ThemeId, card.ThemeName));
        Assert.Equal(new[] { 103, 103, 102 }, card.MaterialCardIds);

        DailyMissionInfo mission = new DailyMissionInfo { Id = 2 };
        QEN.FillMissionInfo(mission);
        Assert.Equal(("抽卡", 50), (mission.Name, mission.Money));
    }
}
