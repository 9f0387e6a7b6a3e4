using System;
using System.IO;
using Xunit;

// The local data folder follows XDG_CONFIG_HOME, which is process-wide: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalreNix.Tests
{
    /// <summary>Gives each test a fresh, empty local data folder (DataFolder = $XDG_CONFIG_HOME/CalreNix).</summary>
    public abstract class DataFolderTest : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "calrenix-tests-" + Guid.NewGuid().ToString("N"));

        protected DataFolderTest()
        {
            Directory.CreateDirectory(DataFolder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _root);
        }

        protected string DataFolder => Path.Combine(_root, "CalreNix");

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }
    }
}
