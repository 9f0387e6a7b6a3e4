// Replacement for the maker's shared Office library: shared libraries, read from local list files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PowerUser.Model.Helpers;
using PuCommon.Model.Helpers;

namespace PowerUser.Model.SharedLibraries
{
    /// <summary>
    /// Reads the shared-library lists on each use: the add-in's own templates, shipped beside this
    /// assembly (Library/Templates/SharedLibraries.xml), then the file named by the SharedLibrariesFile
    /// setting when there is one. Each list is
    /// &lt;SharedLibraries&gt;&lt;WordTemplate Company="" Team="" Name="" IsPowerUserCompany="false"
    /// Source="path or file URI" Preview="path or file URI, optional" /&gt;&lt;/SharedLibraries&gt;;
    /// a relative path is relative to the list's folder.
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
        /// Copies the source file to the local path when the local file is missing.
        /// </summary>
        internal void Fetch(string source, string localPath)
        {
            if (File.Exists(localPath))
                return;

            Directory.CreateDirectory(Path.GetDirectoryName(localPath));
            File.Copy(source, localPath);
        }

        private static List<PuSharedWordTemplate> ReadSharedWordTemplates()
        {
            var templates = ReadSharedWordTemplates(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Library", "Templates", "SharedLibraries.xml"));
            templates.AddRange(ReadSharedWordTemplates(UserSettingsManagerPu.Instance.SharedLibrariesFile));
            return templates;
        }

        private static List<PuSharedWordTemplate> ReadSharedWordTemplates(string file)
        {
            if (!File.Exists(file))
                return new List<PuSharedWordTemplate>();

            try
            {
                var list = new Uri(Path.GetFullPath(file));
                return XDocument.Load(file).Root.Elements("WordTemplate").Select(e => CreateSharedWordTemplate(e, list)).ToList();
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
        private static PuSharedWordTemplate CreateSharedWordTemplate(XElement element, Uri list)
        {
            var source = new Uri(list, (string)element.Attribute("Source")).LocalPath;
            var preview = (string)element.Attribute("Preview");
            var fileName = Path.GetFileName(source);
            var template = new PuSharedWordTemplate
            {
                CompanyName = (string)element.Attribute("Company"),
                TeamName = (string)element.Attribute("Team"),
                IsPowerUserCompany = (bool?)element.Attribute("IsPowerUserCompany") ?? false,
                SourcePath = source,
                PreviewSourcePath = preview == null ? null : new Uri(list, preview).LocalPath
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
