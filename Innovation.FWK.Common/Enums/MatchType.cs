/*
 * Match kinds as a data contract whose members serialize by name; numbering starts at 1.
 */
using System.Runtime.Serialization;

namespace Innovation.FWK.Common.Enums
{
    [DataContractAttribute]
    public enum MatchType
    {
        [EnumMemberAttribute]
        ExactMatch=1,
        [EnumMemberAttribute]
        FuzzyMatch,
        [EnumMemberAttribute]
        RangeMatch,
    }
}
