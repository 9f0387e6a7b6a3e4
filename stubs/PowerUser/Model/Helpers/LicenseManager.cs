// Replacement for the maker's shared Office library: the licence check.
using System;

namespace PowerUser.Model.Helpers
{
    public class LicenseManager
    {
        private LicenseManager()
        {
        }

        public static LicenseManager Instance { get; } = new LicenseManager();

        public bool IsValidLicense => throw new NotImplementedException();
    }
}
