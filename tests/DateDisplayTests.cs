/*
 * Checks DateDisplayToy: its culture-dependent month and weekday names, its drawing of the date
 * onto the calendar page picture, and the left click that opens a page for today. The click test
 * puts a script named xdg-open first on PATH, so the request is written to a file instead of
 * opening a browser.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DateDisplay;
using Xunit;

namespace Tests
{
    public class DateDisplayTests
    {
        [Fact]
        public void MonthAndWeekdayNamesFollowTheCultureAndRejectInvalidArguments()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal("Januar", DateDisplayToy.MonthName(1, false));
                Assert.Equal("Dez", DateDisplayToy.MonthName(12, true));
                // Months outside 1 to 12 give an empty string rather than throwing.
                Assert.Equal(string.Empty, DateDisplayToy.MonthName(0, false));
                Assert.Equal(string.Empty, DateDisplayToy.MonthName(13, false));
                // de-DE weeks start on Monday.
                Assert.Equal("Montag", DateDisplayToy.WeekdayName(1, false, FirstDayOfWeek.System));
                Assert.Equal("Sonntag", DateDisplayToy.WeekdayName(1, false, FirstDayOfWeek.Sunday));
                // With weeks starting Wednesday, day 1 is Wednesday and day 7 is Tuesday,
                // abbreviated "Di" in de-DE.
                Assert.Equal("Di", DateDisplayToy.WeekdayName(7, true, FirstDayOfWeek.Wednesday));
                Assert.Equal(string.Empty, DateDisplayToy.WeekdayName(8, false, FirstDayOfWeek.Sunday));
                Assert.Equal(string.Empty, DateDisplayToy.WeekdayName(1, false, (FirstDayOfWeek)8));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void LoadedToyDrawsTheDateOnThePage()
        {
            using (DateDisplayToy toy = (DateDisplayToy)Plugins.Create("DateDisplay.dll"))
            using (Bitmap page = new Bitmap(typeof(DateDisplayToy).Assembly.GetManifestResourceStream("DateDisplay.images.calendar.png")))
            using (Bitmap shown = new Bitmap(toy.Width, toy.Height))
            {
                toy.Show();
                toy.DrawToBitmap(shown, new Rectangle(0, 0, toy.Width, toy.Height));
                Assert.Equal(page.Size, shown.Size);
                // Pixel (1,1) is expected untouched by the date text, showing the page is drawn as
                // the background.
                Assert.Equal(page.GetPixel(1, 1), shown.GetPixel(1, 1));
                int changed = 0;
                for (int x = 0; x < page.Width; x++)
                    for (int y = 0; y < page.Height; y++)
                        if (page.GetPixel(x, y) != shown.GetPixel(x, y))
                            changed++;
                // More than 100 differing pixels shows that date text was drawn on the page.
                Assert.True(changed > 100, "only " + changed + " pixels differ from the blank page");
            }
        }

        [Fact]
        public void LeftClickOpensTodaysWikipediaPage()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string record = Path.Combine(folder, "opened");
            string path = Environment.GetEnvironmentVariable("PATH");
            Directory.CreateDirectory(folder);
            // The script writes its first argument to a .part file and renames it, so record
            // appears only once complete and the polling below never reads a half-written URL.
            File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\nprintf %s \"$1\" > " + record + ".part && mv " + record + ".part " + record + "\n");
            Process.Start("chmod", "+x " + Path.Combine(folder, "xdg-open")).WaitForExit();
            // Prepending the folder makes a program started by the bare name xdg-open, as
            // FileExecutor.Execute does on Unix without parameters, find this script first.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            try
            {
                using (ClickableToy toy = new ClickableToy())
                {
                    toy.ClickButton(MouseButtons.Left);
                    // Polls up to 100 times at 100 ms, about 10 seconds, since the script runs as
                    // a separate process.
                    for (int i = 0; i < 100 && !File.Exists(record); i++)
                        Thread.Sleep(100);
                }
                DateTime today = DateTime.Today;
                // The expected URL ends with the invariant month name and the day, e.g. January 5
                // gives "January_5".
                Assert.Equal("http://en.wikipedia.org/wiki/" + CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(today.Month) + "_" + today.Day, File.ReadAllText(record));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(folder, true);
            }
        }

        class ClickableToy : DateDisplayToy
        {
            /// <summary>
            /// Gives the subclass the same current folder that CreatePlugin passes to a loaded toy.
            /// </summary>
            public ClickableToy() : base(Plugins.Folder)
            {
            }

            public void ClickButton(MouseButtons button)
            {
                // OnMouseClick is protected, so this subclass exposes it to raise one click at
                // (10,10) without a real mouse.
                OnMouseClick(new MouseEventArgs(button, 1, 10, 10, 0));
            }
        }
    }
}
