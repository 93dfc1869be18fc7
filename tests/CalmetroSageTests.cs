/*
 * Exercises three Calmetro.Sage helpers: FontResolver's substitution of a missing font family,
 * MemIniFile's defaults and culture-independent round trip through disk, and Language's lookup in
 * a culture-named translation file. Each test that changes a thread culture or writes a file
 * restores or deletes it in finally.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using Calmetro.Sage;
using Xunit;

namespace Tests
{
    public class CalmetroSageTests
    {
        [Fact]
        public void ResolveFontFallsBackFromMissingSegoeUIToVerdanaAndPassesOthersThrough()
        {
            // Segoe UI is expected to come back as Verdana with size, style and unit kept.
            using (Font font = FontResolver.ResolveFont("Segoe UI", 12f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                Assert.Equal("Verdana", font.OriginalFontName);
                Assert.Equal(12f, font.Size);
                Assert.Equal(FontStyle.Bold, font.Style);
                Assert.Equal(GraphicsUnit.Pixel, font.Unit);
            }
            // With no unit given, the font is expected in points, the default of the Font
            // constructor.
            using (Font font = FontResolver.ResolveFont("Courier New", 10f))
            {
                Assert.Equal("Courier New", font.OriginalFontName);
                Assert.Equal(GraphicsUnit.Point, font.Unit);
            }
        }

        [Fact]
        public void MemIniFileReadsDefaultsFromMissingFileAndReadsBackWhatItSaved()
        {
            // A fresh GUID name makes the file absent, so the first Load reads as empty and every
            // Read returns its default.
            string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                using (MemIniFile ini = new MemIniFile(fileName))
                {
                    ini.Load();
                    Assert.Equal("none", ini.ReadString("Settings", "Name", "none"));
                    Assert.Equal(7, ini.ReadInteger("Settings", "Count", 7));
                    Assert.Equal(0.5f, ini.ReadFloat("Settings", "Scale", 0.5f));
                    // Switching to de-DE, whose decimal separator is a comma, before the writes
                    // shows they ignore the thread culture.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    ini.WriteString("Settings", "Name", "C:\\");
                    ini.WriteInteger("Settings", "Count", -1500);
                    ini.WriteFloat("Settings", "Scale", 0.75f);
                    ini.Save();
                }
                // "Scale=0.75" rather than "Scale=0,75" proves the invariant format on disk.
                Assert.Contains("Scale=0.75", File.ReadAllLines(fileName));
                // Opened read-only here, so nothing this block does can rewrite the file.
                using (MemIniFile ini = new MemIniFile(fileName, true))
                {
                    ini.Load();
                    Assert.Equal("C:\\", ini.ReadString("Settings", "Name", "none"));
                    Assert.Equal(-1500, ini.ReadInteger("Settings", "Count", 7));
                    Assert.Equal(0.75f, ini.ReadFloat("Settings", "Scale", 0.5f));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(fileName);
            }
        }

        [Fact]
        public void LanguageTakesTheTranslationFileAndFallsBackWithoutKeyOrFile()
        {
            // Language looks in the running program's base directory, here the test's, for a file
            // named after the UI culture.
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "de-DE.lng");
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                File.WriteAllText(fileName, "[Strings]\nSettings=Einstellungen\n");
                Assert.Equal("Einstellungen", Language.GetString("Settings", "Settings"));
                // A key absent from [Strings] gets its fallback.
                Assert.Equal("Cancel", Language.GetString("Cancel", "Cancel"));
                // With the file gone, even a known key falls back.
                File.Delete(fileName);
                Assert.Equal("Settings", Language.GetString("Settings", "Settings"));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
                File.Delete(fileName);
            }
        }
    }
}
