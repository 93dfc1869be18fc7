using System;
using System.Diagnostics;

namespace Calmetro.Sage {
	public static class FileExecutor {
		/// <summary>
		/// Opens a file, program or URL as the desktop would. Mono 6.6 and later cannot open a URL
		/// through shell execute (mono/mono issue 19836), so outside Windows the name goes to xdg-open.
		/// </summary>
		/// <param name="fileName">File, program or URL.</param>
		/// <param name="parameters">Command line parameters, or null.</param>
		public static void Execute(string fileName, string parameters) {
			ProcessStartInfo info;
			if (Environment.OSVersion.Platform == PlatformID.Unix && string.IsNullOrEmpty(parameters)) {
				info = new ProcessStartInfo("xdg-open", "\"" + fileName + "\"");
				info.UseShellExecute = false;
			}
			else {
				info = new ProcessStartInfo(fileName, parameters ?? string.Empty);
				info.UseShellExecute = true;
			}
			using (Process.Start(info)) {
			}
		}
	}
}
