/*
 * Character case choices, with Normal as the zero and so default value.
 */
namespace Innovation.FWK.Common.Enums
{
    public enum CharCaseType
    {
        Normal,
        Lower,
        Upper
    }
}
