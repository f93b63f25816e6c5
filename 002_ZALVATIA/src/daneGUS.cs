/*
 * Looks up a business in the GUS BIR registry by NIP and keeps the result in static fields that
 * other code reads after the dialog closes. The dialog checks that all ten digits were typed and
 * calls pobierzDane. That method logs in with one SOAP request, sends the returned session id with
 * a second search request, and cuts the name and address out of the reply by tag name with
 * pobierzDaneZeStringa. The full name is also split into lines of at most maxLength characters in
 * listaNazw, and getNazwaIAdres joins the stored fields into a printable block. pobierzDane
 * returns null on success and a message on a handled failure, while network exceptions propagate
 * to BOK_Click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace ZALVATIA
{
    public class daneGUS : Okno
    {
        private IContainer components = null;
        private mLabel mLabel1;
        private MaskedTextBox tNIP;
        private blButton bAnuluj;
        private blButton bOK;
        /// <summary>
        /// Static results of the last pobierzDane call, shared by all instances; each call resets
        /// them first, so after a failed lookup they hold empty values.
        /// </summary>
        public static List<string> listaNazw = new List<string>();
        public static string nazwaPelna = "";
        public static string adresUlica = "";
        public static string adresNumer = "";
        public static string adresLokal = "";
        public static string adresKod = "";
        public static string adresMiasto = "";
        public static string adresPoczta = "";
        public static string NIP = "";

        public static string getNazwaIAdres()
        {
            // Builds three or four CRLF-separated lines; the premises number follows a slash only
            // when present, e.g. 5 and 3 give 5/3, and the POCZTA line is added only when
            // adresPoczta is non-empty.
            return nazwaPelna + "\r\n" + adresUlica + " " + adresNumer + ((string.IsNullOrEmpty(adresLokal)) ? ("") : ("/" + adresLokal)) + "\r\n" + adresKod + " " + adresMiasto + ((string.IsNullOrEmpty(adresPoczta)) ? ("") : ("\r\nPOCZTA: " + adresPoczta));
        }

        /// <summary>
        /// Width used to split the name in pobierzDane; being static, the value given to the most
        /// recently constructed dialog applies to every later call, and it starts at 42.
        /// </summary>
        private static int maxLength = 42;

        public daneGUS(Okno owner, int maxLength)
            : base("Podaj NIP", false, false, true, false)
        {
            InitializeComponent();
            this.Owner = owner;
            this.Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
            daneGUS.maxLength = maxLength;
        }

        private void DaneGUS_Shown(object sender, EventArgs e)
        {
            tNIP.Focus();
        }

        public static string pobierzDane(string nip)
        {
            // Cleared before any request so a failed or thrown lookup leaves no data from an
            // earlier NIP.
            listaNazw = new List<string>();
            nazwaPelna = "";
            adresUlica = "";
            adresNumer = "";
            adresLokal = "";
            adresKod = "";
            adresMiasto = "";
            adresPoczta = "";
            NIP = "";
            // The endpoint comes from the adresGUS app setting when present, otherwise from the
            // built-in address.
            string text = System.Configuration.ConfigurationManager.AppSettings["adresGUS"] ?? "https://wyszukiwarkaregon.stat.gov.pl/wsBIR/UslugaBIRzewnPubl.svc";
            string text2 = "YOUR_GUS_API_KEY";
            // The first request logs in with the user key; the service answers with a session id
            // in ZalogujResult.
            string text3 = "<?xml version =\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:ns=\"http://CIS/BIR/PUBL/2014/07\"><soap:Header xmlns:wsa=\"http://www.w3.org/2005/08/addressing\"><wsa:Action>http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/Zaloguj</wsa:Action><wsa:To>" + text + "</wsa:To></soap:Header><soap:Body><ns:Zaloguj><ns:pKluczUzytkownika>" + text2 + "</ns:pKluczUzytkownika></ns:Zaloguj></soap:Body></soap:Envelope>";
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(text);
            httpWebRequest.ContentType = "application/soap+xml; charset=utf-8";
            httpWebRequest.Method = "POST";
            byte[] bytes = Encoding.UTF8.GetBytes(text3);
            httpWebRequest.ContentLength = bytes.Length;
            using (Stream requestStream = httpWebRequest.GetRequestStream())
            {
                requestStream.Write(bytes, 0, bytes.Length);
            }
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            string text4 = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
            string text5 = daneGUS.pobierzDaneZeStringa(text4, "ZalogujResult");
            if (string.IsNullOrWhiteSpace(text5))
            {
                // An empty session id means the login was refused, so the raw reply is returned as
                // the message.
                return "Błąd odpowiedzi z serwera:\n" + text4;
            }
            httpWebResponse.Close();
            // The NIP is XML-escaped before it goes into the search envelope.
            text3 = "<?xml version =\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:ns=\"http://CIS/BIR/PUBL/2014/07\"  xmlns:dat=\"http://CIS/BIR/PUBL/2014/07/DataContract\"><soap:Header xmlns:wsa=\"http://www.w3.org/2005/08/addressing\"><wsa:Action>http://CIS/BIR/PUBL/2014/07/IUslugaBIRzewnPubl/DaneSzukajPodmioty</wsa:Action><wsa:To>" + text + "</wsa:To></soap:Header><soap:Body><ns:DaneSzukajPodmioty><ns:pParametryWyszukiwania><dat:Nip>" + SecurityElement.Escape(nip) + "</dat:Nip></ns:pParametryWyszukiwania></ns:DaneSzukajPodmioty></soap:Body></soap:Envelope>";
            httpWebRequest = (HttpWebRequest)WebRequest.Create(text);
            httpWebRequest.ContentType = "application/soap+xml; charset=utf-8";
            httpWebRequest.Method = "POST";
            bytes = Encoding.UTF8.GetBytes(text3);
            httpWebRequest.ContentLength = bytes.Length;
            // The search is tied to the login session through the sid header, so the login must
            // come first.
            httpWebRequest.Headers.Add("sid", text5);
            using (Stream requestStream2 = httpWebRequest.GetRequestStream())
            {
                requestStream2.Write(bytes, 0, bytes.Length);
            }
            httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            text4 = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
            httpWebResponse.Close();
            // The search result arrives as escaped XML text inside DaneSzukajPodmiotyResult;
            // entities are decoded before and after extracting it so the inner tags such as Nazwa
            // can be found by plain text search.
            string text6 = text4.Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&#xD;", "\r");
            text6 = daneGUS.pobierzDaneZeStringa(text6, "DaneSzukajPodmiotyResult").Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&#xD;", "\r");
            // An empty result element, or none at all, means nothing was found for the NIP.
            if (string.IsNullOrEmpty(text6))
            {
                return "Brak danych dla podanego NIPu";
            }
            // Only the first occurrence of each tag is read, so when several entities match, the
            // first one's data is kept.
            string text7 = daneGUS.pobierzDaneZeStringa(text6, "Nazwa");
            adresMiasto = daneGUS.pobierzDaneZeStringa(text6, "Miejscowosc");
            adresKod = daneGUS.pobierzDaneZeStringa(text6, "KodPocztowy");
            adresUlica = daneGUS.pobierzDaneZeStringa(text6, "Ulica");
            adresNumer = daneGUS.pobierzDaneZeStringa(text6, "NrNieruchomosci");
            adresLokal = daneGUS.pobierzDaneZeStringa(text6, "NrLokalu");
            adresPoczta = daneGUS.pobierzDaneZeStringa(text6, "MiejscowoscPoczty");
            nazwaPelna = text7;
            int num = 0;
            string text8 = text7;
            // Cuts at maxLength and then back to the last space, e.g. with 42 and a space at index
            // 35, the line is 35 characters long; a line with no space stays cut at maxLength.
            while (text8.Length > daneGUS.maxLength)
            {
                string text9 = text8.Substring(0, daneGUS.maxLength);
                if (text9.LastIndexOf(' ') > 0)
                    text9 = text9.Substring(0, text9.LastIndexOf(' '));
                daneGUS.listaNazw.Add(text9);
                // The remainder, without its leading whitespace, becomes the next text to split;
                // text7 tracks it so the final short piece is available after the loop.
                text7 = (text8 = text8.Substring(text9.Length).TrimStart(new char[0]));
                num++;
            }
            // The last piece, or the whole name when it fits, is always added, so listaNazw has at
            // least one entry, an empty one for an empty name.
            daneGUS.listaNazw.Add(text7);
            daneGUS.NIP = nip;
            // Null signals success to BOK_Click.
            return null;
        }

        private void BOK_Click(object sender, EventArgs e)
        {
            try
            {
                string text = tNIP.Text;
                // The mask allows only digits, so ten characters means every position is filled;
                // the NIP checksum is not checked here.
                if (text.Length != 10)
                {
                    new blad(this, "Nieprawidłowy NIP").ShowDialog();
                }
                else
                {
                    // Returns null on success or a message to show; on a message the dialog stays
                    // open for another try.
                    string text2 = daneGUS.pobierzDane(text);
                    if (!string.IsNullOrEmpty(text2))
                    {
                        new blad(this, text2).ShowDialog();
                    }
                    else
                    {
                        // bOK has no DialogResult of its own, so OK is set only here after a
                        // successful lookup.
                        base.DialogResult = DialogResult.OK;
                        base.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // On an exception, a ping to a fixed public host tells a missing Internet
                    // connection apart from other errors; if the ping itself throws, its message
                    // is shown instead.
                    if (new Ping().Send("8.8.8.8").Status == IPStatus.Success)
                    {
                        new blad(this, ex.Message).ShowDialog();
                    }
                    else
                    {
                        new blad(this, "Brak połączenia z Internetem").ShowDialog();
                    }
                }
                catch (Exception ex2)
                {
                    new blad(this, ex2.Message).ShowDialog();
                }
            }
        }

        /// <summary>
        /// Returns the text between the first &lt;tag&gt; and the first &lt;/tag&gt;, or an empty
        /// string when either is missing or the closing one comes first. Example: for
        /// &lt;Nazwa&gt;ABC&lt;/Nazwa&gt; and Nazwa, the start is 0 and the end 10, so Substring(7,
        /// 3) gives ABC. Tags carrying attributes or a namespace prefix are not matched.
        /// </summary>
        private static string pobierzDaneZeStringa(string dane, string nazwaZnacznika)
        {
            int num = dane.IndexOf("<" + nazwaZnacznika + ">");
            int num2 = dane.IndexOf("</" + nazwaZnacznika + ">");
            if (num < 0 || num2 < 0 || num > num2)
            {
                return "";
            }
            return dane.Substring(num + nazwaZnacznika.Length + 2, num2 - num - nazwaZnacznika.Length - 2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// bAnuluj closes the dialog with Cancel through its DialogResult and CancelButton, while
        /// Enter triggers bOK through AcceptButton; the NIP field takes exactly ten digits through
        /// its mask.
        /// </summary>
        private void InitializeComponent()
        {
            this.mLabel1 = new mLabel();
            this.tNIP = new MaskedTextBox();
            this.bAnuluj = new blButton();
            this.bOK = new blButton();
            base.SuspendLayout();
            this.pClose.Location = new Point(362, 1);
            this.pMax.Location = new Point(334, 1);
            this.pMin.Location = new Point(306, 1);
            this.mLabel1.AutoSize = true;
            this.mLabel1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.mLabel1.ForeColor = Color.Yellow;
            this.mLabel1.Location = new Point(26, 57);
            this.mLabel1.Name = "mLabel1";
            this.mLabel1.Size = new Size(33, 16);
            this.mLabel1.TabIndex = 3;
            this.mLabel1.Text = "NIP";
            this.tNIP.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.tNIP.Location = new Point(97, 52);
            this.tNIP.Mask = "0000000000";
            this.tNIP.Name = "tNIP";
            this.tNIP.Size = new Size(199, 22);
            this.tNIP.TabIndex = 4;
            this.bAnuluj.AutoSize = true;
            this.bAnuluj.BackColor = Color.FromArgb(36, 50, 51);
            this.bAnuluj.DialogResult = DialogResult.Cancel;
            this.bAnuluj.FlatStyle = FlatStyle.Flat;
            this.bAnuluj.ForeColor = Color.Yellow;
            this.bAnuluj.Location = new Point(42, 123);
            this.bAnuluj.Name = "bAnuluj";
            this.bAnuluj.Size = new Size(75, 25);
            this.bAnuluj.TabIndex = 5;
            this.bAnuluj.Text = "&Anuluj";
            this.bAnuluj.UseVisualStyleBackColor = false;
            this.bOK.AutoSize = true;
            this.bOK.BackColor = Color.FromArgb(36, 50, 51);
            this.bOK.FlatStyle = FlatStyle.Flat;
            this.bOK.ForeColor = Color.Yellow;
            this.bOK.Location = new Point(253, 123);
            this.bOK.Name = "bOK";
            this.bOK.Size = new Size(75, 25);
            this.bOK.TabIndex = 6;
            this.bOK.Text = "&OK";
            this.bOK.UseVisualStyleBackColor = false;
            this.bOK.Click += new EventHandler(BOK_Click);
            base.AcceptButton = this.bOK;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.bAnuluj;
            base.ClientSize = new Size(384, 184);
            base.Controls.Add(this.bOK);
            base.Controls.Add(this.bAnuluj);
            base.Controls.Add(this.tNIP);
            base.Controls.Add(this.mLabel1);
            base.Name = "daneGUS";
            this.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Shown += new EventHandler(DaneGUS_Shown);
            base.Controls.SetChildIndex(this.pClose, 0);
            base.Controls.SetChildIndex(this.pMax, 0);
            base.Controls.SetChildIndex(this.pMin, 0);
            base.Controls.SetChildIndex(this.mLabel1, 0);
            base.Controls.SetChildIndex(this.tNIP, 0);
            base.Controls.SetChildIndex(this.bAnuluj, 0);
            base.Controls.SetChildIndex(this.bOK, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
