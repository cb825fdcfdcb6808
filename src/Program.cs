using System;
using System.Windows.Forms;
using System.IO;

namespace ComicsEditor {
	static class Program {
		/// <summary>
		/// Головная точка входа в приложение.
		/// </summary>
		[STAThread]
		static void Main() {
			// The cache folder sits beside the executable and must be set, and exist, before any
			// reader calls GetStream.
			ComicInfo.CachePath = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + "Cache";
			Directory.CreateDirectory(ComicInfo.CachePath);
			Downloader.Default = new Downloader();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false); 
			Application.Run(new Form1());
		}
	}
}
