/*
 * Bill statuses numbered 1 to 3, so a zero value has no name.
 */
namespace Innovation.FWK.Common.Enums
{
    public enum BillStatusType
    {
        Inprogress = 1
        , Done = 2
        , Cancel = 3
    }
}
