/*
 * Checks IniFile reading and writing against real temporary files, including comment lines,
 * spacing around "=", blank lines and missing sections, keys or files.
 */
using System.IO;
using INI;
using Xunit;

namespace BridaRen.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void ReadsSectionsKeysAndValuesInFileOrder()
        {
            string path = Path.GetTempFileName();
            // The file mixes a ";" comment line, spaces around "=" and a blank line between
            // sections, so the reads below must skip or trim all of these.
            File.WriteAllText(path, "; comment\n[Zeta]\nb = 2\na=1\n\n[Alpha]\nkey=value\n");
            IniFile ini = new IniFile(path);

            // Sections come back in file order, Zeta before Alpha, not sorted by name.
            Assert.Equal(new[] { "Zeta", "Alpha" }, ini.ReadSections(path));
            Assert.Equal(new[] { "b", "a" }, ini.ReadSingleSection("Zeta", path));
            // "b = 2" reads as "2", so the spaces around the value are trimmed.
            Assert.Equal("2", ini.ReadString("Zeta", "b", "x"));
            // The default "x" comes back for a key missing from an existing section, for a missing
            // section, and for a file that does not exist.
            Assert.Equal("x", ini.ReadString("Zeta", "key", "x"));
            Assert.Equal("x", ini.ReadString("Missing", "a", "x"));
            Assert.Equal("x", new IniFile(path + ".missing").ReadString("Zeta", "a", "x"));
            File.Delete(path);
        }

        [Fact]
        public void WriteStringChangesAKey_OrAddsTheKeyAndItsSection()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "[First]\na=1\n\n[Second]\nc=3\n");
            IniFile ini = new IniFile(path);

            ini.WriteString("First", "a", "10");
            ini.WriteString("First", "b", "20");
            ini.WriteString("Third", "d", "40");

            Assert.Equal("10", ini.ReadString("First", "a", ""));
            // A new key is added after the existing keys of its section.
            Assert.Equal(new[] { "a", "b" }, ini.ReadSingleSection("First", path));
            Assert.Equal("3", ini.ReadString("Second", "c", ""));
            // A new section is appended after the existing ones, and the untouched Second section
            // keeps its value.
            Assert.Equal(new[] { "First", "Second", "Third" }, ini.ReadSections(path));
            Assert.Equal("40", ini.ReadString("Third", "d", ""));
            File.Delete(path);
        }
    }
}
