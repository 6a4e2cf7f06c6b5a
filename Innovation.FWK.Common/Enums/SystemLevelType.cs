/*
 * System levels; Trial is zero and Ultimate jumps to 9, leaving 3–8 unnamed.
 */
namespace Innovation.FWK.Common.Enums
{
    public enum SystemLevelType
    {
        Trial = 0,
        Basic = 1,
        Professional = 2,
        Ultimate = 9
    }
}
