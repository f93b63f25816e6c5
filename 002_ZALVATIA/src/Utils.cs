using System;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Text;

namespace ZALVATIA
{
    static class Utils
    {
        /// <summary>
        /// True when a fixed public host answers a ping; any failure, including Ping throwing,
        /// counts as no Internet.
        /// </summary>
        public static bool internetDostepny()
        {
            try
            {
                return new Ping().Send("8.8.8.8", 3000).Status == IPStatus.Success;
            }
            catch (Exception ex)
            {
                fileFunctions.loguj(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Opens an address (a web page, a mailto link) in the desktop's program for it. Mono's
        /// Process.Start of an address finds none on Linux, so there it goes to xdg-open.
        /// </summary>
        public static void otworzAdres(string adres)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + adres + "\"") { UseShellExecute = false });
            else
                Process.Start(adres);
        }

        /// <summary>
        /// One byte of ISO 8859-2 (Latin-2) text as the character it stands for: 0xB1 gives 'ą'.
        /// </summary>
        public static char lat2win(byte b)
        {
            return Encoding.GetEncoding(28592).GetChars(new byte[] { b })[0];
        }
    }
}
