/*
 * Values start at 1, so default(BoxType), which is 0, matches no member.
 */
namespace Innovation.QH.Common.Enums
{
    public enum BoxType
    {
        ChangeBox = 1,
        CofferBox = 2
    }
}
