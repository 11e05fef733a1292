/*
 * Tests for the inifile reader. Values written through one instance are put on disk by Close and
 * read back by a new instance. The tests also cover comment lines that must not hide a section's
 * keys, missing keys or sections that fall back to the given default, and renaming or deleting
 * sections. Every test uses a file in a new random folder from TempIni. Only the comment-line test
 * creates that folder itself, because it writes the file with File.WriteAllText before any inifile
 * opens it.
 */
using System.IO;
using fenteno;
using Xunit;

// The program's INI reader, the forms and the databases keep static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace velmelix.Tests
{
    public class IniFileTests
    {
        /// <summary>
        /// Builds a path only; nothing is created on disk here.
        /// </summary>
        static string TempIni() => Path.Combine(Path.GetTempPath(), "velmelix-test-" + Path.GetRandomFileName(), "settings.ini");

        [Fact]
        public void ValueWrittenFlushedAndReadBackByNewReader()
        {
            string file = TempIni();
            var ini = new inifile(file);
            Assert.True(ini.WriteValue("map", "zoom", "12"));
            ini.WriteValue("map", "lat", "52.1");
            ini.WriteValue("window", "left", "40");
            // The second reader is a new instance that sees only the file, so the test depends on
            // Close having written the values.
            ini.Close();

            var again = new inifile(file);
            Assert.Equal("12", again.ReadValue("map", "zoom", "0"));
            Assert.Equal("52.1", again.ReadValue("map", "lat", "0"));
            Assert.Equal("40", again.ReadValue("window", "left", "0"));
            again.Close();
        }

        [Fact]
        public void CommentLineInASectionDoesNotHideItsValues()
        {
            string file = TempIni();
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // A semicolon line sits between the section header and its key, so the reader must
            // skip it without ending the section.
            File.WriteAllText(file, "[map]\n; note\nzoom=12\n");
            var ini = new inifile(file);
            Assert.Equal("12", ini.ReadValue("map", "zoom", "0"));
            ini.Close();
        }

        [Fact]
        public void MissingKeyOrSectionGivesDefault()
        {
            var ini = new inifile(TempIni());
            ini.WriteValue("map", "zoom", "12");
            // A missing key in an existing section and an existing key in a missing section must
            // both return the caller's default.
            Assert.Equal("7", ini.ReadValue("map", "nothing", "7"));
            Assert.Equal("x", ini.ReadValue("nosection", "zoom", "x"));
            ini.Close();
        }

        [Fact]
        public void RenamedSectionKeepsItsValues()
        {
            string file = TempIni();
            var ini = new inifile(file);
            ini.WriteValue("old", "a", "1");
            ini.WriteValue("old", "b", "2");
            // ChangeSectionName is expected to return 1 when the one section present under the old
            // name is renamed.
            Assert.Equal(1, ini.ChangeSectionName("old", "new"));
            ini.Close();

            var again = new inifile(file);
            Assert.Equal("1", again.ReadValue("new", "a", ""));
            Assert.Equal("2", again.ReadValue("new", "b", ""));
            // The old name must no longer resolve after the rename, so the default comes back.
            Assert.Equal("gone", again.ReadValue("old", "a", "gone"));
            again.Close();
        }

        [Fact]
        public void DeletedSectionIsGoneAfterFlush()
        {
            string file = TempIni();
            var ini = new inifile(file);
            ini.WriteValue("keep", "k", "1");
            ini.WriteValue("drop", "d", "2");
            ini.WriteValue("last", "l", "3");
            Assert.True(ini.DeleteSection("drop"));
            ini.Close();

            var again = new inifile(file);
            // The remaining sections keep their order. The middle section is removed from between
            // them, not just emptied.
            Assert.Equal(new object[] { "keep", "last" }, again.GetSectionList());
            Assert.Equal("none", again.ReadValue("drop", "d", "none"));
            Assert.Equal("3", again.ReadValue("last", "l", ""));
            again.Close();
            // This checks the raw file text, so the deleted section's header must be gone from
            // disk and not only hidden from readers.
            Assert.DoesNotContain("drop", File.ReadAllText(file));
        }
    }
}
