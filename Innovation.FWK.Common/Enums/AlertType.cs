/*
 * Alert kinds, with None as the zero and so default value.
 */
namespace Innovation.FWK.Common.Enums
{
    public enum AlertType
    {
        None,
        Warning,
        Error,
        Notification,
        Question
    }
}
