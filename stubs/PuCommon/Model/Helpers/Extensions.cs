// Replacement for the maker's common library: extension methods (With, XML serialisation, Word file names).
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace PuCommon.Model.Helpers
{
    public static class Extensions
    {
        private static readonly string[] WordExtensions = { ".doc", ".docx", ".docm", ".dot", ".dotx", ".dotm" };

        /// <summary>Runs the action on the object and returns the object.</summary>
        public static T With<T>(this T o, Action<T> action)
        {
            action(o);
            return o;
        }

        /// <summary>The object as XML text.</summary>
        public static string Serialize<T>(this T o)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, o);
                return writer.ToString();
            }
        }

        /// <summary>The object read from XML text; default(T) when the text is not such XML.</summary>
        public static T Deserialize<T>(this string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return default(T);
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                using (var reader = XmlReader.Create(new StringReader(text)))
                    return serializer.CanDeserialize(reader) ? (T)serializer.Deserialize(reader) : default(T);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>True when the path ends with a Word document or template extension.</summary>
        public static bool HasWordExtension(this string path)
        {
            return path != null && WordExtensions.Any(e => path.EndsWith(e, StringComparison.OrdinalIgnoreCase));
        }
    }
}
