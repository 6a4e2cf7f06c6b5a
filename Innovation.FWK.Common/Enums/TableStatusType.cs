/*
 * Table statuses 0 to 3, with Disabled as the zero default value.
 */
namespace Innovation.FWK.Common.Enums
{
    public enum TableStatusType
    {
        Disabled = 0,
        Idle = 1,
        Used = 2,
        Reserved = 3
    }
}
