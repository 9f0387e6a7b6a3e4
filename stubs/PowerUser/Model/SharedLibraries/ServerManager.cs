// Replacement for the maker's shared Office library: shared libraries, read from a local list file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using PowerUser.Model.Helpers;
using PuCommon.Model.Helpers;

namespace PowerUser.Model.SharedLibraries
{
    /// <summary>
    /// Reads the shared-library list (the file named by the SharedLibrariesFile setting) on each use:
    /// &lt;SharedLibraries&gt;&lt;WordTemplate Company="" Team="" Name="" IsPowerUserCompany="false"
    /// Source="path or URI" Preview="path or URI, optional" /&gt;&lt;/SharedLibraries&gt;.
    /// A missing file means no shared libraries.
    /// </summary>
    public class ServerManager
    {
        private ServerManager()
        {
        }

        public static ServerManager Instance { get; } = new ServerManager();

        /// <summary>
        /// The list holds only Word templates.
        /// </summary>
        public bool HasSharedLibraries => HasSharedWordTemplatesLibraries;
        public bool HasSharedWordTemplatesLibraries => SharedWordTemplates.Any();
        public IEnumerable<PuSharedWordTemplate> SharedWordTemplates => ReadSharedWordTemplates();

        /// <summary>
        /// Copies the source (a path or a file URI; other URIs are downloaded) to the local path
        /// when the local file is missing.
        /// </summary>
        internal void Fetch(string source, string localPath)
        {
            if (File.Exists(localPath))
                return;

            Directory.CreateDirectory(Path.GetDirectoryName(localPath));
            var uri = new Uri(source, UriKind.RelativeOrAbsolute);
            if (uri.IsAbsoluteUri && !uri.IsFile)
            {
                using (var client = new WebClient())
                    client.DownloadFile(uri, localPath);
            }
            else
            {
                File.Copy(uri.IsAbsoluteUri ? uri.LocalPath : source, localPath);
            }
        }

        private static List<PuSharedWordTemplate> ReadSharedWordTemplates()
        {
            var file = UserSettingsManagerPu.Instance.SharedLibrariesFile;
            if (!File.Exists(file))
                return new List<PuSharedWordTemplate>();

            try
            {
                return XDocument.Load(file).Root.Elements("WordTemplate").Select(CreateSharedWordTemplate).ToList();
            }
            catch (Exception exception)
            {
                LogHelper.Error(exception);
                return new List<PuSharedWordTemplate>();
            }
        }

        /// <summary>
        /// Company templates go to WORD_TEMPLATES_FOLDER/company/team, the add-in's own templates to
        /// WORD_TEMPLATES_FOLDER itself (the clean-up keeps only listed company and team folders);
        /// the preview is the local file's name with ".png".
        /// </summary>
        private static PuSharedWordTemplate CreateSharedWordTemplate(XElement element)
        {
            var source = (string)element.Attribute("Source");
            var uri = new Uri(source, UriKind.RelativeOrAbsolute);
            var fileName = Path.GetFileName(uri.IsAbsoluteUri ? uri.LocalPath : source);
            var template = new PuSharedWordTemplate
            {
                CompanyName = (string)element.Attribute("Company"),
                TeamName = (string)element.Attribute("Team"),
                IsPowerUserCompany = (bool?)element.Attribute("IsPowerUserCompany") ?? false,
                SourcePath = source,
                PreviewSourcePath = (string)element.Attribute("Preview")
            };
            var folder = template.IsPowerUserCompany
                ? OfficeGlobals.Instance.WORD_TEMPLATES_FOLDER
                : Path.Combine(OfficeGlobals.Instance.WORD_TEMPLATES_FOLDER, template.CompanyName, template.TeamName);
            template.LocalPath = Path.Combine(folder, fileName);
            template.PreviewLocalPath = Path.ChangeExtension(template.LocalPath, ".png");
            template.Name = (string)element.Attribute("Name") ?? Path.GetFileNameWithoutExtension(fileName);
            return template;
        }
    }
}
