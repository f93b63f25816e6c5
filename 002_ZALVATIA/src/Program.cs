using System;
using System.Windows.Forms;

namespace ZALVATIA {
	static class Program {
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			// Must run before the first window is created, or WinForms throws.
			Application.SetCompatibleTextRenderingDefault(false);

			var wnd = new MainWnd();
			Application.Run(wnd);
		}
	}
}
