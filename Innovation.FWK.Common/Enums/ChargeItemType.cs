/*
 * Charge item kinds numbered 1 and 2, so zero has no name.
 */
namespace Innovation.FWK.Common.Enums
{
    public enum ChargeItemType
    {
        Sales = 1,
        Purchases = 2
    }
}
