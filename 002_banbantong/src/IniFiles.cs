/*
 * Every call reads the whole file again through Load, into an ordered list of section names, each
 * with its raw "key=value" lines. Every change rewrites the whole file through Save, in UTF-8 with
 * CRLF line ends. Lines before the first section and lines without "=" are dropped on load, so the
 * next write loses them. Sections with the same name stay separate.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;

namespace banbantong
{
    /// <summary>
    /// A ";"-free INI file: [section] lines and key=value lines, kept in file order.
    /// </summary>
    public class IniFiles
    {
        private readonly string fileName;

        public IniFiles(string fileName)
        {
            this.fileName = fileName;
        }

        private List<KeyValuePair<string, List<string>>> Load()
        {
            var sections = new List<KeyValuePair<string, List<string>>>();
            if (!File.Exists(fileName))
            {
                return sections;
            }
            foreach (string raw in File.ReadAllLines(fileName, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Only the brackets are removed, so "[ a ]" gives the name " a ".
                    sections.Add(new KeyValuePair<string, List<string>>(line.Substring(1, line.Length - 2), new List<string>()));
                }
                else if (line.Contains("=") && sections.Count > 0)
                {
                    sections[sections.Count - 1].Value.Add(line);
                }
            }
            return sections;
        }

        private void Save(List<KeyValuePair<string, List<string>>> sections)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var section in sections)
            {
                sb.Append("[").Append(section.Key).Append("]\r\n");
                foreach (string line in section.Value)
                {
                    sb.Append(line).Append("\r\n");
                }
            }
            File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            // Sections with this name are searched in file order, and the first key that matches
            // wins. A missing file returns defaultValue.
            foreach (var s in Load().Where(s => s.Key == section))
            {
                foreach (string line in s.Value)
                {
                    int eq = line.IndexOf('=');
                    // eq is never negative, because Load keeps only lines containing "=". The
                    // split is at the first "=", so "a = b=c" with key "a" gives "b=c".
                    if (line.Substring(0, eq).Trim() == key)
                    {
                        return line.Substring(eq + 1).Trim();
                    }
                }
            }
            return defaultValue;
        }

        public void WriteString(string section, string key, string value)
        {
            var sections = Load();
            var found = sections.FirstOrDefault(s => s.Key == section);
            // FirstOrDefault on the KeyValuePair struct yields a pair with a null Value when no
            // section matches; that is how a missing section is detected.
            if (found.Value == null)
            {
                found = new KeyValuePair<string, List<string>>(section, new List<string>());
                sections.Add(found);
            }
            // All lines for this key in the first matching section are removed, and the new line
            // is appended, so an updated key moves to the end of its section.
            found.Value.RemoveAll(line => line.Substring(0, line.IndexOf('=')).Trim() == key);
            found.Value.Add(key + "=" + value);
            Save(sections);
        }

        /// <summary>
        /// The section names, in file order.
        /// </summary>
        public void ReadSections(StringCollection sectionList)
        {
            sectionList.Clear();
            foreach (var s in Load())
            {
                sectionList.Add(s.Key);
            }
        }

        public void EraseSection(string section)
        {
            var sections = Load();
            // Removes every section with this name.
            sections.RemoveAll(s => s.Key == section);
            Save(sections);
        }
    }

    /// <summary>
    /// Writer of the same INI files.
    /// </summary>
    public class INIHelper
    {
        private readonly IniFiles ini;

        public INIHelper(string path)
        {
            ini = new IniFiles(path);
        }

        public void IniWriteValue(string section, string key, string value)
        {
            ini.WriteString(section, key, value);
        }
    }
}
