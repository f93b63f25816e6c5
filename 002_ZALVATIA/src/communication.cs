/*
 * Binds native functions in comm.dll and builds two helpers on them. _setData pushes the shared
 * strings aS, lS and hS into the library. checkServiceman sends credentials through sendData, logs
 * the reply, and reads its XML for name, tax number, module access and validity. On success it
 * records the serviceman with DaneSerwisantaFirmy.dodajSerwisanta. A null return means success and
 * any other return is a message for the user.
 */
using System;
using System.Xml;

namespace ZALVATIA
{
    class communication
    {
        [System.Runtime.InteropServices.DllImport("comm.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern void getData1(ref int x1, ref int x2, ref int x3);
        [System.Runtime.InteropServices.DllImport("comm.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern void setData(String s1, String s2, String s3);
        [System.Runtime.InteropServices.DllImport("comm.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern string sendData(string danePliku, string uprawnienia, string haslo, string nip, bool zmianaZapis, ref string odpowiedz);
        [System.Runtime.InteropServices.DllImport("comm.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern void setLog(bool log, string nazwa);
        [System.Runtime.InteropServices.DllImport("comm.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern int logFactoryService(String u, String p, String c_id, String c_s, ref string token);
        [System.Runtime.InteropServices.DllImport("comm.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern void setTest(bool test);
        [System.Runtime.InteropServices.DllImport("comm.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern int checkFactoryService(String un, string code, string number, ref string errorDescription, string token);

        /// <summary>
        /// Shared statics that start empty; _setData passes the first three to setData in the order
        /// aS, lS, hS.
        /// </summary>
        public static String aS = "";
        public static String lS = "";
        public static String hS = "";
        public static String c_s = "";
        public static String c_i = "";
        public static String u = "";
        public static String p = "";
        public communication()
        {
        }

        public static void _setData()
        {
            // Any exception from the native call, such as comm.dll failing to load, is dropped.
            try
            {
                setData(aS, lS, hS);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// The ref parameters are filled as their elements are read, so they may hold partial data
        /// when a message is returned. przeterminowane keeps the caller's value if no identyfikator
        /// element arrives.
        /// </summary>
        public static string checkServiceman(string uprawnienia, string haslo, ref string NIP, ref string imie, ref string nazwisko, ref string wazneDo, ref bool przeterminowane)
        {
            string response = "";
            XmlDocument doc;
            // A non-null result is an error text, which is logged and returned as is; the reply
            // itself arrives in response.
            string err = sendData(null, uprawnienia, haslo,"", true, ref response);
            XmlNodeList elem;

            if (err != null)
                {
                    fileFunctions.loguj(err);
                    return err;
                }
            fileFunctions.loguj(response);
            if (!string.IsNullOrEmpty(response))
            {
                    try
                    {
                        doc = new XmlDocument();
                        // Clearing XmlResolver keeps LoadXml from fetching external resources.
                        doc.XmlResolver = null;
                        doc.LoadXml(response);
                        // A server error element overrides all other content, and only the first
                        // one's text is shown.
                        elem = doc.GetElementsByTagName("error");
                        if (elem.Count > 0)
                        {
                            return "Błąd zwrócony przez serwer:\n" + elem.Item(0).InnerText;
                        }
                        elem = doc.GetElementsByTagName("imie");
                        if (elem.Count > 0)
                        {
                            imie = elem.Item(0).InnerText;
                        }
                        elem = doc.GetElementsByTagName("nazwisko");
                        if (elem.Count > 0)
                        {
                            nazwisko = elem.Item(0).InnerText;
                        }
                        elem = doc.GetElementsByTagName("nip");
                        if (elem.Count > 0)
                        {
                            NIP = elem.Item(0).InnerText;
                        }
                        // Checked only when an ekkr element exists; any text other than exactly
                        // lowercase true rejects the login.
                        elem = doc.GetElementsByTagName("ekkr");
                        if(elem.Count > 0)
                        {
                            string ekkr = elem.Item(0).InnerText;
                            if (!"true".Equals(ekkr))
                                return "Brak uprawnień do modułu EKKR";
                        }
                        elem = doc.GetElementsByTagName("identyfikator");
                        // Today is the default, so a missing identyfikator element or an
                        // unparsable wazny date passes the date test below.
                        DateTime _wazneDo = DateTime.Today;
                        if (elem.Count > 0)
                        {
                            przeterminowane = "true".Equals(elem.Item(0).Attributes.GetNamedItem("przeterminowany").InnerText);
                            try
                            {
                                wazneDo = elem.Item(0).Attributes.GetNamedItem("wazny").InnerText;
                                _wazneDo = DateTime.ParseExact(wazneDo, "yyyy-MM-dd", null);
                            }
                            catch
                            {
                                _wazneDo = DateTime.Today;
                            }
                        }
                        // Allows one month past wazny: a date five weeks before today fails, while
                        // one three weeks before today still passes.
                        if (przeterminowane || _wazneDo < DateTime.Today.AddMonths(-1))
                            return "Uprawnienia są przeterminowane i należy je odnowić.\n(Ważne do " + wazneDo + ")";
                        // The stored name joins imie and nazwisko with one space.
                        DaneSerwisantaFirmy.dodajSerwisanta(new DaneSerwisantaFirmy() { imieNazwisko = imie+" "+nazwisko, NIPFirmy = NIP, numerUprawnien = uprawnienia});
                        return null;

                    }
                    catch (Exception e)
                    {
                        // The exception text is both returned and stored in NIP.
                        return (NIP = e.Message);
                    }
            
            }
            // Reached when sendData reports no error but the reply is null or empty.
            return "Brak odpowiedzi z serwera";
        }
    }
}
