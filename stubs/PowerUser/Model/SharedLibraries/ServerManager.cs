// Replacement for the maker's shared Office library: shared libraries, read from a local list file.
using System;
using System.Collections.Generic;

namespace PowerUser.Model.SharedLibraries
{
    public class ServerManager
    {
        private ServerManager()
        {
        }

        public static ServerManager Instance { get; } = new ServerManager();

        public bool HasSharedLibraries => throw new NotImplementedException();
        public bool HasSharedWordTemplatesLibraries => throw new NotImplementedException();
        public IEnumerable<PuSharedWordTemplate> SharedWordTemplates => throw new NotImplementedException();
    }
}
