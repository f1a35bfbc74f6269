using System.Collections.Generic;
using System.IO;
using Library;
using Xunit;

namespace LibraryTests
{
    public class ConfigTests
    {
        static Configs Read(string sep, params string[] lines)
        {
            return new ConfigFactory(new List<string>(lines), sep).Get();
        }

        [Fact]
        public void SectionsAreFoundByNameInAnyCase()
        {
            var all = Read("=", "[Drawing]", "LineWidth=5", "", "[Paths]", "Root=C:\\x");
            Assert.Equal(new[] { "Drawing", "Paths" }, all.ConvertAll(c => c.Name));
            Assert.Equal("C:\\x", all.Get("PATHS")[0].AsString("Root"));
            Assert.Empty(all.Get("Other"));
        }

        [Fact]
        public void ValuesBeforeAnyHeaderGoToAnUnnamedSection()
        {
            var all = Read("=", "LineWidth=5");
            Assert.Equal("", Assert.Single(all).Name);
        }

        [Fact]
        public void CommentsAreDropped()
        {
            var cfg = Assert.Single(Read("=", "; [Old] a=1", "[New]", "a=2 ; was 1", "b ; =3"));
            Assert.Equal("New", cfg.Name);
            Assert.Equal(2, cfg.AsInt("a"));
            Assert.False(cfg.Has("b"));
        }

        [Fact]
        public void SeparatorIsChosenAndKeptInsideValues()
        {
            var cfg = Read(":", "[S]", "LineWidth : 5", "Url:http://x", "Time:12::30", "Alone")[0];
            Assert.Equal(5, cfg.AsInt("LineWidth"));
            Assert.Equal("http://x", cfg.AsString("Url"));
            Assert.Equal("12::30", cfg.AsString("Time"));
            Assert.Equal(3, cfg.Count);
        }

        [Fact]
        public void TypedReadsFallBackOnMissingOrBadValues()
        {
            var cfg = Read("=", "[S]", "Scale=2.5", "Width=abc", "Group=+", "Flag=tak")[0];
            Assert.Equal(2.5, cfg.AsDouble("Scale"));
            Assert.Equal(7, cfg.AsDouble("Missing", 7));
            Assert.Equal(0, cfg.AsInt("Width"));
            Assert.Equal("", cfg.AsString("Missing"));
            Assert.True(cfg.AsBool("Group"));
            Assert.False(cfg.AsBool("Flag"));
            Assert.True(cfg.AsBool("Flag", "tak"));
        }

        [Fact]
        public void SaverWritesWhatTheReaderReadsBack()
        {
            string path = Path.GetTempFileName();
            try
            {
                var cfg = new Config("Ustawienia");
                cfg.Set("LineWidth", 5);
                cfg.Set("Scale", 0.25);
                cfg.Set("Name", "Wyjście=ewakuacyjne");
                new Config_Saver(path).Save(cfg);
                var back = Assert.Single(new Config_Reader(path).Configs);
                Assert.Equal("Ustawienia", back.Name);
                Assert.Equal(5, back.AsInt("LineWidth"));
                Assert.Equal(0.25, back.AsDouble("Scale"));
                Assert.Equal("Wyjście=ewakuacyjne", back.AsString("Name"));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void ReaderReportsMissingFile()
        {
            string missing = null;
            var reader = new Config_Reader(Path.Combine(Path.GetTempPath(), "brak-pliku.ini")) { FileNotFound = p => missing = p };
            Assert.Null(reader.Configs);
            Assert.EndsWith("brak-pliku.ini", missing);
        }
    }
}
