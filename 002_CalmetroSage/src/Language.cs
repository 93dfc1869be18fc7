using System;
using System.Globalization;
using System.IO;

namespace Calmetro.Sage {
	public static class Language {
		/// <summary>
		/// Section of the translation file that holds the strings.
		/// </summary>
		private const string Section = "Strings";

		/// <summary>
		/// Returns the translation of key for the current UI culture, read from the translation file
		/// beside the running program (for example de-DE.lng, an INI file whose [Strings] section
		/// holds key=text lines), or fallback when the file or the key is missing.
		/// </summary>
		public static string GetString(string key, string fallback) {
			string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CultureInfo.CurrentUICulture.Name + ".lng");
			using (MemIniFile ini = new MemIniFile(fileName, true)) {
				ini.Load();
				return ini.ReadString(Section, key, fallback);
			}
		}
	}
}
