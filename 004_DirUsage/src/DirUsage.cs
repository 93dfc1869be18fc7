/*
 * Shows how full one disk drive is as a gauge that the host draws itself: four bitmaps are stacked
 * so that a fill band rises from a zero line in proportion to the used space, and the drive name
 * and percentage are written on top. Settings are read from an ini file in the constructor and
 * written back after the settings dialog closes with OK. Refresh runs in two stages: a numbered
 * host timer waits one interval, then its tick turns on a timer that re-reads capacity and usage
 * and repaints every interval. GetCapacity must run before GetUsage, and ApplyScale needs the
 * bitmaps already loaded.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Krento.Toys;
using Calmetro.Sage;

namespace DirUsage
{
    public class DirUsage : ToyBase
    {

        /// <summary>
        /// Y position, in unscaled image pixels, of the gauge's empty line; the fill band grows
        /// upward from it.
        /// </summary>
        private int zeroLevel = 162;
        private int refreshInterval = 2000;
        private float scale = 0.6f;
        private Bitmap background;
        private Bitmap fill;
        private Bitmap topImage;
        private Bitmap bottomImage;
        /// <summary>
        /// Set only by ApplyScale from zeroLevel, scale and the image heights; painting reads these
        /// cached values.
        /// </summary>
        private float scaledZeroLevel;
        private float scaledBottomImageHeight;
        private float scaledTopImageHeight;
        private string driveLetter = string.Empty;
        /// <summary>
        /// Number of the host timer used as the start delay; StartTimer, StopTimer and
        /// HandleTimerTick identify it by this value.
        /// </summary>
        private int pauseTimer = 2;
        private float usageBytes;
        /// <summary>
        /// A fraction from GetUsage (0.25 for a quarter used), multiplied by 100 only when drawn.
        /// </summary>
        private float usagePercent;
        private float capacityBytes;
        /// <summary>
        /// Periodic refresh timer, enabled from HandleTimerTick once the start delay has elapsed.
        /// </summary>
        private Timer timer = new Timer();

        public DirUsage(string currentFolder)
            : base(currentFolder)
        {

            this.CustomPaint = true;
            this.Painting += new PaintEventHandler(DirUsage_Paint);

            // Images load before the configuration because the ZeroLevel and Scale setters call
            // ApplyScale, which reads the bitmap sizes, whenever an ini value differs from the
            // field default.
            LoadImages();
            ReadConfiguration();

            // The interval is set after ReadConfiguration so the stored value applies; the refresh
            // timer is enabled later by the delay timer's tick.
            timer.Interval = refreshInterval;
            timer.Tick += new EventHandler(timer_Tick);
            StartTimer(pauseTimer, refreshInterval);

            CreateMenus();


        }

        protected override void ReadConfiguration()
        {
            base.ReadConfiguration();
            MemIniFile ini = new MemIniFile(SettingsFileName, true);
            ini.Load();
            // Each default equals the field initializer, so a missing key leaves the setter's
            // change check false and triggers no refresh; a stored value that differs runs the
            // full setter.
            this.DriveLetter = ini.ReadString("Settings", "DriveLetter", string.Empty);
            this.RefreshInterval = ini.ReadInteger("Settings", "RefreshInterval", 2000);
            this.ZeroLevel = ini.ReadInteger("Settings", "ZeroLevel", 162);
            this.Scale = ini.ReadFloat("Settings", "Scale", 0.6f);
            ini.Dispose();
        }

        protected override void SaveConfiguration()
        {
            MemIniFile ini = new MemIniFile(this.SettingsFileName);
            ini.Load();
            // Writes the property, not the field, so when no drive was chosen, the automatically
            // picked fixed drive is the one stored.
            ini.WriteString("Settings", "DriveLetter", this.DriveLetter);
            ini.WriteInteger("Settings", "RefreshInterval", this.RefreshInterval);
            ini.WriteInteger("Settings", "ZeroLevel", this.ZeroLevel);
            ini.WriteFloat("Settings", "Scale", this.Scale);
            ini.Save();
            ini.Dispose();
            base.SaveConfiguration();
        }

        public string DriveLetter
        {
            get
            {
                // An empty field means no drive was chosen: the first fixed, ready drive is
                // returned but not stored, so the choice is made again on every read. Returns
                // empty when there is no such drive.
                if (driveLetter.Equals(string.Empty))
                {
                    DriveInfo[] drives = DriveInfo.GetDrives();
                    foreach (DriveInfo drive in drives)
                    {
                        if (drive.DriveType == DriveType.Fixed && drive.IsReady)
                        {
                            return drive.ToString();
                        }
                    }
                    return string.Empty;
                }
                else
                {
                    return this.driveLetter;
                }
                
            }
            set
            {
                // Compares with the field, not the getter, so setting empty while a drive is being
                // picked automatically counts as no change.
                if (driveLetter != value)
                {
                    driveLetter = value;
                    // Capacity must be read before usage, which subtracts free space from it.
                    GetCapacity();
                    GetUsage();
                    Repaint();
                    Update(true);
                }
            }
        }

        public int RefreshInterval
        {
            get
            {
                return this.refreshInterval;
            }
            set
            {
                if (!this.refreshInterval.Equals(value))
                {
                    this.refreshInterval = value;
                    // The refresh timer stops and takes the new interval; the one-shot delay timer
                    // restarts, and its tick enables the refresh timer again.
                    timer.Enabled = false;
                    timer.Interval = this.refreshInterval;
                    StopTimer(this.pauseTimer);
                    StartTimer(pauseTimer, this.refreshInterval);
                }
            }
        }

        public int ZeroLevel
        {
            get
            {
                 return this.zeroLevel;
            }
            set
            {
                if (this.zeroLevel != value)
                {
                    // ApplyScale recomputes the scaled zero line before the redraw reads it.
                    this.zeroLevel = value;
                    ApplyScale();
                    Repaint();
                    Update(true);
                }
            }
        }

        public float Scale
        {
            get
            {
                return this.scale;
            }
            set
            {
                if (this.scale != value)
                {
                    this.scale = value;
                    ApplyScale();
                    Repaint();
                    Update(true);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Stopping the timer first means no later tick repaints with the bitmaps released
            // below.
            timer.Enabled = false;
            timer.Dispose();

            if (background != null)
            {
                background.Dispose();
                background = null;
            }

            if (fill != null)
            {
                fill.Dispose();
                fill = null;
            }

            if (topImage != null)
            {
                topImage.Dispose();
                topImage = null;
            }

            if (bottomImage != null)
            {
                bottomImage.Dispose();
                bottomImage = null;
            }

            base.Dispose(disposing);
        }

        protected override void HandleTimerTick(int timerNumber)
        {
            // The delay timer fires once: it is stopped on its first tick and hands over to the
            // refresh timer, and every timer number still reaches the base handler.
            if (timerNumber == pauseTimer)
            {
                StopTimer(this.pauseTimer);
                if (!timer.Enabled)
                {
                    timer.Enabled = true;
                }
            }
            base.HandleTimerTick(timerNumber);
        }

        private void timer_Tick(object sender, EventArgs e)
        {

            // Each tick re-reads both values from the drive, so a change in free space shows
            // within one interval.
            GetCapacity();
            GetUsage();
            Repaint();
            Update(true);

        }

        private void ApplyScale()
        {
            // Window size follows the background bitmap; for example, a 200-pixel-wide background
            // at scale 0.6 gives Width 120. The zero line and the top and bottom image heights use
            // the same factor so all layers stay aligned.
            this.Width = Convert.ToInt32(background.Width * scale);
            this.Height = Convert.ToInt32(background.Height * scale);
            scaledZeroLevel = this.zeroLevel * scale;
            scaledBottomImageHeight = this.bottomImage.Height * scale;
            scaledTopImageHeight = this.topImage.Height * scale;
        }

        public void GetCapacity()
        {
            // Reset first so that an empty drive name, or a drive that isn't ready, leaves
            // capacity at 0.
            this.capacityBytes = 0;
            if (!DriveLetter.Equals(string.Empty))
            {
                DriveInfo d = new DriveInfo(DriveLetter);
                if (d.IsReady)
                {
                    this.capacityBytes = d.TotalSize;
                }
            }
        }

        public void GetUsage()
        {
            this.usageBytes = 0;
            this.usagePercent = 0;
            if (!DriveLetter.Equals(string.Empty))
            {
                DriveInfo d = new DriveInfo(DriveLetter);
                if (d.IsReady)
                {
                    // Example: 500 GB capacity and 375 GB free give usageBytes 125 GB and
                    // usagePercent 0.25. Uses the capacityBytes already stored by GetCapacity
                    // rather than reading it here.
                    this.usageBytes = this.capacityBytes - d.TotalFreeSpace;
                    this.usagePercent = usageBytes / this.capacityBytes;
                    
                }
          }
        }

        private void LoadImages()
        {
            background = (Bitmap)LoadImage(@"images\main.png");
            fill = (Bitmap)LoadImage(@"images\fill.png");
            bottomImage = (Bitmap)LoadImage(@"images\bottom.png");
            topImage = (Bitmap)LoadImage(@"images\top.png");
        }

        private void CreateMenus()
        {
            IKrentoMenuItem item = this.PopupMenu.AddMenuItem(new EventHandler(settingsMenu_Execute));
            item.Caption = Language.GetString("Settings", "Settings");
        }

        private void settingsMenu_Execute(object obj, EventArgs e)
        {
            // Current values are copied into the dialog and, on OK, copied back through the
            // setters, each of which refreshes only if its value changed; the dialog is disposed
            // whether or not it was accepted.
            settingsWindow f = new settingsWindow();
            try
            {
                f.DriveLetter = DriveLetter;
                f.RefreshInterval = RefreshInterval;
                f.ZeroLevel = ZeroLevel;
                f.Scaling = Scale;

                if (f.ShowDialog(Cursor.Position) == DialogResult.OK)
                {
                    DriveLetter = f.DriveLetter;
                    RefreshInterval = f.RefreshInterval;
                    ZeroLevel = f.ZeroLevel;
                    Scale = f.Scaling;
                    // Saved after all four setters so the file holds the final values.
                    SaveConfiguration();

                }
            }
            finally
            {
                f.Dispose();
                f = null;
            }

        }

        private void DirUsage_Paint(object sender, PaintEventArgs e)
        {
            this.Clear();
            // The band's top moves up from the zero line as usage grows: with zeroLevel 162 and
            // scale 0.6 the zero line is at 97.2, and 25% usage puts usagePixel at 72.9, so the
            // fill is 24.3 high.
            float usagePixel = scaledZeroLevel - scaledZeroLevel * usagePercent;
            RectangleF rcFill = new RectangleF(0, usagePixel, this.Width, scaledZeroLevel - usagePixel);
            RectangleF rcMain = new RectangleF(0, 0, this.Width, this.Height);
            RectangleF rcBottom = new RectangleF(0, scaledZeroLevel, this.Width, scaledBottomImageHeight);
            RectangleF rcTop = new RectangleF(0, usagePixel, this.Width, scaledTopImageHeight);
           
            // The draw order sets the stacking: fill first, then the top cap at the band's upper
            // edge, then the bottom piece below the zero line, and the background last over all of
            // them.
            Canvas.DrawImage(fill, rcFill);
            Canvas.DrawImage(topImage, rcTop);
            Canvas.DrawImage(bottomImage, rcBottom);
            Canvas.DrawImage(background,rcMain);

            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                // F01 gives one decimal place, so 0.25 is shown as 25.0 (with the current
                // culture's separator).
                double forDisplay = usagePercent * 100;
                string text = "N/A";
                // With no drive the text is N/A and the gauge shows no fill, since GetUsage left
                // the fraction at 0.
                if (!DriveLetter.Equals(string.Empty))
                {
                    text = string.Format("{0}: \n{1}%", DriveLetter, forDisplay.ToString("F01"));
                }

                Canvas.DrawString(text, SystemFonts.DefaultFont, Brushes.White, new RectangleF(0, 0, this.Width,
                    this.Height), sf);
            }
           

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Measuring and sizing run here, after base.OnLoad and with images and settings in
            // place, so the first paint has real values.
            GetCapacity();
            GetUsage();
            ApplyScale();

            Repaint();
            Update(true);

        }   
 

    }
}
