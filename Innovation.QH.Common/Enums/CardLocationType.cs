/*
 * ChangeBox is 0 here but 1 in BoxType, so casting between the two enums mismatches.
 */
namespace Innovation.QH.Common.Enums
{
    public enum CardLocationType
    {
        ChangeBox,
        CofferBox,
        MyStove,
        FriendStove
    }
}
