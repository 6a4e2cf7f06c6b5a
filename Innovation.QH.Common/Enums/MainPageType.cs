/*
 * Mine is 0, so it is the default value.
 */
namespace Innovation.QH.Common.Enums
{
    public enum MainPageType
    {
        Mine,
        Others
    }
}
