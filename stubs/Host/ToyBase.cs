// Stand-in for the host program's toy types (namespace Krento.Toys): a borderless window that
// shows an off-screen canvas, with numbered timers, a settings file and a popup menu. Only the
// members that the toys use.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Krento.Toys
{
    public interface IKrentoMenuItem
    {
        string Caption { get; set; }
    }

    /// <summary>
    /// The toy's popup menu, shown on right click.
    /// </summary>
    public class KrentoMenu : ContextMenuStrip
    {
        public IKrentoMenuItem AddMenuItem(EventHandler onClick)
        {
            KrentoMenuItem item = new KrentoMenuItem();
            item.Click += onClick;
            Items.Add(item);
            return item;
        }

        private class KrentoMenuItem : ToolStripMenuItem, IKrentoMenuItem
        {
            public string Caption
            {
                get { return Text; }
                set { Text = value; }
            }
        }
    }

    public class ToyBase : Form
    {
        private Bitmap canvasBitmap;
        private Graphics canvas;
        private readonly Dictionary<int, Timer> timers = new Dictionary<int, Timer>();
        private readonly List<Timer> intervals = new List<Timer>();

        public ToyBase(string currentFolder)
        {
            CurrentFolder = currentFolder;
            FormBorderStyle = FormBorderStyle.None;
            PopupMenu = new KrentoMenu();
            ContextMenuStrip = PopupMenu;
        }

        public string CurrentFolder { get; private set; }

        /// <summary>
        /// The toy's INI file in its folder.
        /// </summary>
        public string SettingsFileName
        {
            get { return Path.Combine(CurrentFolder, GetType().Name + ".ini"); }
        }

        public KrentoMenu PopupMenu { get; private set; }

        public Image Image { get; set; }

        /// <summary>
        /// When set, Repaint raises Painting to draw on the canvas.
        /// </summary>
        public bool CustomPaint { get; set; }

        public event PaintEventHandler Painting;

        /// <summary>
        /// Graphics of the off-screen bitmap that the toy shows, of the toy's size.
        /// </summary>
        public Graphics Canvas
        {
            get
            {
                if (canvasBitmap == null || canvasBitmap.Width != Width || canvasBitmap.Height != Height)
                {
                    DisposeCanvas();
                    canvasBitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1));
                    canvas = Graphics.FromImage(canvasBitmap);
                }
                return canvas;
            }
        }

        public void Clear()
        {
            Canvas.Clear(Color.Transparent);
        }

        public void Repaint()
        {
            if (CustomPaint && Painting != null)
                Painting(this, new PaintEventArgs(Canvas, new Rectangle(0, 0, Width, Height)));
        }

        /// <summary>
        /// Shows the canvas on screen; may be called from any thread.
        /// </summary>
        public void Update(bool full)
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(Invalidate));
            else
                Invalidate();
        }

        /// <summary>
        /// Loads a picture from a path relative to CurrentFolder, written with '\'.
        /// </summary>
        public Image LoadImage(string fileName)
        {
            return Image.FromFile(Path.Combine(CurrentFolder, fileName.Replace('\\', Path.DirectorySeparatorChar)));
        }

        public void StartTimer(int number, int interval)
        {
            Timer timer;
            if (!timers.TryGetValue(number, out timer))
            {
                timer = new Timer();
                timer.Tick += delegate { HandleTimerTick(number); };
                timers[number] = timer;
            }
            timer.Interval = interval;
            timer.Start();
        }

        public void StopTimer(int number)
        {
            Timer timer;
            if (timers.TryGetValue(number, out timer))
                timer.Stop();
        }

        protected virtual void HandleTimerTick(int timerNumber)
        {
        }

        /// <summary>
        /// Calls method every interval milliseconds while the toy lives.
        /// </summary>
        public void SetInterval(MethodInvoker method, int interval)
        {
            Timer timer = new Timer();
            timer.Interval = interval;
            timer.Tick += delegate { method(); };
            timer.Start();
            intervals.Add(timer);
        }

        protected virtual void ReadConfiguration()
        {
        }

        protected virtual void SaveConfiguration()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (canvasBitmap != null)
                e.Graphics.DrawImage(canvasBitmap, 0, 0);
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Timer timer in timers.Values)
                    timer.Dispose();
                foreach (Timer timer in intervals)
                    timer.Dispose();
                DisposeCanvas();
                PopupMenu.Dispose();
            }
            base.Dispose(disposing);
        }

        private void DisposeCanvas()
        {
            if (canvas != null)
            {
                canvas.Dispose();
                canvasBitmap.Dispose();
            }
        }
    }
}
