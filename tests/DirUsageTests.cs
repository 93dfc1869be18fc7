/*
 * Tests the DirUsage toy: the gauge value for the drive it watches, and the settings dialog
 * reached through the first popup menu item. OK applies new values at once and saves them to
 * DirUsage.ini beside the DLL, where a second toy reads them back; Cancel changes nothing. Private
 * fields are read by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DirUsage;
using Xunit;

namespace Tests
{
    public class DirUsageTests
    {
        static object Field(object toy, string name)
        {
            // Reads a private instance field by name; if no such field exists, GetField returns
            // null and the call throws.
            return typeof(DirUsage.DirUsage).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(toy);
        }

        [Fact]
        public void GaugeShowsTheUsedShareOfTheFirstFixedDrive()
        {
            using (DirUsage.DirUsage toy = (DirUsage.DirUsage)Plugins.Create("DirUsage.dll"))
            {
                toy.Show();
                DriveInfo drive = new DriveInfo(toy.DriveLetter);
                Assert.Equal(DriveType.Fixed, drive.DriveType);
                // usagePercent holds a fraction from 0 to 1, compared to 3 decimal places: 40 GB
                // used of 100 GB gives 0.4.
                Assert.Equal((drive.TotalSize - drive.TotalFreeSpace) / (double)drive.TotalSize, (float)Field(toy, "usagePercent"), 3);
            }
        }

        /// <summary>
        /// Opens the settings dialog through the toy's popup menu, sets its values and closes it with result.
        /// </summary>
        static void RunSettings(DirUsage.DirUsage toy, DialogResult result, int refreshInterval, int zeroLevel, float scaling)
        {
            // The timer is armed before the click and polls every 50 ms until a settingsWindow is
            // open, then stops itself, fills in the values and sets DialogResult, which closes a
            // modally shown form.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                settingsWindow dialog = Application.OpenForms.OfType<settingsWindow>().FirstOrDefault();
                if (dialog == null)
                    return;
                timer.Stop();
                dialog.RefreshInterval = refreshInterval;
                dialog.ZeroLevel = zeroLevel;
                dialog.Scaling = scaling;
                dialog.DialogResult = result;
            };
            timer.Start();
            Assert.Equal("Settings", toy.PopupMenu.Items[0].Text);
            toy.PopupMenu.Items[0].PerformClick();
            timer.Dispose();
        }

        [Fact]
        public void SettingsApplyAndSaveOnOkForTheNextStartAndChangeNothingOnCancel()
        {
            string settings = Path.Combine(Plugins.Folder, "DirUsage.ini");
            // Deleting the file first makes the toy start from its defaults.
            File.Delete(settings);
            try
            {
                using (DirUsage.DirUsage toy = (DirUsage.DirUsage)Plugins.Create("DirUsage.dll"))
                {
                    toy.Show();
                    RunSettings(toy, DialogResult.Cancel, 5000, 150, 1f);
                    // Cancel leaves the default 2000 ms interval and writes no file.
                    Assert.Equal(2000, toy.RefreshInterval);
                    Assert.False(File.Exists(settings));

                    RunSettings(toy, DialogResult.OK, 5000, 150, 1f);
                    // OK applies the new interval to the running timer at once, not only at the
                    // next start.
                    Assert.Equal(5000, ((Timer)Field(toy, "timer")).Interval);
                    Assert.Equal(220, toy.Height);
                }
                // A second toy from the same DLL reads the saved file, proving the values persist.
                using (DirUsage.DirUsage toy = (DirUsage.DirUsage)Plugins.Create("DirUsage.dll"))
                {
                    Assert.Equal(5000, toy.RefreshInterval);
                    Assert.Equal(150, toy.ZeroLevel);
                    Assert.Equal(1f, toy.Scale);
                    // The drive letter is expected in the form DriveInfo.Name gives.
                    Assert.Equal(new DriveInfo(toy.DriveLetter).Name, toy.DriveLetter);
                }
            }
            finally
            {
                File.Delete(settings);
            }
        }

        [Fact]
        public void SettingsDialogListsReadyDrivesOnly()
        {
            using (settingsWindow dialog = new settingsWindow())
            {
                // The setter keeps only a drive that is listed; "/" exists on Unix, while an
                // unknown name leaves the selection empty.
                dialog.DriveLetter = "/";
                Assert.Equal("/", dialog.DriveLetter);
                dialog.DriveLetter = "no such drive";
                Assert.Equal(string.Empty, dialog.DriveLetter);
            }
        }
    }
}
