/*
 * The values 1, 2, 4 and 8 each occupy their own bit.
 */
namespace Innovation.QH.Common.Enums
{
    public enum OperationLevelType
    {
        Normal = 1,

        Ignore = 2,

        Failure = 4,

        Success = 8
    }
}
