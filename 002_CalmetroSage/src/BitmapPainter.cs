using System.Drawing;
using System.Drawing.Drawing2D;

namespace Calmetro.Sage {
	public static class BitmapPainter {
		/// <summary>
		/// Returns a new bitmap of the given size with the source drawn scaled into it.
		/// </summary>
		public static Bitmap ResizeBitmap(Bitmap source, int width, int height) {
			Bitmap result = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(result)) {
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(source, 0, 0, width, height);
			}
			return result;
		}
	}
}
