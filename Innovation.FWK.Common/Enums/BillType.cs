/*
 * Bill kinds numbered 1 and 2, so a zero value has no name.
 */
namespace Innovation.FWK.Common.Enums
{
    public enum BillType
    {
        SalesBill = 1,
        PurchaseBill = 2
    }
}
