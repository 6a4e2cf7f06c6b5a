/*
 * Seven control actions, with Normal as the zero and so default value.
 */
namespace Innovation.FWK.Common.Enums
{
    public enum ControlActionType
    {
        Normal,
        Minimized,
        Maximized,
        Close,
        Logout,
        Switch,
        ChangePassword
    }
}
