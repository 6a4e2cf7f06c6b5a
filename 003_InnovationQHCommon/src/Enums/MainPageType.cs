namespace Innovation.QH.Common.Enums
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Mine is 0, so it is the default value.
    /// </summary>
    public enum MainPageType
    {
        Mine,
        Others
    }
}
