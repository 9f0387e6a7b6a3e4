// Replacement for the maker's common library: counts how often each feature is used, in a local file.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PuCommon.Model.Helpers;

namespace PuCommon.Model.FeatureUsages
{
    public static class FeatureUsageManager
    {
        private static readonly object Lock = new object();

        /// <summary>DataFolder/FeatureUsage.xml: &lt;FeatureUsages&gt;&lt;Feature Key="..." Count="n"/&gt;...</summary>
        private static string UsageFile => Path.Combine(Helper.DataFolder, "FeatureUsage.xml");

        /// <summary>Adds the count to the key's total in the file. Never throws: a failure is logged.</summary>
        public static void Update(string key, int count = 1)
        {
            try
            {
                lock (Lock)
                {
                    var file = UsageFile;
                    var document = File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("FeatureUsages"));
                    var feature = document.Root.Elements("Feature").FirstOrDefault(e => (string)e.Attribute("Key") == key);
                    if (feature == null)
                        document.Root.Add(feature = new XElement("Feature", new XAttribute("Key", key), new XAttribute("Count", 0)));
                    feature.SetAttributeValue("Count", ((int?)feature.Attribute("Count") ?? 0) + count);
                    Directory.CreateDirectory(Helper.DataFolder);
                    document.Save(file);
                }
            }
            catch (Exception exception)
            {
                LogHelper.Error(exception);
            }
        }
    }
}
