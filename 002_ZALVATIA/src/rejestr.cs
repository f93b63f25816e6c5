using System;
using System.Diagnostics;
using System.Security.Principal;
using Microsoft.Win32;

namespace ZALVATIA
{
    /// <summary>
    /// The program's values in the registry, HKCU\Software\ZALVATIA: one string value per name.
    /// </summary>
    static class rejestr
    {
        const string sciezka = @"Software\ZALVATIA";

        /// <summary>
        /// The stored value, or "" when it or the key is missing or cannot be read.
        /// </summary>
        public static string odczytRejestru(string nazwa)
        {
            try
            {
                using (RegistryKey k = Registry.CurrentUser.OpenSubKey(sciezka))
                {
                    if (k == null)
                        return "";
                    object w = k.GetValue(nazwa);
                    return w == null ? "" : w.ToString();
                }
            }
            catch (Exception e)
            {
                fileFunctions.loguj(e.ToString());
                return "";
            }
        }

        public static void zapisRejestru(string nazwa, string wartosc)
        {
            try
            {
                using (RegistryKey k = Registry.CurrentUser.CreateSubKey(sciezka))
                {
                    k.SetValue(nazwa, wartosc);
                }
            }
            catch (Exception e)
            {
                fileFunctions.loguj(e.ToString());
            }
        }

        /// <summary>
        /// Removes the named value; a missing one is no error.
        /// </summary>
        public static void usunKlucz(string nazwa)
        {
            try
            {
                using (RegistryKey k = Registry.CurrentUser.OpenSubKey(sciezka, true))
                {
                    if (k != null)
                        k.DeleteValue(nazwa, false);
                }
            }
            catch (Exception e)
            {
                fileFunctions.loguj(e.ToString());
            }
        }

        public static bool jestemAdminem()
        {
            try
            {
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Whether the serial port chosen last (saved as fullPortName with its kind, e.g.
        /// "USB/COM4") is port of kind typ ("USB" or "BT").
        /// </summary>
        public static bool typ_portu(string port, string typ)
        {
            return odczytRejestru("fullPortName") == typ + "/" + port;
        }

        /// <summary>
        /// All the program's stored values, one "name=value" a line, for the log.
        /// </summary>
        public static string zapamietaneDane()
        {
            string s = "";
            try
            {
                using (RegistryKey k = Registry.CurrentUser.OpenSubKey(sciezka))
                {
                    if (k != null)
                        foreach (string nazwa in k.GetValueNames())
                            s += nazwa + "=" + k.GetValue(nazwa) + "\r\n";
                }
            }
            catch (Exception e)
            {
                s += e.Message + "\r\n";
            }
            return s;
        }

        /// <summary>
        /// Date (yyyyMMdd) of the last update check the server answered; "" when there was none.
        /// </summary>
        public static string getLastCorrectUpdateCheck()
        {
            return odczytRejestru("sprawdzenieAktualizacji");
        }

        /// <summary>
        /// Saves the date (yyyyMMdd) of an answered update check; "" means today.
        /// </summary>
        public static void saveCorrectUpdateCheck(string data)
        {
            zapisRejestru("sprawdzenieAktualizacji", data == "" ? DateTime.Today.ToString("yyyyMMdd") : data);
        }

        /// <summary>
        /// The file an update is being downloaded to.
        /// </summary>
        public static void zapiszPlikAktualizacji(string plik)
        {
            zapisRejestru("plikAktualizacji", plik);
        }

        /// <summary>
        /// Marks that this run of the program has downloaded and unpacked an update, which takes
        /// effect when the program starts again.
        /// </summary>
        public static void zapiszAktualizacje()
        {
            zapisRejestru("aktualizacja", Process.GetCurrentProcess().Id.ToString() + "|" + odczytRejestru("plikAktualizacji"));
        }

        /// <summary>
        /// The update file unpacked by this run of the program (see zapiszAktualizacje), or "" when
        /// this run has unpacked none.
        /// </summary>
        public static string odczytAktualizacji()
        {
            string[] w = odczytRejestru("aktualizacja").Split(new char[] { '|' }, 2);
            if (w.Length == 2 && w[0] == Process.GetCurrentProcess().Id.ToString())
                return w[1];
            return "";
        }

        /// <summary>
        /// Date (yyyyMMdd) of the server version the user chose to skip.
        /// </summary>
        public static string odczytajPomijanaDate()
        {
            return odczytRejestru("pomijanaWersja");
        }

        public static void zapiszPomijanaWersje(string data)
        {
            zapisRejestru("pomijanaWersja", data);
        }
    }
}
