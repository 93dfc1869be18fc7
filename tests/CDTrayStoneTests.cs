/*
 * Loads the CD tray stone from its DLL as the host does, checks its logo size and description, and
 * runs it twice, expecting the first run to open the door and the second to close it.
 */
using System;
using System.Drawing;
using System.IO;
using Krento.RollingStones;
using Xunit;

namespace Tests
{
    public class CDTrayStoneTests
    {
        [Fact]
        public void StoneShowsLogoAndDescriptionAndOpensThenClosesTheTray()
        {
            string log = Path.GetTempFileName();
            // WINMM_LOG names the temp file whose lines record each door command; it is unset in
            // finally so it does not carry into later tests.
            Environment.SetEnvironmentVariable("WINMM_LOG", log);
            try
            {
                RollingStoneTask stone = (RollingStoneTask)Plugins.Create("CDTrayStone.dll");
                Assert.Equal(new Size(FileImage.ImageSize, FileImage.ImageSize), stone.Logo.Size);
                Assert.Equal("Open CD tray", stone.TargetDescription);
                stone.Run();
                stone.Run();
                Assert.Equal(new[] {
                    "winmm stand-in: set CDAudio door open -> door open",
                    "winmm stand-in: set CDAudio door closed -> door closed" }, File.ReadAllLines(log));
            }
            finally
            {
                Environment.SetEnvironmentVariable("WINMM_LOG", null);
                File.Delete(log);
            }
        }
    }
}
