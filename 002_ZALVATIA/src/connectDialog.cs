/*
 * Collects serial or network connection settings for a printer, writes them into the configuration
 * and then runs the connection sequence, reporting the result in dialogs. On load and on every
 * device-change message it builds a port list, first from SerialPort.GetPortNames and then from
 * the WMI Win32_SerialPort class, which tags USB and Bluetooth ports with "USB/" or "BT/"
 * prefixes. It then fills the controls from the shared static options object. The connect button
 * copies the chosen tab's values into that object, picks a connection type and calls polacz, which
 * probes parity, code page, RAM state and the device identifier. The static fields typPolaczenia,
 * portPolaczenia and wPolaczeniu hold the connection state for the rest of the program, and
 * wPolaczeniu also stops the form from closing while a worker thread runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace ZALVATIA
{
    public class connectDialog : Okno
    {
        /// <summary>
        /// Shared static options object, replaced by the constructor with the result of
        /// connOptions.saveConnOptions(), or with a fresh dane when that call returns null, so the
        /// later code can read it without a null check.
        /// </summary>
        public static connOptions.dane opcje;

        /// <summary>
        /// Connection type codes stored in typPolaczenia; LAN is 1 and the serial kinds are 0, 2
        /// and 3, and the code only ever compares them for equality, never by order.
        /// </summary>
        public const byte polaczenieRS = 0;
        public const byte polaczenieBT = 2;
        public const byte polaczenieUSB = 3;
        public const byte polaczenieLAN = 1;

        /// <summary>
        /// Current connection type. bPolacz_Click reads the previous value to decide on a Bluetooth
        /// pause before resetting it to RS, and polacz may overwrite it again from the registry
        /// port name.
        /// </summary>
        public static byte typPolaczenia = 0;
        /// <summary>
        /// Set only when polacz succeeds: to the port text, to "COM" plus the number, or to
        /// "LAN/ip:port".
        /// </summary>
        public static string portPolaczenia = "";
        /// <summary>
        /// True while polacz or ustawKodowanie waits on a worker thread; connectDialog_FormClosing
        /// cancels any close while it is set.
        /// </summary>
        public static bool wPolaczeniu = false;

        /// <summary>
        /// Windows message sent when devices arrive or leave; WndProc answers it with a port
        /// re-scan.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;

        /// <summary>
        /// Guard against re-entry, because the connect path pumps messages through
        /// Application.DoEvents and modal dialogs, so a second click could start a second connect
        /// on top of the first.
        /// </summary>
        private bool klikamPolacz;
        /// <summary>
        /// Port names built by findPorts, either plain like "COM3" or prefixed like "USB/COM7" or
        /// "BT/COM5"; setOptions sorts this list in place.
        /// </summary>
        private List<string> serialPorts = new List<string>();

        private System.ComponentModel.IContainer components;
        private blButton bPolacz;
        private blButton bAnuluj;
        private TabPage tabLAN;
        private TextBox tAdresIP;
        private mLabel mLabel8;
        private TabPage tabBezposrednio;
        private mComboBox cPredkosc;
        private mLabel mLabel3;
        private mLabel mLabel1;
        private mComboBox cPort;
        private mTabControl taby;
        private mComboBox cProtokol;
        private mLabel mLabel2;
        private mNumericUpDown mPort;
        private mLabel mLabel36;
        private mNumericUpDown nPortRS;
        private mCheckBox cNieZamykajPortu;
        private blButton bUtworzSkrot;
        private blButton bWykryj;
        private mCheckBox cTunelowaniePolaczeniaT10;

        /// <summary>
        /// Opacity from the user settings replaces the 0.95 value set in InitializeComponent,
        /// because it is applied afterwards.
        /// </summary>
        public connectDialog(Okno owner)
            : base("Opcje połączenia", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
            opcje = connOptions.saveConnOptions();
            if (opcje == null)
            {
                opcje = new connOptions.dane();
            }
        }

        /// <summary>
        /// Builds serialPorts in two passes: the names from GetPortNames are normalised first, and
        /// the WMI results then replace the matching entries with tagged names. When automatic port
        /// search is off it returns at once and leaves the list as it was.
        /// </summary>
        private void findPorts()
        {
            if (!MainWnd.ustawienia.automatycznieWyszukujPorty)
            {
                return;
            }
            MainWnd.obiektMain.ustawStatus("Wyszukiwanie portów. Czekaj...");
            // Pumps messages so the status text is painted before the scan, which may block.
            Application.DoEvents();
            string[] nazwyPortow = SerialPort.GetPortNames();
            serialPorts.Clear();
            foreach (string port in nazwyPortow)
            {
                if (MainWnd.logowanie)
                {
                    fileFunctions.loguj("port:" + port);
                }
                // Uppercases the name and keeps only digits, capital letters and '/', for example
                // "com3\0" becomes "COM3".
                string oczyszczony = Regex.Replace(port.ToUpper(), "[^0-9A-Z/]", "");
                if (MainWnd.logowanie)
                {
                    fileFunctions.loguj("port pn:" + oczyszczony);
                }
                // Keeps characters up to the end of the first run of digits: "COM12X4" adds C, O,
                // M, 1 and 2, then stops at X because a digit has already been seen, giving
                // "COM12".
                string nazwa = "";
                bool bylaCyfra = false;
                for (int i = 0; i < oczyszczony.Length; i++)
                {
                    if (bylaCyfra && !char.IsDigit(oczyszczony[i]))
                    {
                        break;
                    }
                    nazwa += oczyszczony[i].ToString();
                    if (char.IsDigit(oczyszczony[i]))
                    {
                        bylaCyfra = true;
                    }
                }
                if (MainWnd.logowanie)
                {
                    fileFunctions.loguj("port pn1:" + nazwa);
                }
                serialPorts.Add(nazwa);
            }
            // Any exception in the WMI pass is logged and ends the pass, keeping the ports already
            // in the list, so GetPortNames results survive when WMI is unavailable.
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM WIN32_SerialPort");
                foreach (ManagementObject obiekt in searcher.Get())
                {
                    string wlasciwosci = "";
                    foreach (PropertyData wlasciwosc in obiekt.Properties)
                    {
                        // Every property of every WMI port is written to the log, whatever the
                        // logging flag says; a null value adds nothing between "==" and the
                        // newline.
                        wlasciwosci = wlasciwosci + wlasciwosc.Name + "==" + (wlasciwosc.Value == null ? null : wlasciwosc.Value.ToString()) + "\n";
                    }
                    fileFunctions.loguj(wlasciwosci);
                    // If PNPDeviceID, Name or DeviceId is null, ToString throws and the catch
                    // below ends the pass for the remaining ports.
                    string pnpId = obiekt["PNPDeviceID"].ToString().ToUpper();
                    string nazwa = obiekt["Name"].ToString().ToUpper();
                    string deviceId = obiekt["DeviceId"].ToString().ToUpper();
                    // Removes the untagged copy from the first pass, so a port known to WMI
                    // appears once, under its tagged name.
                    if (serialPorts.Contains(deviceId))
                    {
                        serialPorts.Remove(deviceId);
                    }
                    // In the patterns '.' matches any single character, so "USB", then later
                    // "VID", any separator and either vendor code gives a "USB/" entry; the USB
                    // check wins over the Bluetooth name check.
                    if (Regex.Match(pnpId, "USB.*VID.0483").Success || Regex.Match(pnpId, "USB.*VID.C1CA").Success)
                    {
                        serialPorts.Add("USB/" + deviceId);
                    }
                    else if (nazwa.ToLower().IndexOf("bluetooth") >= 0)
                    {
                        serialPorts.Add("BT/" + deviceId);
                    }
                    else
                    {
                        serialPorts.Add(deviceId);
                    }
                }
            }
            catch (Exception ex)
            {
                fileFunctions.loguj(ex.ToString());
            }
            MainWnd.obiektMain.ustawStatus("");
        }

        /// <summary>
        /// Refills the controls from serialPorts and opcje. Load, Shown and the device-change
        /// handler all call it, so it runs at least twice each time the dialog opens. Speed and
        /// protocol are first reset to their first items, and the saved values then override them.
        /// </summary>
        private void setOptions()
        {
            cPredkosc.SelectedIndex = cProtokol.SelectedIndex = 0;
            cPort.Items.Clear();
            if (MainWnd.ustawienia.automatycznieWyszukujPorty)
            {
                // The error appears only when automatic search is on, no ports were found and the
                // saved tab is the direct one (index 0).
                if (serialPorts.Count == 0 && opcje.zakladka == 0)
                {
                    new blad(this, "Brak portów szeregowych w systemie").ShowDialog();
                    taby.SelectedTab = tabLAN;
                }
                if (serialPorts.Count > 0)
                {
                    // Sorts by length first, then by string comparison, so "COM9" (4 chars) comes
                    // before "COM10" (5 chars) and "COM12" before "BT/COM3".
                    serialPorts.Sort((s1, s2) =>
                    {
                        if (s1.Length != s2.Length)
                        {
                            return s1.Length.CompareTo(s2.Length);
                        }
                        return s1.CompareTo(s2);
                    });
                    cPort.Items.AddRange(serialPorts.ToArray());
                    cPort.SelectedIndex = 0;
                }
            }
            // opcje is set non-null in the constructor, so this block restores the saved tab and
            // fields whenever the dialog was built through that constructor.
            if (opcje != null)
            {
                taby.SelectedIndex = opcje.zakladka;
                cPredkosc.Text = opcje.predkosc;
                cProtokol.Text = opcje.protokol;
                cPort.Text = opcje.port;
                nPortRS.Text = opcje.numerPortuRS;
                cNieZamykajPortu.Checked = opcje.nieZamykajPortu;
                tAdresIP.Text = opcje.IP;
                mPort.Text = opcje.portIP;
                cTunelowaniePolaczeniaT10.Checked = opcje.tunelowaniePolaczeniaT10;
            }
        }

        /// <summary>
        /// Scans first, then fills the controls. With automatic search off the port combo is
        /// replaced by the numeric field, and the port becomes "COM" plus that number.
        /// </summary>
        private void connectDialog_Load(object sender, EventArgs e)
        {
            findPorts();
            setOptions();
            if (!MainWnd.ustawienia.automatycznieWyszukujPorty)
            {
                cPort.Visible = false;
                nPortRS.Visible = true;
            }
        }

        /// <summary>
        /// Copies the active tab into opcje, writes the configuration and registry values, and
        /// calls polacz. The dialog closes with OK only when MainWnd.polaczonyZKasa is true
        /// afterwards; otherwise it stays open and is reactivated.
        /// </summary>
        private void bPolacz_Click(object sender, EventArgs e)
        {
            if (klikamPolacz)
            {
                return;
            }
            klikamPolacz = true;
            tAdresIP.Text = tAdresIP.Text.Replace(',', '.');
            comm.UstawieniePozostawiacOtwartyPortSzeregowy(false);
            // If the previous connection was Bluetooth, waits one second after releasing the port
            // before reconnecting.
            if (typPolaczenia == polaczenieBT)
            {
                Thread.Sleep(1000);
            }
            typPolaczenia = polaczenieRS;
            fileFunctions.loguj("łączę tab " + taby.SelectedIndex.ToString());
            // An address or host name shorter than two characters is rejected before any setting
            // changes; klikamPolacz is cleared on each early return.
            if (taby.SelectedTab == tabLAN && tAdresIP.Text.Length < 2)
            {
                new blad(this, "Podaj adres IP lub nazwę!").ShowDialog();
                tAdresIP.Focus();
                klikamPolacz = false;
                return;
            }
            opcje.zakladka = taby.SelectedIndex;
            if (taby.SelectedTab == tabBezposrednio)
            {
                if (MainWnd.ustawienia.automatycznieWyszukujPorty && cPort.Text == "")
                {
                    new blad(this, "Brak portu COM").ShowDialog();
                    klikamPolacz = false;
                    return;
                }
                opcje.nieZamykajPortu = cNieZamykajPortu.Checked;
                opcje.numerPortuRS = nPortRS.Text;
                opcje.port = cPort.Text;
                opcje.predkosc = cPredkosc.Text;
                opcje.protokol = cProtokol.Text;
                // The direct tab always clears tunnelling, so a T10 choice made on the LAN tab
                // cannot carry over to a serial connection.
                opcje.tunelowaniePolaczeniaT10 = false;
            }
            else
            {
                opcje.IP = tAdresIP.Text;
                opcje.portIP = mPort.Text;
                opcje.tunelowaniePolaczeniaT10 = cTunelowaniePolaczeniaT10.Checked;
            }
            // Builds the port name from the combo, or as "COM" plus the number, and stores the
            // full prefixed name under "fullPortName" for polacz to read back.
            if (taby.SelectedTab == tabBezposrednio)
            {
                typPolaczenia = polaczenieRS;
                string port = "";
                if (MainWnd.ustawienia.automatycznieWyszukujPorty)
                {
                    port = cPort.Text;
                }
                else
                {
                    port = "COM" + nPortRS.Text;
                }
                string predkosc = cPredkosc.Text;
                comm.UstawieniePozostawiacOtwartyPortSzeregowy(false);
                rejestr.zapisRejestru("fullPortName", port);
                // The keep-open option goes to the registry as "1" or "0", and when set it is
                // applied to comm at once.
                if (cNieZamykajPortu.Checked)
                {
                    rejestr.zapisRejestru("nieZamykajPortu", "1");
                    comm.UstawieniePozostawiacOtwartyPortSzeregowy(true);
                }
                else
                {
                    rejestr.zapisRejestru("nieZamykajPortu", "0");
                }
                if (MainWnd.ustawienia.automatycznieWyszukujPorty)
                {
                    // A "USB/" port is stripped to the bare name ("USB/COM7" becomes "COM7") and
                    // its speed is forced to 115200, whatever the combo shows. A "BT/" port is
                    // stripped and always kept open.
                    if (port.StartsWith("USB/"))
                    {
                        port = port.Substring(port.IndexOf('/') + 1);
                        predkosc = "115200";
                        typPolaczenia = polaczenieUSB;
                    }
                    else if (port.StartsWith("BT/"))
                    {
                        port = port.Substring(port.IndexOf('/') + 1);
                        comm.UstawieniePozostawiacOtwartyPortSzeregowy(true);
                        typPolaczenia = polaczenieBT;
                    }
                    fileFunctions.zapiszKonfig("1", port, predkosc, 5);
                }
                else
                {
                    fileFunctions.zapiszKonfig("1", port, predkosc, 5);
                }
            }
            else
            {
                // The LAN path toggles the underscore variant of the keep-open call off and on,
                // then writes one tab-separated configuration string. The two variants differ only
                // in COM5 against COM6 and in 10 against 30 in two fields.
                typPolaczenia = polaczenieLAN;
                comm._UstawieniePozostawiacOtwartyPortSzeregowy(false);
                comm._UstawieniePozostawiacOtwartyPortSzeregowy(true);
                if (opcje.tunelowaniePolaczeniaT10)
                {
                    fileFunctions.zapiszKonfig("$1\tCOM6:9600:STX6:1\t30\tAnyString\tAnyString:3001:" + tAdresIP.Text + ":" + mPort.Text + ":ELZABMUX:30:10");
                }
                else
                {
                    fileFunctions.zapiszKonfig("$1\tCOM5:9600:STX6:1\t10\tAnyString\tAnyString:3001:" + tAdresIP.Text + ":" + mPort.Text + ":ELZABMUX:10:10");
                }
            }
            // Saves the configuration string that was just produced into opcje, then hands the
            // options to connOptions.loadConnOptions before connecting.
            opcje.lastKonfigString = fileFunctions.konfigStr;
            connOptions.loadConnOptions(opcje);
            polacz(opcje.protokol);
            klikamPolacz = false;
            if (MainWnd.polaczonyZKasa)
            {
                // Close runs before DialogResult is set; the result is still set to OK for the
                // caller.
                Close();
                DialogResult = DialogResult.OK;
            }
            Activate();
        }

        /// <summary>
        /// Runs the connection sequence. For serial links it fixes the type from the registry port
        /// name. It then writes the configuration, probes parity and code page, checks the error
        /// codes, runs the RAM check and reads the identifier. On success it sets the header,
        /// polaczonyZKasa and portPolaczenia; each failure shows a dialog and returns early.
        /// </summary>
        public void polacz(string protokol)
        {
            fileFunctions.loguj("numer portu=" + opcje.numerPortuRS);
            fileFunctions.loguj("port=" + opcje.port);
            if (typPolaczenia != polaczenieLAN)
            {
                // For serial links the registry name decides the type, not the caller's value.
                // "BT/COM5" is reduced to "COM5" before rejestr.typ_portu is asked about it; a '/'
                // at position 0 is not stripped.
                string port = rejestr.odczytRejestru("fullPortName");
                opcje.port = port;
                if (port.IndexOf('/') > 0)
                {
                    port = port.Substring(port.IndexOf('/') + 1);
                }
                fileFunctions.loguj("numer portu=" + opcje.port);
                if (rejestr.typ_portu(port, "USB"))
                {
                    typPolaczenia = polaczenieUSB;
                }
                else if (rejestr.typ_portu(port, "BT"))
                {
                    typPolaczenia = polaczenieBT;
                }
                else
                {
                    typPolaczenia = polaczenieRS;
                }
            }
            fileFunctions.loguj("Typ połączenia=" + typPolaczenia.ToString());
            // If this first configuration write fails, the method returns before the menu is
            // disabled, so no re-enable is needed on this path.
            if (!fileFunctions.zapiszKonfig())
            {
                new blad(this, "Błąd zapisu pliku konfiguracji").ShowDialog();
                return;
            }
            MainWnd.obiektMain.setMenuEnabled(false);
            // Parity probe: Even first. On a plain RS link, error 50, 51 or 21 leads to a retry
            // with None, and error 21 after that retry leads to a retry with Odd. A kept-open port
            // is closed and reopened before each retry.
            comm.ustawFunkcje(Parity.Even);
            fileFunctions.zapiszKonfig(3);
            ustawKodowanie(null);
            if (typPolaczenia == polaczenieRS)
            {
                if (comm.errorCode == 51 || comm.errorCode == 50 || comm.errorCode == 21)
                {
                    if (opcje.nieZamykajPortu)
                    {
                        comm.UstawieniePozostawiacOtwartyPortSzeregowy(false);
                        comm.UstawieniePozostawiacOtwartyPortSzeregowy(true);
                    }
                    comm.ustawFunkcje(Parity.None);
                    ustawKodowanie(null);
                    if (comm.errorCode == 21)
                    {
                        if (opcje.nieZamykajPortu)
                        {
                            comm.UstawieniePozostawiacOtwartyPortSzeregowy(false);
                            comm.UstawieniePozostawiacOtwartyPortSzeregowy(true);
                        }
                        comm.ustawFunkcje(Parity.Odd);
                        ustawKodowanie(null);
                    }
                }
            }
            fileFunctions.zapiszKonfig(comm.timeout);
            // Errors 20, 65 or 21 that remain after the probes end the attempt: the status is
            // cleared, the menu is re-enabled and the disconnected state is recorded.
            if (comm.errorCode == 20 || comm.errorCode == 65 || comm.errorCode == 21)
            {
                MainWnd.obiektMain.ustawStatus("");
                new blad(this, constants.getErrorCode(comm.errorCode)).ShowDialog();
                MainWnd.obiektMain.setMenuEnabled(true);
                MainWnd.polaczonyZKasa = false;
                return;
            }
            // With tunnelling on, only a device reporting printer type 179 is accepted.
            if (opcje.tunelowaniePolaczeniaT10 && comm.podlaczonaDrukarka.typDrukarki != 179)
            {
                MainWnd.obiektMain.ustawStatus("");
                new blad(this, "Podłączone urządzenie to nie drukarka T10").ShowDialog();
                MainWnd.obiektMain.setMenuEnabled(true);
                MainWnd.polaczonyZKasa = false;
                return;
            }
            // While MainWnd.checkRAM is set, comm.skasowanyRAM runs on a background thread and
            // messages are pumped every 20 ms until it finishes. Each true result asks whether to
            // set the clock and opens the clock dialog, then checks again. "No" returns, and
            // finally still clears wPolaczeniu and re-enables the menu.
            try
            {
                wPolaczeniu = true;
                while (MainWnd.checkRAM)
                {
                    bool wynik = false;
                    bool xEnd = false;
                    Thread watek = new Thread(() =>
                    {
                        wynik = comm.skasowanyRAM();
                        xEnd = true;
                    });
                    watek.IsBackground = true;
                    watek.Start();
                    while (!xEnd)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    if (!wynik)
                    {
                        break;
                    }
                    if (new pytanie(this, "Pamięć RAM jest skasowana.\nZainicjować zegar?").ShowDialog() == DialogResult.No)
                    {
                        return;
                    }
                    new clockSettingsDialog(this, true).ShowDialog();
                    Activate();
                }
            }
            finally
            {
                wPolaczeniu = false;
                MainWnd.obiektMain.setMenuEnabled(true);
            }
            // The reply timeout becomes 45 for printer type 176 and 8 for any other type, and is
            // written to the configuration before the identifier is read.
            if (comm.podlaczonaDrukarka.typDrukarki == 176)
            {
                comm.timeout = 45;
            }
            else
            {
                comm.timeout = 8;
            }
            fileFunctions.zapiszKonfig(comm.timeout);
            string numer = fileFunctions.numerKasy;
            // A null identifier means the read failed: the connection is marked down and the
            // default header is restored.
            if (numer == null)
            {
                MainWnd.polaczonyZKasa = false;
                constants.naglowekPolaczenia = constants.naglowekDomyslny;
                new blad(this, constants.getErrorCode(comm.errorCode)).ShowDialog();
                return;
            }
            // For an empty identifier, "1" is written to the configuration so the rename dialog
            // can talk to the device. The new name is saved, read back and compared, and on a
            // match polacz calls itself to run the whole sequence again.
            if (numer == "")
            {
                if (new pytanie(this, "W drukarce jest ustawiony pusty identyfikator. Komunikacja jest niemożliwa!\nCzy chcesz zmienić identyfikator?").ShowDialog() == DialogResult.No)
                {
                    return;
                }
                fileFunctions.numerKasy = "1";
                fileFunctions.zapiszKonfig();
                renameForm okno = new renameForm(this, true);
                if (okno.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                comm.zapisIdentyfikatora(okno.tNazwa.Text, false);
                string odczytany = "";
                if (comm.numerKasy(ref odczytany))
                {
                    if (odczytany == okno.tNazwa.Text)
                    {
                        new info(this, "Identyfikator został ustawiony prawidłowo", 0).ShowDialog();
                        polacz(opcje.protokol);
                        return;
                    }
                    new blad(this, "Błąd przy zapisie identyfikatora!\n" + constants.getErrorCode()).ShowDialog();
                    return;
                }
                new blad(this, "Wystąpił błąd przy ustawieniu identyfikatora!\n" + constants.getErrorCode()).ShowDialog();
                return;
            }
            // The header carries the identifier, so "5" gives "#5\r\n#\r\n#\r\n".
            constants.naglowekPolaczenia = "#" + numer + "\r\n#\r\n#\r\n";
            MainWnd.polaczonyZKasa = true;
            if (typPolaczenia != polaczenieLAN)
            {
                if (MainWnd.ustawienia.automatycznieWyszukujPorty)
                {
                    portPolaczenia = opcje.port;
                }
                else
                {
                    portPolaczenia = "COM" + opcje.numerPortuRS;
                }
                return;
            }
            portPolaczenia = "LAN/" + opcje.IP + ":" + opcje.portIP;
        }

        /// <summary>
        /// Selects constants.codePage. Printer data is fetched first if missing, and error 21
        /// returns without changing the code page. A null or empty argument asks the printer on a
        /// worker thread, polled every 100 ms, starting from "cp852". "cp1250" maps to
        /// windows-1250, "mazovia" to constants.mazovia and anything else to cp852; the
        /// configuration is then rewritten.
        /// </summary>
        public static void ustawKodowanie(string kodowanie)
        {
            bool koniecUstawiania;
            if (comm.podlaczonaDrukarka == null || comm.podlaczonaDrukarka.typDrukarki == 0)
            {
                comm.daneDrukarki();
            }
            if (comm.errorCode == 21)
            {
                return;
            }
            string strona = "cp852";
            if (string.IsNullOrEmpty(kodowanie))
            {
                comm.opEnd = false;
                // Set during the wait so the form cannot close while the worker thread uses the
                // connection.
                wPolaczeniu = true;
                koniecUstawiania = false;
                new Thread(() =>
                {
                    comm.stronaKodowa(ref strona);
                    koniecUstawiania = true;
                }).Start();
                while (!koniecUstawiania)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                wPolaczeniu = false;
            }
            else
            {
                strona = kodowanie;
            }
            if (strona == "cp1250")
            {
                constants.codePage = Encoding.GetEncoding("windows-1250");
            }
            else if (strona == "mazovia")
            {
                constants.codePage = constants.mazovia;
            }
            else
            {
                constants.codePage = Encoding.GetEncoding("cp852");
            }
            fileFunctions.loguj("CP=" + constants.codePage.CodePage.ToString());
            fileFunctions.zapiszKonfig();
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits and control keys such as Backspace, and marks every other key as
            // handled so it is dropped.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void connectDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (wPolaczeniu)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Any port text containing "USB" disables the speed combo, because the connect path forces
        /// 115200 for USB; bUtworzSkrot_Click reads the disabled state the same way.
        /// </summary>
        private void cPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cPort.Text.IndexOf("USB") >= 0)
            {
                cPredkosc.Enabled = false;
                return;
            }
            cPredkosc.Enabled = true;
        }

        private void connectDialog_Shown(object sender, EventArgs e)
        {
            setOptions();
        }

        /// <summary>
        /// Clears comm.errorCode; the button's Cancel DialogResult closes the dialog.
        /// </summary>
        private void bAnuluj_Click(object sender, EventArgs e)
        {
            comm.errorCode = 0;
        }

        private void connectDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // F1 opens the stampa.chm help file at its connection topic.
                Help.ShowHelp(this, "stampa.chm", HelpNavigator.Topic, "1.htm#NODO5");
            }
        }

        /// <summary>
        /// The rescan is queued with BeginInvoke so it runs after this message returns, and the
        /// base class still processes the message. A USB link with keep-open set gets its port
        /// closed and reopened.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    findPorts();
                    setOptions();
                    if (opcje != null && opcje.nieZamykajPortu && typPolaczenia == polaczenieUSB)
                    {
                        comm.UstawieniePozostawiacOtwartyPortSzeregowy(false);
                        comm.UstawieniePozostawiacOtwartyPortSzeregowy(true);
                    }
                }));
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Builds a desktop shortcut from the current fields. The parameter list is 2 and the tab
        /// index, then either the port, the keep-open flag and the speed, or the IP, the port and
        /// the tunnelling flag, and last the description. A disabled speed combo stores 115200, and
        /// prefixed port names leave the speed out of the description.
        /// </summary>
        private void bUtworzSkrot_Click(object sender, EventArgs e)
        {
            string opis = "Połącz z drukarką na:\n";
            List<object> parametry = new List<object>();
            parametry.Add(2);
            parametry.Add(taby.SelectedIndex);
            if (taby.SelectedTab == tabBezposrednio)
            {
                if (MainWnd.ustawienia.automatycznieWyszukujPorty)
                {
                    if (cPort.Text == "")
                    {
                        new blad(this, "Brak portu COM").ShowDialog();
                        return;
                    }
                    parametry.Add(cPort.Text);
                    opis += cPort.Text;
                }
                else
                {
                    parametry.Add(nPortRS.Text);
                    opis = opis + "Port COM" + nPortRS.Text;
                }
                parametry.Add(cNieZamykajPortu.Checked);
                string predkosc = cPredkosc.Text;
                if (!cPredkosc.Enabled)
                {
                    predkosc = "115200";
                }
                parametry.Add(predkosc);
                bool pokazPredkosc = true;
                if (MainWnd.ustawienia.automatycznieWyszukujPorty && cPort.Text.IndexOf('/') > 0)
                {
                    pokazPredkosc = false;
                }
                if (pokazPredkosc)
                {
                    opis = opis + "\nPrędkość " + cPredkosc.Text;
                }
            }
            else
            {
                if (tAdresIP.Text.Length < 2)
                {
                    new blad(this, "Podaj adres IP lub nazwę!").ShowDialog();
                    tAdresIP.Focus();
                    return;
                }
                parametry.Add(tAdresIP.Text);
                parametry.Add(mPort.Text);
                parametry.Add(cTunelowaniePolaczeniaT10.Checked);
                opis = opis + "LAN: IP=" + tAdresIP.Text + "; Port=" + mPort.Text + "; T10/Fibo=" + (cTunelowaniePolaczeniaT10.Checked ? "tak" : "nie");
            }
            parametry.Add(opis);
            // The shortcut is added to the main window below the 25-pixel top strip, with child
            // index 0 so it is drawn above the other controls.
            panBut skrot = new panBut(MainWnd.obiektMain, -2, MainWnd.obiektMain.Size.Width, MainWnd.obiektMain.Size.Height - 25, new Point(20, 20), new Size(90, 90), MainWnd.obiektMain.activeDesktop(), parametry);
            skrot.Location = new Point(0, 25);
            MainWnd.obiektMain.Controls.Add(skrot);
            MainWnd.obiektMain.Controls.SetChildIndex(skrot, 0);
        }

        private void tAdresIP_Leave(object sender, EventArgs e)
        {
            // Same comma-to-dot change as the connect path, applied when the field loses focus.
            tAdresIP.Text = tAdresIP.Text.Replace(',', '.');
        }

        /// <summary>
        /// Releases the port so the detection dialog can use it. On OK it copies the found port and
        /// speed, keeps the digits of the port for the numeric field ("COM12" becomes "12") and
        /// starts a connect through the button.
        /// </summary>
        private void bWykryj_Click(object sender, EventArgs e)
        {
            comm.UstawieniePozostawiacOtwartyPortSzeregowy(false);
            DialogResult wynik = new oknoLaczenia(this).ShowDialog();
            Activate();
            if (wynik == DialogResult.OK)
            {
                cPort.Text = oknoLaczenia.wybranaDrukarka.nazwaPortu;
                cPredkosc.Text = oknoLaczenia.wybranaDrukarka.predkosc;
                nPortRS.Text = Regex.Replace(oknoLaczenia.wybranaDrukarka.nazwaPortu, "[^0-9]", "");
                bPolacz.PerformClick();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The numeric port field and the protocol combo start hidden, keep-open
        /// starts checked, the LAN port ranges from 1 to 65534 with a default of 1001, and the COM
        /// number ranges from 1 to 99.
        /// </summary>
        private void InitializeComponent()
        {
            this.bPolacz = new blButton();
            this.bAnuluj = new blButton();
            this.tabLAN = new TabPage();
            this.cTunelowaniePolaczeniaT10 = new mCheckBox();
            this.mPort = new mNumericUpDown();
            this.mLabel36 = new mLabel();
            this.tAdresIP = new TextBox();
            this.mLabel8 = new mLabel();
            this.tabBezposrednio = new TabPage();
            this.bWykryj = new blButton();
            this.cNieZamykajPortu = new mCheckBox();
            this.nPortRS = new mNumericUpDown();
            this.cProtokol = new mComboBox();
            this.mLabel2 = new mLabel();
            this.cPredkosc = new mComboBox();
            this.mLabel3 = new mLabel();
            this.mLabel1 = new mLabel();
            this.cPort = new mComboBox();
            this.taby = new mTabControl();
            this.bUtworzSkrot = new blButton();
            this.tabLAN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPort)).BeginInit();
            this.tabBezposrednio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nPortRS)).BeginInit();
            this.taby.SuspendLayout();
            this.SuspendLayout();
            // 
            // pClose
            // 
            this.pClose.Location = new Point(587, 1);
            // 
            // pMax
            // 
            this.pMax.Location = new Point(559, 1);
            // 
            // pMin
            // 
            this.pMin.Location = new Point(531, 1);
            // 
            // bPolacz
            // 
            this.bPolacz.AutoSize = true;
            this.bPolacz.BackColor = Color.FromArgb(36, 50, 51);
            this.bPolacz.FlatStyle = FlatStyle.Flat;
            this.bPolacz.ForeColor = Color.Yellow;
            this.bPolacz.Location = new Point(119, 259);
            this.bPolacz.Name = "bPolacz";
            this.bPolacz.Size = new Size(75, 29);
            this.bPolacz.TabIndex = 10;
            this.bPolacz.Text = "&Połącz";
            this.bPolacz.UseVisualStyleBackColor = false;
            this.bPolacz.Click += new EventHandler(this.bPolacz_Click);
            // 
            // bAnuluj
            // 
            this.bAnuluj.AutoSize = true;
            this.bAnuluj.BackColor = Color.FromArgb(36, 50, 51);
            this.bAnuluj.DialogResult = DialogResult.Cancel;
            this.bAnuluj.FlatStyle = FlatStyle.Flat;
            this.bAnuluj.ForeColor = Color.Yellow;
            this.bAnuluj.Location = new Point(314, 259);
            this.bAnuluj.Name = "bAnuluj";
            this.bAnuluj.Size = new Size(75, 29);
            this.bAnuluj.TabIndex = 11;
            this.bAnuluj.Text = "&Anuluj";
            this.bAnuluj.UseVisualStyleBackColor = false;
            this.bAnuluj.Click += new EventHandler(this.bAnuluj_Click);
            // 
            // tabLAN
            // 
            this.tabLAN.BackColor = Color.FromArgb(36, 50, 51);
            this.tabLAN.BorderStyle = BorderStyle.Fixed3D;
            this.tabLAN.Controls.Add(this.cTunelowaniePolaczeniaT10);
            this.tabLAN.Controls.Add(this.mPort);
            this.tabLAN.Controls.Add(this.mLabel36);
            this.tabLAN.Controls.Add(this.tAdresIP);
            this.tabLAN.Controls.Add(this.mLabel8);
            this.tabLAN.Location = new Point(4, 28);
            this.tabLAN.Name = "tabLAN";
            this.tabLAN.Padding = new Padding(3);
            this.tabLAN.Size = new Size(527, 191);
            this.tabLAN.TabIndex = 3;
            this.tabLAN.Text = "LAN";
            // 
            // cTunelowaniePolaczeniaT10
            // 
            this.cTunelowaniePolaczeniaT10.AutoSize = true;
            this.cTunelowaniePolaczeniaT10.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.cTunelowaniePolaczeniaT10.ForeColor = Color.Yellow;
            this.cTunelowaniePolaczeniaT10.Location = new Point(44, 151);
            this.cTunelowaniePolaczeniaT10.Name = "cTunelowaniePolaczeniaT10";
            this.cTunelowaniePolaczeniaT10.Size = new Size(323, 20);
            this.cTunelowaniePolaczeniaT10.TabIndex = 25;
            this.cTunelowaniePolaczeniaT10.Text = "Połączenie z T10 przez tunelowanie w Fibo";
            this.cTunelowaniePolaczeniaT10.UseVisualStyleBackColor = true;
            // 
            // mPort
            // 
            this.mPort.BackColor = Color.Black;
            this.mPort.ForeColor = Color.Yellow;
            this.mPort.Location = new Point(251, 98);
            this.mPort.Maximum = new decimal(new int[] { 65534, 0, 0, 0 });
            this.mPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.mPort.Name = "mPort";
            this.mPort.Size = new Size(75, 22);
            this.mPort.TabIndex = 24;
            this.mPort.Value = new decimal(new int[] { 1001, 0, 0, 0 });
            // 
            // mLabel36
            // 
            this.mLabel36.AutoSize = true;
            this.mLabel36.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.mLabel36.ForeColor = Color.Yellow;
            this.mLabel36.Location = new Point(28, 98);
            this.mLabel36.Name = "mLabel36";
            this.mLabel36.Size = new Size(35, 16);
            this.mLabel36.TabIndex = 23;
            this.mLabel36.Text = "Port";
            // 
            // tAdresIP
            // 
            this.tAdresIP.Location = new Point(251, 42);
            this.tAdresIP.Name = "tAdresIP";
            this.tAdresIP.Size = new Size(232, 22);
            this.tAdresIP.TabIndex = 1;
            this.tAdresIP.Leave += new EventHandler(this.tAdresIP_Leave);
            // 
            // mLabel8
            // 
            this.mLabel8.AutoSize = true;
            this.mLabel8.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.mLabel8.ForeColor = Color.Yellow;
            this.mLabel8.Location = new Point(28, 45);
            this.mLabel8.Name = "mLabel8";
            this.mLabel8.Size = new Size(204, 16);
            this.mLabel8.TabIndex = 0;
            this.mLabel8.Text = "Adres IP/nazwa symboliczna";
            // 
            // tabBezposrednio
            // 
            this.tabBezposrednio.AutoScroll = true;
            this.tabBezposrednio.BackColor = Color.FromArgb(36, 50, 51);
            this.tabBezposrednio.BorderStyle = BorderStyle.Fixed3D;
            this.tabBezposrednio.Controls.Add(this.bWykryj);
            this.tabBezposrednio.Controls.Add(this.cNieZamykajPortu);
            this.tabBezposrednio.Controls.Add(this.nPortRS);
            this.tabBezposrednio.Controls.Add(this.cProtokol);
            this.tabBezposrednio.Controls.Add(this.mLabel2);
            this.tabBezposrednio.Controls.Add(this.cPredkosc);
            this.tabBezposrednio.Controls.Add(this.mLabel3);
            this.tabBezposrednio.Controls.Add(this.mLabel1);
            this.tabBezposrednio.Controls.Add(this.cPort);
            this.tabBezposrednio.Location = new Point(4, 28);
            this.tabBezposrednio.Margin = new Padding(0);
            this.tabBezposrednio.Name = "tabBezposrednio";
            this.tabBezposrednio.Size = new Size(527, 191);
            this.tabBezposrednio.TabIndex = 0;
            this.tabBezposrednio.Text = "Bezpośrednio";
            // 
            // bWykryj
            // 
            this.bWykryj.AutoSize = true;
            this.bWykryj.BackColor = Color.FromArgb(36, 50, 51);
            this.bWykryj.FlatAppearance.BorderColor = Color.Sienna;
            this.bWykryj.FlatAppearance.BorderSize = 2;
            this.bWykryj.FlatStyle = FlatStyle.Flat;
            this.bWykryj.ForeColor = Color.Yellow;
            this.bWykryj.Location = new Point(418, 116);
            this.bWykryj.Name = "bWykryj";
            this.bWykryj.Size = new Size(102, 68);
            this.bWykryj.TabIndex = 9;
            this.bWykryj.Text = "&Wykryj\r\nurządzenia";
            this.bWykryj.UseVisualStyleBackColor = false;
            this.bWykryj.Click += new EventHandler(this.bWykryj_Click);
            // 
            // cNieZamykajPortu
            // 
            this.cNieZamykajPortu.AutoSize = true;
            this.cNieZamykajPortu.Checked = true;
            this.cNieZamykajPortu.CheckState = CheckState.Checked;
            this.cNieZamykajPortu.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.cNieZamykajPortu.ForeColor = Color.Yellow;
            this.cNieZamykajPortu.Location = new Point(381, 41);
            this.cNieZamykajPortu.Name = "cNieZamykajPortu";
            this.cNieZamykajPortu.Size = new Size(111, 36);
            this.cNieZamykajPortu.TabIndex = 8;
            this.cNieZamykajPortu.Text = "Nie zamykaj\r\nportu";
            this.cNieZamykajPortu.UseVisualStyleBackColor = true;
            // 
            // nPortRS
            // 
            this.nPortRS.BackColor = Color.Black;
            this.nPortRS.ForeColor = Color.Yellow;
            this.nPortRS.Location = new Point(228, 46);
            this.nPortRS.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nPortRS.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nPortRS.Name = "nPortRS";
            this.nPortRS.Size = new Size(70, 22);
            this.nPortRS.TabIndex = 7;
            this.nPortRS.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nPortRS.Visible = false;
            // 
            // cProtokol
            // 
            this.cProtokol.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cProtokol.BackColor = Color.Black;
            this.cProtokol.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cProtokol.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.cProtokol.ForeColor = Color.Yellow;
            this.cProtokol.FormattingEnabled = true;
            this.cProtokol.ItemHeight = 16;
            this.cProtokol.Items.AddRange(new object[] { "TELNELIX", "ELZABSTX", "THERMAL" });
            this.cProtokol.Location = new Point(228, 143);
            this.cProtokol.Name = "cProtokol";
            this.cProtokol.Size = new Size(121, 24);
            this.cProtokol.TabIndex = 3;
            this.cProtokol.Visible = false;
            // 
            // mLabel2
            // 
            this.mLabel2.AutoSize = true;
            this.mLabel2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.mLabel2.ForeColor = Color.Yellow;
            this.mLabel2.Location = new Point(42, 146);
            this.mLabel2.Name = "mLabel2";
            this.mLabel2.Size = new Size(68, 16);
            this.mLabel2.TabIndex = 6;
            this.mLabel2.Text = "Protokół";
            this.mLabel2.Visible = false;
            // 
            // cPredkosc
            // 
            this.cPredkosc.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.cPredkosc.BackColor = Color.Black;
            this.cPredkosc.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cPredkosc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.cPredkosc.ForeColor = Color.Yellow;
            this.cPredkosc.FormattingEnabled = true;
            this.cPredkosc.ItemHeight = 16;
            this.cPredkosc.Items.AddRange(new object[] { "9600", "19200", "28800", "38400", "57600", "115200" });
            this.cPredkosc.Location = new Point(228, 94);
            this.cPredkosc.Name = "cPredkosc";
            this.cPredkosc.Size = new Size(121, 24);
            this.cPredkosc.TabIndex = 2;
            // 
            // mLabel3
            // 
            this.mLabel3.AutoSize = true;
            this.mLabel3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.mLabel3.ForeColor = Color.Yellow;
            this.mLabel3.Location = new Point(42, 94);
            this.mLabel3.Name = "mLabel3";
            this.mLabel3.Size = new Size(143, 16);
            this.mLabel3.TabIndex = 5;
            this.mLabel3.Text = "Prędkość transmisji";
            // 
            // mLabel1
            // 
            this.mLabel1.AutoSize = true;
            this.mLabel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.mLabel1.ForeColor = Color.Yellow;
            this.mLabel1.Location = new Point(42, 49);
            this.mLabel1.Name = "mLabel1";
            this.mLabel1.Size = new Size(113, 16);
            this.mLabel1.TabIndex = 3;
            this.mLabel1.Text = "Port szeregowy";
            // 
            // cPort
            // 
            this.cPort.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.cPort.BackColor = Color.Black;
            this.cPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cPort.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.cPort.ForeColor = Color.Yellow;
            this.cPort.FormattingEnabled = true;
            this.cPort.ItemHeight = 16;
            this.cPort.Location = new Point(228, 46);
            this.cPort.Name = "cPort";
            this.cPort.Size = new Size(121, 24);
            this.cPort.TabIndex = 1;
            this.cPort.SelectedIndexChanged += new EventHandler(this.cPort_SelectedIndexChanged);
            // 
            // taby
            // 
            this.taby.Appearance = TabAppearance.FlatButtons;
            this.taby.Controls.Add(this.tabBezposrednio);
            this.taby.Controls.Add(this.tabLAN);
            this.taby.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.taby.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.taby.Location = new Point(2, 30);
            this.taby.Name = "taby";
            this.taby.SelectedIndex = 0;
            this.taby.Size = new Size(535, 223);
            this.taby.TabIndex = 0;
            // 
            // bUtworzSkrot
            // 
            this.bUtworzSkrot.AutoSize = true;
            this.bUtworzSkrot.BackColor = Color.FromArgb(36, 50, 51);
            this.bUtworzSkrot.FlatStyle = FlatStyle.Flat;
            this.bUtworzSkrot.ForeColor = Color.Yellow;
            this.bUtworzSkrot.Location = new Point(151, 295);
            this.bUtworzSkrot.Name = "bUtworzSkrot";
            this.bUtworzSkrot.Size = new Size(206, 25);
            this.bUtworzSkrot.TabIndex = 12;
            this.bUtworzSkrot.Text = "&Utwórz skrót do tych parametrów";
            this.bUtworzSkrot.UseVisualStyleBackColor = false;
            this.bUtworzSkrot.Click += new EventHandler(this.bUtworzSkrot_Click);
            // 
            // connectDialog
            // 
            this.AcceptButton = this.bPolacz;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.CancelButton = this.bAnuluj;
            this.ClientSize = new Size(542, 332);
            this.Controls.Add(this.bUtworzSkrot);
            this.Controls.Add(this.taby);
            this.Controls.Add(this.bAnuluj);
            this.Controls.Add(this.bPolacz);
            this.KeyPreview = true;
            this.Name = "connectDialog";
            this.Opacity = 0.95D;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.connectDialog_FormClosing);
            this.Load += new EventHandler(this.connectDialog_Load);
            this.Shown += new EventHandler(this.connectDialog_Shown);
            this.KeyDown += new KeyEventHandler(this.connectDialog_KeyDown);
            this.Controls.SetChildIndex(this.bPolacz, 0);
            this.Controls.SetChildIndex(this.bAnuluj, 0);
            this.Controls.SetChildIndex(this.taby, 0);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.bUtworzSkrot, 0);
            this.tabLAN.ResumeLayout(false);
            this.tabLAN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPort)).EndInit();
            this.tabBezposrednio.ResumeLayout(false);
            this.tabBezposrednio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nPortRS)).EndInit();
            this.taby.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
