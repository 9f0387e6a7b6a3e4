// Replacement for the maker's shared Office library: the licence check and the licence server (which refuses every key).
using PuCommon.Model.Enums;
using PuCommon.Model.Notifications;
using PuCommon.Properties;

namespace PowerUser.Model.Helpers
{
    public class LicenseManager
    {
        private readonly LicenseServer _licenseServer = new LicenseServer();

        private LicenseManager()
        {
        }

        public static LicenseManager Instance { get; } = new LicenseManager();

        /// <summary>
        /// True when a stored key is accepted by the licence server.
        /// </summary>
        public bool IsValidLicense
        {
            get
            {
                var licenseKey = UserSettingsManagerPu.Instance.LicenseKey;
                return !string.IsNullOrEmpty(licenseKey) && _licenseServer.IsAccepted(licenseKey);
            }
        }

        /// <summary>
        /// A key typed by the user: stored when the licence server accepts it, otherwise refused with a notification.
        /// </summary>
        public void SubmitLicenseKey(string licenseKey)
        {
            if (!_licenseServer.IsAccepted(licenseKey))
            {
                NotificationManager.AddNotification(new Notification(Translations.THE_LICENSE_KEY_WAS_REFUSED, Translations.INSERT_LICENSE_KEY, NotificationType.Warning, 7));
                return;
            }
            UserSettingsManagerPu.Instance.LicenseKey = licenseKey;
        }
    }

    /// <summary>
    /// Stands in for the maker's licence server, which cannot be reached: it refuses every key.
    /// </summary>
    internal class LicenseServer
    {
        internal bool IsAccepted(string licenseKey)
        {
            return false;
        }
    }
}
