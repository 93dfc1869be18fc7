/*
 * Reads the tree GIF to learn its size and the centre colour of each animation frame, then samples
 * the loaded toy's centre pixel over time and requires every frame colour to appear, showing that
 * the toy cycles through all frames.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests
{
    public class GreenChristmasTreeTests
    {
        [Fact]
        public void TreeTakesTheGifSizeAndDrawsEachFrame()
        {
            HashSet<Color> frames = new HashSet<Color>();
            Size size;
            using (Bitmap gif = new Bitmap(Path.Combine(Plugins.Folder, "images", "GreenChristmasTree.gif")))
            {
                size = gif.Size;
                for (int i = 0; i < gif.GetFrameCount(FrameDimension.Time); i++)
                {
                    gif.SelectActiveFrame(FrameDimension.Time, i);
                    frames.Add(gif.GetPixel(size.Width / 2, size.Height / 2));
                }
            }
            // Two distinct centre colours make the frames tell apart by one pixel.
            Assert.Equal(2, frames.Count);

            HashSet<Color> shown = new HashSet<Color>();
            using (GreenChristmasTree.GreenChristmasTree toy = (GreenChristmasTree.GreenChristmasTree)Plugins.Create("GreenChristmasTree.dll"))
            {
                Assert.Equal(size, toy.Size);
                // Samples every 100 ms, up to 50 times (about 5 seconds), stopping early once
                // every frame colour has been seen.
                for (int i = 0; i < 50 && !shown.IsSupersetOf(frames); i++)
                {
                    Thread.Sleep(100);
                    using (Bitmap canvas = new Bitmap(size.Width, size.Height))
                    {
                        toy.DrawToBitmap(canvas, new Rectangle(Point.Empty, size));
                        shown.Add(canvas.GetPixel(size.Width / 2, size.Height / 2));
                    }
                }
            }
            // xUnit's Subset takes the superset first, so this checks that every frame colour is
            // among the shown ones.
            Assert.Subset(shown, frames);
        }
    }
}
