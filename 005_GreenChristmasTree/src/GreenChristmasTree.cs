/*
 * Loads an animated GIF from the toy's images folder, sizes the toy to it, and redraws it whenever
 * the animator signals a new frame. The constructor registers HandleFrameChanged, which repaints
 * through RepaintBase, and Dispose unregisters it before releasing the image.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Krento.Toys;

namespace GreenChristmasTree
{
    /// <summary>
    /// Demonstrates image animation capabilities
    /// </summary>
    public class GreenChristmasTree : ToyBase
    {
        public GreenChristmasTree(string currentFolder)
            : base(currentFolder)
        {
            Image = Image.FromFile(Path.Combine(CurrentFolder, @"images/GreenChristmasTree.gif"));

            if (Image != null)
            {
                Width = Image.Width;
                Height = Image.Height;
            }

            // A single-frame image cannot animate, so no handler is registered and nothing here
            // repaints it.
            if (ImageAnimator.CanAnimate(Image))
            {
                ImageAnimator.Animate(Image, new EventHandler(HandleFrameChanged));    
            }
        }

        private void RepaintBase()
        {
            // Advances the image to its current frame before drawing; otherwise the same frame
            // would be drawn again.
            ImageAnimator.UpdateFrames();
            Clear();

            Canvas.SmoothingMode = SmoothingMode.HighQuality;
            Canvas.DrawImage(Image, new RectangleF(0, 0, Width, Height));

            Update(true);
        }

        private void HandleFrameChanged(object sender, EventArgs e)
        {
            RepaintBase();
        }

        protected override void Dispose(bool disposing)
        {
            if (Image != null)
            {
                // Unregisters the handler first so no frame callback touches the image after it is
                // disposed.
                ImageAnimator.StopAnimate(Image, HandleFrameChanged);
                Image.Dispose();
                Image = null;
            }
            base.Dispose(disposing);
        }
    }
}
