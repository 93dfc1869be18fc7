using System;
using System.Drawing;
using System.Globalization;

namespace Calmetro.Sage {
	public sealed class FontResolver {

		#region Font Support

		/// <summary>
		/// Font resolver: either return specified font or one that is closest to the font
		/// that user should be using on Win9x or Win2000
		/// </summary>
		/// <param name="familyName">Font family name.</param>
		/// <param name="emSize">Font size.</param>
		public static Font ResolveFont(string familyName, float emSize) {
			return ResolveFont(familyName, emSize, FontStyle.Regular, GraphicsUnit.Point);
		}

		public static Font ResolveFont(string familyName, float emSize, FontStyle fontStyle, GraphicsUnit unit) {
			// Vista and later return the requested font as is.
			if (InteropHelper.RunningOnVista) {
				return new Font(familyName, emSize, fontStyle, unit);
			}
			// Only Segoe UI names get the Verdana fallback; other families pass through unchanged.
			if (familyName.StartsWith("Segoe UI", true, CultureInfo.InvariantCulture)) {
				Font result = new Font(familyName, emSize, fontStyle, unit);
				// GDI+ substitutes another family when the requested one is not installed, so a
				// Name differing from familyName signals Segoe UI is absent; the probe Font must
				// then be disposed before retrying.
				if (result.Name == familyName) return result;
				else {
					result.Dispose();
					familyName = "Verdana";
				}
			}

			return new Font(familyName, emSize, fontStyle, unit);
		}
		#endregion
	}
}
