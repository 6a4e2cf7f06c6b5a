/*
 * Unknown is 0 and serves as the default. The other members take 1 to 11 in declaration order.
 */
namespace Innovation.QH.Common.Enums
{
    public enum MissionType
    {
        Unknown,
        BuyCard,
        ExchangeCardFromMarket,
        ExchangeCardFromFriend,
        StealCard,
        GetCard,
        DetentionCard,
        AddCollection,
        TransformCard,
        TransformGoldCard,
        GetStealCard,
        AccelerateCard
    }
}
