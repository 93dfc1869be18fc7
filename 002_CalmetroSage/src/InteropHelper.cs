using System;

namespace Calmetro.Sage {
	public static class InteropHelper {
		/// <summary>
		/// True on Windows NT 6.0 (Vista) and later.
		/// </summary>
		public static bool RunningOnVista {
			get {
				return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6;
			}
		}
	}
}
