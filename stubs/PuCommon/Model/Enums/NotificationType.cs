// Replacement for the maker's common library: kinds of notification.
namespace PuCommon.Model.Enums
{
    public enum NotificationType
    {
        InformationWithButtons,
        Warning,
        Error
    }
}
