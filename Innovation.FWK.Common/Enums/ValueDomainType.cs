/*
 * Value domain kinds, with None as the zero and so default value.
 */
namespace Innovation.FWK.Common.Enums
{
    public enum ValueDomainType
    {
        None,
        Standard,
        NotStandard
    }
}
