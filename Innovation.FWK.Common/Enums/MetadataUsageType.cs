/*
 * Usage kinds as powers of two, so combinations like 3 stay distinct.
 */
namespace Innovation.FWK.Common.Enums
{
    public enum MetadataUsageType
    {
        Metadata = 1,
        MenuItem = 2,
        Stock = 4
    }
}
