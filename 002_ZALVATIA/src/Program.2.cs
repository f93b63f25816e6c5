/*
 * Starts the Windows Forms app, passing the command-line arguments to the main window, and sends
 * unhandled exceptions from UI threads or the app domain to one handler. That handler logs the
 * exception text, shows it with the version in an error box, then calls zrzuc.
 */
using System;
using System.Windows.Forms;
 
namespace ZALVATIA
{
    static class Program
    {
        /// <summary>
        /// Punkt wejścia głównego dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Both handlers are attached before Application.Run, so errors thrown while the window
            // is built or running reach errorInfo.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);            
            Application.Run(new MainWnd(args));
        }

        private static void errorInfo(Exception ex)
        {
            fileFunctions.loguj(ex.ToString());
            // The Replace changes only the displayed text; the log keeps the raw text.
            MessageBox.Show("Telnelix Stampa (" + MainWnd.wersja + "; " + MainWnd.wersjaZDnia + ")\nBłąd ogólny:\n" + ex.ToString().Replace("zwrci", "zwróci"), "Błąd",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            fileFunctions.zrzuc();
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs ex)
        {
            errorInfo(ex.Exception);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs ex)
        {
            // ExceptionObject is typed as object, so this cast assumes an Exception was thrown.
            errorInfo((Exception)ex.ExceptionObject);
        }
    }  
}
