using System;
using System.Collections.Generic;
using System.IO;

namespace INI
{
    /// <summary>
    /// Reads and writes a plain INI file: "[section]" lines, then "key=value" lines. Section and
    /// key names match without regard to case, and lines starting with ';' are comments. The
    /// file is read again on every call, so changes made by other instances are seen at once.
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Returns the trimmed value of the key, or defaultValue when the file, the section or
        /// the key is missing.
        /// </summary>
        public string ReadString(string section, string key, string defaultValue)
        {
            string value = defaultValue;
            Parse(ReadLines(path), (index, currentSection, currentKey, currentValue) =>
            {
                if (Same(currentSection, section) && Same(currentKey, key))
                {
                    value = currentValue;
                    return true;
                }
                return false;
            });
            return value;
        }

        /// <summary>
        /// Returns the section names of the file at iniPath in file order.
        /// </summary>
        public List<string> ReadSections(string iniPath)
        {
            List<string> sections = new List<string>();
            Parse(ReadLines(iniPath), (index, currentSection, currentKey, currentValue) =>
            {
                if (currentKey == null)
                {
                    sections.Add(currentSection);
                }
                return false;
            });
            return sections;
        }

        /// <summary>
        /// Returns the key names of one section of the file at iniPath in file order.
        /// </summary>
        public List<string> ReadSingleSection(string section, string iniPath)
        {
            List<string> keys = new List<string>();
            Parse(ReadLines(iniPath), (index, currentSection, currentKey, currentValue) =>
            {
                if (currentKey != null && Same(currentSection, section))
                {
                    keys.Add(currentKey);
                }
                return false;
            });
            return keys;
        }

        /// <summary>
        /// Sets the key to value, adding the key, and its section at the end of the file, when
        /// missing, then saves the file.
        /// </summary>
        public void WriteString(string section, string key, string value)
        {
            List<string> lines = new List<string>(ReadLines(path));
            int keyLine = -1;
            int insertAt = -1;
            Parse(lines, (index, currentSection, currentKey, currentValue) =>
            {
                if (!Same(currentSection, section))
                {
                    return false;
                }
                if (currentKey != null && Same(currentKey, key))
                {
                    keyLine = index;
                    return true;
                }
                // A new key goes after the section's header or its last key.
                insertAt = index + 1;
                return false;
            });
            if (keyLine >= 0)
            {
                lines[keyLine] = key + "=" + value;
            }
            else
            {
                if (insertAt < 0)
                {
                    lines.Add("[" + section + "]");
                    insertAt = lines.Count;
                }
                lines.Insert(insertAt, key + "=" + value);
            }
            File.WriteAllLines(path, lines);
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static IList<string> ReadLines(string iniPath)
        {
            return File.Exists(iniPath) ? File.ReadAllLines(iniPath) : new string[0];
        }

        /// <summary>
        /// Calls visit with the line index once for each section header, with a null key, and
        /// once for each key, until visit returns true.
        /// </summary>
        private static void Parse(IList<string> lines, Func<int, string, string, string, bool> visit)
        {
            string section = null;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                    if (visit(i, section, null, null))
                    {
                        return;
                    }
                }
                else if (section != null && line.Length > 0 && !line.StartsWith(";"))
                {
                    int equals = line.IndexOf('=');
                    if (equals > 0 && visit(i, section, line.Substring(0, equals).Trim(), line.Substring(equals + 1).Trim()))
                    {
                        return;
                    }
                }
            }
        }
    }
}
