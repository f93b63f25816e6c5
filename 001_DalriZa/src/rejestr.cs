using System;
using Microsoft.Win32;

namespace DalriZa
{
    /// <summary>
    /// zapis i odczyt ustawień programu w rejestrze (HKCU\Software\DalriZa)
    /// </summary>
    static class rejestr
    {
        private const string kluczProgramu = @"Software\DalriZa";

        /// <summary>
        /// odczytuje wartość z rejestru
        /// </summary>
        /// <param name="nazwa">nazwa wartości</param>
        /// <returns>wartość lub "", gdy jej brak</returns>
        public static string odczytRejestru(string nazwa)
        {
            using (RegistryKey klucz = Registry.CurrentUser.OpenSubKey(kluczProgramu))
            {
                if (klucz == null)
                    return "";

                object wartosc = klucz.GetValue(nazwa);
                if (wartosc == null)
                    return "";

                return wartosc.ToString();
            }
        }

        /// <summary>
        /// zapisuje wartość do rejestru
        /// </summary>
        /// <param name="nazwa">nazwa wartości</param>
        /// <param name="wartosc">wartość</param>
        public static void zapisRejestru(string nazwa, string wartosc)
        {
            using (RegistryKey klucz = Registry.CurrentUser.CreateSubKey(kluczProgramu))
            {
                klucz.SetValue(nazwa, wartosc);
            }
        }

        /// <summary>
        /// wszystkie zapamiętane wartości w postaci nazwa\0wartość\n...
        /// </summary>
        public static string zapamietaneDane()
        {
            string dane = "";
            using (RegistryKey klucz = Registry.CurrentUser.OpenSubKey(kluczProgramu))
            {
                if (klucz == null)
                    return dane;

                foreach (string nazwa in klucz.GetValueNames())
                    dane = dane + nazwa + "\0" + klucz.GetValue(nazwa).ToString() + "\n";
            }
            return dane;
        }
    }
}
