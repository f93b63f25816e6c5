/*
 * Checks whether a fixed set of servers can be reached and shows one OK or Błąd row per server in
 * dgvWyniki. Showing the form clicks bOdswiez, whose handler first pings an outside host. It then
 * sends an HTTPS request through test for each web address and an NTP query through
 * GetNetworkTime, trying the NTP servers in turn until one answers. The second constructor
 * switches to printer mode: it replaces the CPD, Azure and NTP addresses and makes NetTest_Shown
 * warn when cpd differs from domyslnyCPD. All work runs on the UI thread, and Application.DoEvents
 * lets the grid repaint between checks.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
namespace ZALVATIA
{
    public partial class netTest : Okno
    {
        /// <summary>
        /// domyslnyCPD is the value that NetTest_Shown compares cpd against in printer mode.
        /// </summary>
        public const String domyslnyAzure = "https://e-kasy.mf.gov.pl:443";
        public const String domyslnyCPD = "https://esb.mf.gov.pl:5062";
        /// <summary>
        /// Set only by the printer-mode constructor, and it enables the CPD address warning.
        /// </summary>
        private bool testKasa;
        private String azure = "https://e-kasy.mf.gov.pl:443";
        private String cpd = "https://esb.mf.gov.pl:5062";
        private String testEH1 = "https://crr-eh01-prd.servicebus.windows.net:443";
        private String testEH2 = "https://crr-eh02-prd.servicebus.windows.net:443";
        private String producent3 ="https://sp.elzab.pl:443";
        private String ntp1 = "tempus1.gum.gov.pl:123";
        private String ntp2 = "ucirtr.agh.edu.pl:123";
        private String ntp3 = "";
        public netTest(Okno owner) : base("Test", false, false, true, false)
        {
            InitializeComponent();
            this.Owner = owner;
            this.Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
        }
        /// <summary>
        /// Chains to the basic constructor first, so the window exists before the addresses are
        /// replaced and the title is set.
        /// </summary>
        public netTest(Okno owner, String serwerCPD, String serwerAzure, String serwerProducenta, String serwerntp1, String serwerntp2, String serwerntp3) : this(owner)
        {
            this.testKasa = true;
            this.azure = serwerAzure;
            this.cpd = serwerCPD;
            this.ntp1 = serwerntp1;
            this.ntp2 = serwerntp2;
            this.ntp3 = serwerntp3;
            setTitle("Test sieci (drukarka)");
        }

        /// <summary>
        /// Returns true when the server at url seems reachable, even if the HTTP exchange itself
        /// failed. It returns false mainly for timeouts and for failures without any server reply.
        /// Every exception is logged before it is classified.
        /// </summary>
        private bool test(string url, string prefix = "https")
        {

            try
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);

                // Only a success status reaches this line. HttpWebRequest throws WebException for
                // error statuses, and the catch below still counts those as reachable.
                HttpWebResponse fullresponse = (HttpWebResponse)request.GetResponse();
                fullresponse.Close();

                return true;
            }
            catch (System.Security.Authentication.AuthenticationException)
            {
                // nawiązana została próba połączenia z serwerem, niestety serwer nie wystawił poprwnego certyfikatu SSL 
                // skoro próba nawiązania połączania odniosła skutek - prawdopodobnie jest dostęp do drukarki. 
                return true;
            }
            catch (Exception exx)
            {
                fileFunctions.loguj(exx.ToString());
                String exm = exx.Message.ToLower();
                // Timeouts are matched by message text, in English or Polish, because they mean no
                // server answered.
                if (exm.Contains("timeout") || exm.Contains("limit czasu")) return false;
                // Handles socket failures and exceptions with no inner exception. A socket timeout
                // gives false; otherwise only an exception of type WebException counts as reached.
                if (exx.InnerException is System.Net.Sockets.SocketException || exx.InnerException == null)
                {
                    if (exx.InnerException != null && exx.InnerException is System.Net.Sockets.SocketException)
                    {
                        System.Net.Sockets.SocketException e = (System.Net.Sockets.SocketException)exx.InnerException;
                        if (e.SocketErrorCode.ToString().ToLower().Contains("timedout"))
                            return false;

                    }
                    // An HTTP error status arrives as a WebException with no inner exception,
                    // which shows that the server answered.
                    if ("WebException".Equals(exx.GetType().Name)) return true;
                    return false;
                }
                else if (exx.InnerException is System.IO.IOException)
                    return true;
                else if (exx is System.Net.WebException)
                {
                    // A WebException whose message mentions SSL/TLS means the handshake had
                    // started, so the server was reached.
                    if (exx.Message.Contains("SSL/TLS")) return true;
                    return false;//error - nie powinno nigdy zaistnieć
                }
                else return false;//error - nie powinno nigdy zaistnieć
            }
        }

        /// <summary>
        /// Starts the test automatically each time the form is shown, after the optional CPD
        /// warning dialog is closed.
        /// </summary>
        private void NetTest_Shown(object sender, EventArgs e)
        {
            if (testKasa)
            {
                // sprawdzanie czy serwer CPD jest inny niż domyślny (bo tylko do niego nie wykorzystujemy mechanizmu automatycznego ustawienia w drukarce)
                if (!cpd.Equals(domyslnyCPD))
                {
                    new ZALVATIA.info(this, String.Format("Adres serwera CPD inny niż domyślny!\nDomyślny: {0}\nOdczytany: {1}", domyslnyCPD, cpd), 0).ShowDialog();
                }
            }
            bOdswiez.PerformClick();
        }

        /// <summary>
        /// Querys the specified NTP server for the current time
        /// </summary>
        /// <param name="ntpServer">Address of the NTP server</param>
        /// <param name="port">Port to use, default value is 123</param>
        /// <returns>true if the NTP server answered</returns>
        private bool GetNetworkTime(String ntpServer, int port)
        {
            // A blank address counts as no answer, so an unset fallback server simply fails.
            if (String.IsNullOrWhiteSpace(ntpServer)) return false;

            //cut port off - i.e. example.org:900
            int dwukropek = ntpServer.LastIndexOf(':');
            // "host:123" becomes "host"; the caller passes the port separately.
            if (dwukropek >= 0)
                ntpServer = ntpServer.Substring(0, dwukropek);

            // NTP message size - 48 bytes (RFC 2030)
            var ntpData = new byte[48];

            //Setting the Leap Indicator, Version Number and Mode values
            ntpData[0] = 0x1B; //LI = 0 (no warning), VN = 3 (IPv4 only), Mode = 3 (Client Mode)

            try
            {
                //IP Endpoint for the NTP-Server
                IPEndPoint ipEndPoint = new IPEndPoint(Dns.GetHostEntry(ntpServer).AddressList[0], port);
                // The socket is IPv4 only, so if the first address returned by DNS is not IPv4,
                // Connect throws and the method returns false.
                using (Socket sck = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    sck.Connect(ipEndPoint);
                    // Because this is set before Receive, a silent server makes Receive throw
                    // after 3000 ms, and the method returns false instead of hanging.
                    sck.ReceiveTimeout = 3000;

                    //Send the good to go message
                    sck.Send(ntpData);

                    //Reads the answer from the NTP server
                    sck.Receive(ntpData);

                    sck.Close();
                }
            }
            catch { return false; }

            // The reply is not parsed; receiving any datagram counts as the server answering.
            return true;
        }

        /// <summary>
        /// Accepts a certificate only when there are no SSL policy errors; any error is written to
        /// the console and the certificate is rejected.
        /// </summary>
        public static bool ValidateServerCertificate(
     object sender,
     System.Security.Cryptography.X509Certificates.X509Certificate certificate,
     System.Security.Cryptography.X509Certificates.X509Chain chain,
     System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == System.Net.Security.SslPolicyErrors.None)
                return true;

            Console.WriteLine("Certificate error: {0}", sslPolicyErrors);

            // Do not allow this client to communicate with unauthenticated servers.
            return false;
        }

        private void BOdswiez_Click(object sender, EventArgs e)
        {
            // Lets pending paint messages run before the long synchronous checks.
            Application.DoEvents();

            // Both buttons stay disabled during the run, because the DoEvents calls below would
            // otherwise let a second click start the handler again. The finally block re-enables
            // them, including after the early return.
            bOdswiez.Enabled = bOK.Enabled = false;

            try
            {
                try
                {
                    System.Net.NetworkInformation.Ping myPing = new System.Net.NetworkInformation.Ping();
                    String host = "8.8.8.8";

                    // A failed ping stops the whole run, while a ping that throws only shows an
                    // error and the checks continue.
                    if (myPing.Send(host).Status != System.Net.NetworkInformation.IPStatus.Success)
                    {
                        new blad(this, "Połączenie z Internetem jest niedostępne!").ShowDialog();
                        return;
                    }
                }
                catch(Exception x)
                {
                    new blad(this, "Błąd połączenia "+x.Message).ShowDialog();
                }

                // Earlier results are cleared only after the internet check has passed or thrown.
                dgvWyniki.Rows.Clear();

                String port = "";
                bool wynik;
                String[] sprawdz;

                wynik = test(cpd, "https");
                sprawdz = cpd.Split(':');
                if (sprawdz.Length > 2)
                    port = sprawdz[2];
                else port = "";

                dgvWyniki.Rows.Add(new object[] { sprawdz[0] + ":" + sprawdz[1], port, wynik ? "OK" : "Błąd" });
                Application.DoEvents();

                sprawdz = azure.Split(':');
                if (sprawdz.Length > 2)
                    port = sprawdz[2];
                else port = "";
                // If the second part has five characters or fewer, for example just "//" with no
                // host after it, this row is skipped.
                if (sprawdz[1].Length > 5)
                {
                    wynik = test(azure, "https");
                    dgvWyniki.Rows.Add(new object[] { sprawdz[0] + ":" + sprawdz[1], port, wynik ? "OK" : "Błąd" });
                    Application.DoEvents();
                }

                #region test adresów Event Hub         
                sprawdz = testEH1.Split(':');
                if (sprawdz.Length > 2)
                    port = sprawdz[2];
                else port = "";
                if (sprawdz[1].Length > 5)
                {
                    wynik = test(testEH1, "https");
                    dgvWyniki.Rows.Add(new object[] { sprawdz[0] + ":" + sprawdz[1], port, wynik ? "OK" : "Błąd" });
                    Application.DoEvents();
                }

                sprawdz = testEH2.Split(':');
                if (sprawdz.Length > 2)
                    port = sprawdz[2];
                else port = "";
                if (sprawdz[1].Length > 5)
                {
                    wynik = test(testEH2, "https");
                    dgvWyniki.Rows.Add(new object[] { sprawdz[0] + ":" + sprawdz[1], port, wynik ? "OK" : "Błąd" });
                    Application.DoEvents();
                }
                #endregion
                wynik = test(producent3, "https");
                sprawdz = producent3.Split(':');
                if (sprawdz.Length > 2)
                    port = sprawdz[2];
                else port = "";
                dgvWyniki.Rows.Add(new object[] { sprawdz[0] + ":" + sprawdz[1], port, wynik ? "OK" : "Błąd" });
                Application.DoEvents();

                // For NTP the port is the last colon-separated part, so "host:123" gives 123. An
                // address with no colon uses 123.
                sprawdz = ntp1.Split(':');
                if (sprawdz.Length > 1)
                {
                    port = sprawdz[sprawdz.Length - 1];
                }
                else { port = "123"; }
                int ile = Int32.Parse(port);
                wynik = GetNetworkTime(ntp1, ile);
                // The NTP servers are tried in order, and a later one only when the earlier ones
                // did not answer, so the single row reports whether any of them answered.
                if (!wynik)
                {
                    sprawdz = ntp2.Split(':');
                    if (sprawdz.Length > 1)
                    { port = sprawdz[sprawdz.Length - 1]; }
                    else { port = "123"; }
                    ile = Int32.Parse(port);
                    wynik = GetNetworkTime(ntp2, ile);
                }
                if (!wynik)
                {
                    sprawdz = ntp3.Split(':');
                    if (sprawdz.Length > 1)
                    { port = sprawdz[sprawdz.Length - 1]; }
                    else { port = "123"; }
                    ile = Int32.Parse(port);
                    wynik = GetNetworkTime(ntp3, ile);
                }
                // The row shows the host part of the last NTP address that was tried.
                dgvWyniki.Rows.Add(new object[] { sprawdz[0], "123", wynik ? "OK" : "Błąd" });
            }
            finally
            {
                bOdswiez.Enabled = bOK.Enabled = true;
            }
        }
    }
}
