/*
 * Two sort directions, with Ascending as the zero and so default value.
 */
namespace Innovation.FWK.Common.Enums
{
    public enum OrderType
    {
        Ascending,
        Descending
    }
}
