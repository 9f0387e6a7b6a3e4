// Replacement for the maker's shared Office library: user-configured template files.
using System.IO;

namespace PowerUser.Model.Library.Templates
{
    /// <summary>
    /// A template file the user added to the library; serialized into the settings.
    /// </summary>
    public class ConfiguredTemplates
    {
        public ConfiguredTemplates()
        {
        }

        public ConfiguredTemplates(string filePath)
        {
            FilePath = filePath;
            Name = Path.GetFileNameWithoutExtension(filePath);
        }

        public string FilePath { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A configured template as a library file; its preview is a ".png" of the same name beside it.
    /// </summary>
    public class SharedTemplate
    {
        public SharedTemplate(ConfiguredTemplates configuredTemplates)
        {
            LocalPath = configuredTemplates.FilePath;
            PreviewLocalPath = Path.ChangeExtension(LocalPath, ".png");
            Name = configuredTemplates.Name;
            Extension = Path.GetExtension(LocalPath);
        }

        public string LocalPath { get; }
        public string PreviewLocalPath { get; }
        public string Name { get; }
        public string Extension { get; }
    }
}
