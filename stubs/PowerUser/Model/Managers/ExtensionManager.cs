// Replacement for the maker's shared Office library: library extensions.
using System;

namespace PowerUser.Model.Managers
{
    public static class ExtensionManager
    {
        public static void DownloadExtensionsIfNeeded(bool force)
        {
            throw new NotImplementedException();
        }
    }
}
