/*
 * Scans the machine's serial ports for printers and lets the user pick one. When the form is first
 * shown, findPorts builds a list of port names from SerialPort.GetPortNames and a WMI
 * Win32_SerialPort query, tagging some with "USB/" or "BT/". Each port is then probed through
 * comm.testPolaczenia after fileFunctions.zapiszKonfig writes the settings to try. Printers that
 * answer with a unique number go into the static listaWidocznychDrukarek, and if there are any, a
 * list dialog puts the chosen one into the static wybranaDrukarka before the form closes. Probing
 * runs on the UI thread, and dodajLinie pumps messages so the abort button can set przerwano
 * between attempts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO.Ports;
using System.Management;

namespace ZALVATIA
{
    public class oknoLaczenia : Okno
    {
        /// <summary>
        /// Shared across instances: the constructor clears it, and the list dialog's selected index
        /// points into it.
        /// </summary>
        public static List<daneDrukarkiDoPolaczenia> listaWidocznychDrukarek = new List<daneDrukarkiDoPolaczenia>();
        /// <summary>
        /// Holds the chosen printer after the list dialog returns OK; other outcomes leave it
        /// unchanged.
        /// </summary>
        public static daneDrukarkiDoPolaczenia wybranaDrukarka = null;
        List<string> serialPorts = new List<string>();
        /// <summary>
        /// Once true, the button closes the form instead of aborting the scan.
        /// </summary>
        private bool moznaZamknac;
        /// <summary>
        /// Set by the abort button; the probe loops stop at their next check of it.
        /// </summary>
        private bool przerwano;

        private System.ComponentModel.IContainer components = null;
        private RichTextBoxEx rtb;
        private blButton bPrzerwij;

        public oknoLaczenia(Okno owner) : base("Wyszukiwanie drukarek...", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;

            Opacity = MainWnd.ustawienia.nieprzezroczystosc;

            // Cleared here because the list is static and would otherwise still hold printers
            // found by an earlier scan.
            listaWidocznychDrukarek.Clear();
        }

        /// <summary>
        /// A two-stage button: while a scan runs, a click only flags the abort and relabels the
        /// button through ustawZamknij, so a second click is needed to close.
        /// </summary>
        private void bPrzerwij_Click(object sender, EventArgs e)
        {
            if (moznaZamknac)
            {
                Close();
            }
            else
            {
                dodajLinie("Przerwano wyszukiwanie");
                przerwano = true;
                ustawZamknij();
            }
        }

        private void oknoLaczenia_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills serialPorts first from the OS port names and then from WMI; a WMI failure is only
        /// logged, which leaves the list built from GetPortNames.
        /// </summary>
        private void findPorts()
        {
            // pobieranie listy portów
            string[] ports = SerialPort.GetPortNames();
            serialPorts.Clear();
            foreach (string port in ports)
            {
                fileFunctions.loguj("port:" + port);
                // Uppercases the name and keeps only letters, digits and slashes.
                string portPnRegEx = Regex.Replace(port.ToUpper(), "[^0-9A-Z\\/]", "");
                fileFunctions.loguj("port pn:" + portPnRegEx);
                string portPn = "";
                // Copies characters up to the end of the first run of digits, so "COM12X" becomes
                // "COM12" and "COM3" stays "COM3".
                bool cyfraZnaleziona = false;
                for (int index = 0; index < portPnRegEx.Length; index++)
                {
                    if (cyfraZnaleziona)
                    {
                        if (!Char.IsDigit(portPnRegEx[index]))
                        {
                            break;
                        }
                    } 
                    portPn += portPnRegEx[index];
                    if (Char.IsDigit(portPnRegEx[index]))
                    {
                        cyfraZnaleziona = true;
                    }
                }
                fileFunctions.loguj("port pn1:" + portPn);
                serialPorts.Add(portPn);
            }

            // pobieranie listy portów wirtualnych
            try
            {
                // pobranie portów wirtualnych
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM WIN32_SerialPort");
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    string strot = "";
                    foreach (PropertyData pd in queryObj.Properties)
                    {
                        strot += pd.Name + "==" + pd.Value?.ToString() + "\n";
                    }
                    fileFunctions.loguj(strot);
                    string PNPDeviceID = queryObj["PNPDeviceID"].ToString().ToUpper();
                    string Name = queryObj["Name"].ToString().ToUpper();
                    string DeviceId = queryObj["DeviceId"].ToString().ToUpper();
                    // Drops the plain name already added from GetPortNames so the port is listed
                    // once, possibly with a prefix; this needs the normalized name to equal the
                    // uppercased DeviceId, and Remove takes out only the first copy.
                    if (serialPorts.Contains(DeviceId))
                    {
                        serialPorts.Remove(DeviceId);
                    }
                    // USB devices whose PNP id carries either vendor id get "USB/", and names
                    // mentioning bluetooth get "BT/"; the prefix later sends the port down the
                    // single-setting probe path.
                    if (Regex.Match(PNPDeviceID, "USB.*VID.0483").Success || Regex.Match(PNPDeviceID, "USB.*VID.C1CA").Success)
                    {
                        serialPorts.Add("USB/" + DeviceId);
                    }
                    else if (Name.ToLower().IndexOf("bluetooth") >= 0)
                    {
                        serialPorts.Add("BT/" + DeviceId);
                    }
                    else
                    {
                        serialPorts.Add(DeviceId);
                    }
                }
            }
            catch (Exception e)
            {
                fileFunctions.loguj(e.ToString());
            }
        }

        /// <summary>
        /// Application.DoEvents repaints and lets a pending abort click run before the next
        /// blocking probe, and ScrollToCaret keeps the newest line visible.
        /// </summary>
        void dodajLinie(string s)
        {
            rtb.AppendText(s + "\n");
            Application.DoEvents();
            rtb.ScrollToCaret();
        }

        /// <summary>
        /// true writes a separator rule, false an empty line.
        /// </summary>
        void dodajLinie(bool linia)
        {
            if (linia)
            {
                dodajLinie("---------------------------------------------------");
            }
            else
            {
                dodajLinie("");
            }
        }

        /// <summary>
        /// Ends the scan state, so the next button click closes the form.
        /// </summary>
        void ustawZamknij()
        {
            moznaZamknac = true;
            bPrzerwij.Text = "Z&amknij";
        }

        /// <summary>
        /// Records the port, parity and speed that answered; the displayed name joins printer name
        /// and unique number with a slash, so name "A" and number "42" give "A/42".
        /// </summary>
        void dodajZnalezionaDrukarke(string port, string nazwaDrukarki, string numerUnikatowy, Parity parzystosc, string predkosc)
        {
            daneDrukarkiDoPolaczenia dane = new daneDrukarkiDoPolaczenia();
            dane.nazwaPortu = port;
            dane.parzystosc = parzystosc;
            dane.predkosc = predkosc;
            dane.nazwa = nazwaDrukarki + "/" + numerUnikatowy;

            listaWidocznychDrukarek.Add(dane);
            dodajLinie("Znaleziono drukarkę " + nazwaDrukarki + " o numerze " + numerUnikatowy + "\n");
        }

        /// <summary>
        /// Runs the whole scan once the form is visible, so the log fills while probing goes on.
        /// </summary>
        private void oknoLaczenia_Shown(object sender, EventArgs e)
        {
            dodajLinie("Wyszukiwanie portów...");
            Application.DoEvents();
            findPorts();
            dodajLinie("Znalezionych portów: " + serialPorts.Count.ToString());
            if (serialPorts.Count > 0)
            {
                foreach(string port in serialPorts)
                {
                    dodajLinie(port);
                }
            }
            else
            {
                ustawZamknij();
                dodajLinie("Brak portów szeregowych w systemie");
                return;
            }
            // The DoEvents calls made while listing ports may already have processed an abort
            // click.
            if (przerwano)
            {
                ustawZamknij();
                return;
            }
            // Speed is the outer loop and parity the inner one: 9600 Even, 9600 None, 9600 Odd,
            // then 19200 Even and so on, up to 18 attempts per port until one answers.
            int[] szybkosc = new int[] { 9600, 19200, 115200, 28800, 38400, 57600 };
            Parity[] parity = new Parity[] { Parity.Even, Parity.None, Parity.Odd };
            // The probe configuration is written for register "1"; the command header follows
            // fileFunctions.numerKasy, which a previous connection left at that register's id.
            fileFunctions.numerKasy = "1";

            foreach (string port in serialPorts)
            {
                if (przerwano)
                {
                    ustawZamknij();
                    return;
                }
                String nrUnikatowy = "";
                String nazwaDrukarki = "";
                dodajLinie(true);
                dodajLinie("Próba łączenia na " + port);
                // Prefixed ports are tried once, with no parity at 115200, using the name after
                // the slash, so "USB/COM5" gives "COM5".
                if (port.Contains("/"))
                {
                    comm.ustawFunkcje(Parity.None);
                    string nrPortu = port.Substring(port.IndexOf('/') + 1);
                    fileFunctions.zapiszKonfig("1", nrPortu, "115200", 2);
                    if (comm.testPolaczenia(ref nazwaDrukarki, ref nrUnikatowy))
                    {
                        // A reply without a unique number is printed but not added to the list of
                        // printers.
                        if(!String.IsNullOrEmpty(nrUnikatowy))
                        {
                            dodajZnalezionaDrukarke(port, nazwaDrukarki, nrUnikatowy, Parity.None, "115200");
                        }
                        else
                        {
                            dodajLinie(nazwaDrukarki);
                        }
                    }
                    else
                    {
                        dodajLinie("Błąd: " + constants.getErrorCode());
                    }
                    continue;
                }
                bool znaleziono = false;
                foreach (int szyb in szybkosc)
                {
                    // The configuration is written once per speed; between the inner attempts only
                    // the parity changes, through comm.ustawFunkcje.
                    fileFunctions.zapiszKonfig("1", port, szyb.ToString(), 3);
                    foreach (Parity par in parity)
                    {
                        if (przerwano)
                        {
                            ustawZamknij();
                            return;
                        }
                        comm.ustawFunkcje(par);
                        dodajLinie("Łączę z prędkością " + szyb.ToString() + " b/s; parzystość " + par.ToString());
                        if (comm.testPolaczenia(ref nazwaDrukarki, ref nrUnikatowy))
                        {
                            // Any answering device ends the search on this port, even one without
                            // a unique number, which is only printed.
                            if (!String.IsNullOrEmpty(nrUnikatowy))
                            {
                                dodajZnalezionaDrukarke(port, nazwaDrukarki, nrUnikatowy, par, szyb.ToString());
                                znaleziono = true;
                                break;
                            }
                            else
                            {
                                znaleziono = true;
                                dodajLinie(nazwaDrukarki);
                                break;
                            }
                        }
                        else
                        {
                            dodajLinie("Błąd: " + constants.getErrorCode());
                        }
                    }
                    if (znaleziono)
                    {
                        break;
                    }
                }
            }
            // With nothing found, the form stays open showing its log, with the button set to
            // close.
            if (listaWidocznychDrukarek.Count == 0)
            {
                dodajLinie(true);
                dodajLinie("\nNie znaleziono żadnych drukarek");
                ustawZamknij();
            }
            else
            {
                listaDrukarekDoPolaczenia lista = new listaDrukarekDoPolaczenia(this);
                // The list dialog's result becomes this form's DialogResult, so the caller sees OK
                // only when a printer was picked.
                DialogResult = lista.ShowDialog();
                if (DialogResult == DialogResult.OK)
                {
                    // lista.wybranaDrukarka is an index into listaWidocznychDrukarek.
                    wybranaDrukarka = listaWidocznychDrukarek[lista.wybranaDrukarka];
                }
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The log view fills the top of the form and the abort/close button sits below it; the
        /// Shown handler wired here starts the scan.
        /// </summary>
        private void InitializeComponent()
        {
            this.rtb = new RichTextBoxEx();
            this.bPrzerwij = new blButton();
            this.SuspendLayout();
            // 
            // pClose
            // 
            this.pClose.Location = new System.Drawing.Point(466, 0);
            // 
            // pMax
            // 
            this.pMax.Location = new System.Drawing.Point(438, 0);
            // 
            // pMin
            // 
            this.pMin.Location = new System.Drawing.Point(410, 0);
            // 
            // rtb
            // 
            this.rtb.Location = new System.Drawing.Point(0, 29);
            this.rtb.Name = "rtb";
            this.rtb.ReadOnly = true;
            this.rtb.Size = new System.Drawing.Size(482, 330);
            this.rtb.TabIndex = 3;
            this.rtb.Text = "";
            // 
            // bPrzerwij
            // 
            this.bPrzerwij.AutoSize = true;
            this.bPrzerwij.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
            this.bPrzerwij.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPrzerwij.ForeColor = System.Drawing.Color.Yellow;
            this.bPrzerwij.Location = new System.Drawing.Point(188, 383);
            this.bPrzerwij.Name = "bPrzerwij";
            this.bPrzerwij.Size = new System.Drawing.Size(75, 25);
            this.bPrzerwij.TabIndex = 4;
            this.bPrzerwij.Text = "&Przerwij";
            this.bPrzerwij.UseVisualStyleBackColor = false;
            this.bPrzerwij.Click += new System.EventHandler(this.bPrzerwij_Click);
            // 
            // oknoLaczenia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 430);
            this.Controls.Add(this.bPrzerwij);
            this.Controls.Add(this.rtb);
            this.Name = "oknoLaczenia";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.oknoLaczenia_Load);
            this.Shown += new System.EventHandler(this.oknoLaczenia_Shown);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.rtb, 0);
            this.Controls.SetChildIndex(this.bPrzerwij, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
