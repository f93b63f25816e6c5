/*
 * Lets the user check a single goods name against the device and build a list of names to print as
 * a control printout. Input is trimmed and passed through comm.maxNazwa both when checking and
 * when adding, so the list holds exactly the strings that will be sent. Printing copies the list
 * box items into a List<string>, hands them to comm.wydrukZBazy, then waits on MainWnd.obiektMain
 * for the print to finish before confirming.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Control printout from the goods database: checks how one goods name stands in the device
    /// (comm.sprawdzTowar) and prints the state of a list of names (comm.wydrukZBazy). Names
    /// are cut to the length the device prints (comm.maxNazwa).
    /// </summary>
    public class itemsCheckPrintout : Okno
    {
        private IContainer components;
        private mLabel lNazwa;
        private TextBox tNazwa;
        private blButton bSprawdz;
        private blButton bDodaj;
        private ListBox lbNazwy;
        private blButton bUsun;
        private blButton bDrukuj;
        private blButton bZamknij;

        public itemsCheckPrintout(Okno owner) : base("Wydruk kontrolny z bazy towarowej", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
        }

        /// <summary>
        /// The empty-name check comes before the connection check, so a missing name is reported
        /// even when no device is connected.
        /// </summary>
        private void bSprawdz_Click(object sender, EventArgs e)
        {
            string nazwa = comm.maxNazwa(tNazwa.Text.Trim());
            if (nazwa == "")
            {
                tNazwa.Focus();
                new blad(this, "Wpisz nazwę towaru").ShowDialog();
                return;
            }
            if (!MainWnd.obiektMain.isConnected())
                return;
            string odpowiedz = "";
            // On success the device's answer is shown below the name, separated by a blank line.
            if (comm.sprawdzTowar(nazwa, ref odpowiedz))
                new info(this, nazwa + "\n\n" + odpowiedz, 0).ShowDialog();
            else
                new blad(this, constants.getErrorCode()).ShowDialog();
        }

        /// <summary>
        /// bDodaj is the AcceptButton, so Enter in the text box adds the name. An empty name is
        /// ignored without a message, and duplicates are not checked, so the same name can appear
        /// twice.
        /// </summary>
        private void bDodaj_Click(object sender, EventArgs e)
        {
            string nazwa = comm.maxNazwa(tNazwa.Text.Trim());
            if (nazwa == "")
            {
                tNazwa.Focus();
                return;
            }
            lbNazwy.Items.Add(nazwa);
            tNazwa.Text = "";
            tNazwa.Focus();
        }

        private void bUsun_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the click then does nothing.
            if (lbNazwy.SelectedIndex >= 0)
                lbNazwy.Items.RemoveAt(lbNazwy.SelectedIndex);
        }

        /// <summary>
        /// Each gate returns early in order: an empty list, no connection, or a failed
        /// sprawdzWydruk check; only then is the device asked to print.
        /// </summary>
        private void bDrukuj_Click(object sender, EventArgs e)
        {
            if (lbNazwy.Items.Count == 0)
            {
                tNazwa.Focus();
                new blad(this, "Dodaj do listy nazwy towarów").ShowDialog();
                return;
            }
            if (!MainWnd.obiektMain.isConnected())
                return;
            if (!MainWnd.obiektMain.sprawdzWydruk())
                return;
            List<string> nazwy = new List<string>();
            // Only strings are ever added to the list box, so ToString returns each name
            // unchanged.
            foreach (object o in lbNazwy.Items)
                nazwy.Add(o.ToString());
            if (comm.wydrukZBazy(nazwy))
            {
                // After waiting, the confirmation appears only if waitingForPrintOK is set;
                // otherwise no message is shown here.
                MainWnd.obiektMain.waitForPrintToEnd();
                if (MainWnd.obiektMain.waitingForPrintOK)
                    new info(this, "Wydruk kontrolny został wykonany", 0).ShowDialog();
            }
            else
                new blad(this, constants.getErrorCode()).ShowDialog();
        }

        private void bZamknij_Click(object sender, EventArgs e)
        {
            zamknij();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lNazwa = new mLabel();
            tNazwa = new TextBox();
            bSprawdz = new blButton();
            bDodaj = new blButton();
            lbNazwy = new ListBox();
            bUsun = new blButton();
            bDrukuj = new blButton();
            bZamknij = new blButton();
            SuspendLayout();
            // 
            // pClose
            // 
            pClose.Location = new Point(410, 1);
            // 
            // pMax
            // 
            pMax.Location = new Point(382, 1);
            // 
            // pMin
            // 
            pMin.Location = new Point(354, 1);
            // 
            // lNazwa
            // 
            lNazwa.AutoSize = true;
            lNazwa.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lNazwa.ForeColor = Color.Yellow;
            lNazwa.Location = new Point(20, 45);
            lNazwa.Name = "lNazwa";
            lNazwa.Size = new Size(100, 16);
            lNazwa.TabIndex = 3;
            lNazwa.Text = "Nazwa towaru";
            // 
            // tNazwa
            // 
            tNazwa.Location = new Point(20, 68);
            tNazwa.Name = "tNazwa";
            tNazwa.Size = new Size(300, 20);
            tNazwa.TabIndex = 4;
            // 
            // bSprawdz
            // 
            bSprawdz.AutoSize = true;
            bSprawdz.BackColor = Color.FromArgb(36, 50, 51);
            bSprawdz.FlatStyle = FlatStyle.Flat;
            bSprawdz.ForeColor = Color.Yellow;
            bSprawdz.Location = new Point(335, 65);
            bSprawdz.Name = "bSprawdz";
            bSprawdz.Size = new Size(80, 25);
            bSprawdz.TabIndex = 5;
            bSprawdz.Text = "&Sprawdź";
            bSprawdz.UseVisualStyleBackColor = false;
            bSprawdz.Click += new EventHandler(bSprawdz_Click);
            // 
            // bDodaj
            // 
            bDodaj.AutoSize = true;
            bDodaj.BackColor = Color.FromArgb(36, 50, 51);
            bDodaj.FlatStyle = FlatStyle.Flat;
            bDodaj.ForeColor = Color.Yellow;
            bDodaj.Location = new Point(335, 100);
            bDodaj.Name = "bDodaj";
            bDodaj.Size = new Size(80, 25);
            bDodaj.TabIndex = 6;
            bDodaj.Text = "&Dodaj";
            bDodaj.UseVisualStyleBackColor = false;
            bDodaj.Click += new EventHandler(bDodaj_Click);
            // 
            // lbNazwy
            // 
            lbNazwy.BackColor = Color.Black;
            lbNazwy.ForeColor = Color.Yellow;
            lbNazwy.Location = new Point(20, 100);
            lbNazwy.Name = "lbNazwy";
            lbNazwy.Size = new Size(300, 160);
            lbNazwy.TabIndex = 7;
            // 
            // bUsun
            // 
            bUsun.AutoSize = true;
            bUsun.BackColor = Color.FromArgb(36, 50, 51);
            bUsun.FlatStyle = FlatStyle.Flat;
            bUsun.ForeColor = Color.Yellow;
            bUsun.Location = new Point(335, 135);
            bUsun.Name = "bUsun";
            bUsun.Size = new Size(80, 25);
            bUsun.TabIndex = 8;
            bUsun.Text = "&Usuń";
            bUsun.UseVisualStyleBackColor = false;
            bUsun.Click += new EventHandler(bUsun_Click);
            // 
            // bDrukuj
            // 
            bDrukuj.AutoSize = true;
            bDrukuj.BackColor = Color.FromArgb(36, 50, 51);
            bDrukuj.FlatStyle = FlatStyle.Flat;
            bDrukuj.ForeColor = Color.Yellow;
            bDrukuj.Location = new Point(90, 280);
            bDrukuj.Name = "bDrukuj";
            bDrukuj.Size = new Size(75, 25);
            bDrukuj.TabIndex = 9;
            bDrukuj.Text = "D&rukuj";
            bDrukuj.UseVisualStyleBackColor = false;
            bDrukuj.Click += new EventHandler(bDrukuj_Click);
            // 
            // bZamknij
            // 
            bZamknij.AutoSize = true;
            bZamknij.BackColor = Color.FromArgb(36, 50, 51);
            bZamknij.DialogResult = DialogResult.Cancel;
            bZamknij.FlatStyle = FlatStyle.Flat;
            bZamknij.ForeColor = Color.Yellow;
            bZamknij.Location = new Point(265, 280);
            bZamknij.Name = "bZamknij";
            bZamknij.Size = new Size(75, 25);
            bZamknij.TabIndex = 10;
            bZamknij.Text = "Z&amknij";
            bZamknij.UseVisualStyleBackColor = false;
            bZamknij.Click += new EventHandler(bZamknij_Click);
            // 
            // itemsCheckPrintout
            // 
            AcceptButton = bDodaj;
            AutoScaleMode = AutoScaleMode.Inherit;
            CancelButton = bZamknij;
            ClientSize = new Size(432, 325);
            Controls.Add(bZamknij);
            Controls.Add(bDrukuj);
            Controls.Add(bUsun);
            Controls.Add(lbNazwy);
            Controls.Add(bDodaj);
            Controls.Add(bSprawdz);
            Controls.Add(tNazwa);
            Controls.Add(lNazwa);
            Name = "itemsCheckPrintout";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.SetChildIndex(pClose, 0);
            Controls.SetChildIndex(pMax, 0);
            Controls.SetChildIndex(pMin, 0);
            Controls.SetChildIndex(lNazwa, 0);
            Controls.SetChildIndex(tNazwa, 0);
            Controls.SetChildIndex(bSprawdz, 0);
            Controls.SetChildIndex(bDodaj, 0);
            Controls.SetChildIndex(lbNazwy, 0);
            Controls.SetChildIndex(bUsun, 0);
            Controls.SetChildIndex(bDrukuj, 0);
            Controls.SetChildIndex(bZamknij, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
