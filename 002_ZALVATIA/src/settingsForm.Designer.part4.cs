/*
 * Sets the appearance, limits, starting values and event wiring of the controls on several
 * connection-settings tab pages of settingsForm, for Wi-Fi, Ethernet, BlueTooth, modem, serial
 * port and RNDIS. One method runs straight through, page by page: each page gets its colour, size
 * and child list through Controls.Add, and then each child is given its font, position, size, tab
 * order and start value. It creates no controls, so every field it touches must already hold an
 * instance, and the pustyIP member must already hold a value because it becomes the mask of every
 * address box. Every tab page sends MouseUp to grupaMouseUp, most input controls send it to
 * elementMouseUp, and buttons send Click to their own handlers, so those form methods receive
 * events from all of these pages.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ZALVATIA
{
    public partial class settingsForm
    {

        /// <summary>
        /// Assigns properties and attaches handlers to controls that must already exist; any field
        /// still null here throws NullReferenceException at its first property access. Every
        /// handler is attached with +=, so calling this method a second time on the same form
        /// attaches each handler again, and every MouseUp or Click would then run its handler
        /// twice. It should therefore run once per form instance, after the controls are
        /// constructed and before the form is shown.
        /// </summary>
        void InitializeComponentPart4 ()
        {
            // The manager is keyed to the settingsForm type, so it reads the resources embedded
            // for this form. In this method it is used for a single lookup, the long text of
            // lUwagaRNDIS further down; removing this line breaks that lookup.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( settingsForm ) );
            // Only the MouseUp hookup of tabSiec5 happens in this method; its colour, size and
            // children are not set here. Like the other tab pages configured below, it routes
            // MouseUp to grupaMouseUp, while the input controls inside the pages use
            // elementMouseUp, so the two handlers split clicks on a page's empty area from clicks
            // on its controls.
            this.tabSiec5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            // 
            // nOnlineWifiNumerKluczaWEP5
            // 
            this.nOnlineWifiNumerKluczaWEP5.BackColor = System.Drawing.Color.Black;
            // The black background with yellow text matches the combo boxes below, so numeric
            // boxes and drop-down lists look alike on the dark tab pages.
            this.nOnlineWifiNumerKluczaWEP5.ForeColor = System.Drawing.Color.Yellow;
            this.nOnlineWifiNumerKluczaWEP5.Location = new System.Drawing.Point( 208, 144 );
            // The decimal(int[]) constructor takes the low, middle and high 32 bits of the value
            // followed by a flags word holding sign and scale; {4,0,0,0} is therefore the whole
            // number 4 with no fraction. Together with the Minimum below, the box accepts only 1,
            // 2, 3 or 4, and the arrows stop at those ends.
            this.nOnlineWifiNumerKluczaWEP5.Maximum = new decimal( new int[] {
            4,
            0,
            0,
            0} );
            this.nOnlineWifiNumerKluczaWEP5.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.nOnlineWifiNumerKluczaWEP5.Name = "nOnlineWifiNumerKluczaWEP5";
            this.nOnlineWifiNumerKluczaWEP5.Size = new System.Drawing.Size( 58, 22 );
            this.nOnlineWifiNumerKluczaWEP5.TabIndex = 100;
            this.nOnlineWifiNumerKluczaWEP5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // Value is assigned after Minimum and Maximum, so it is checked against the final
            // 1-to-4 range. NumericUpDown throws ArgumentOutOfRangeException for a Value outside
            // its current bounds, so writing 0 or 5 here would fail when the form is built rather
            // than being clamped.
            this.nOnlineWifiNumerKluczaWEP5.Value = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            // The handler gets the control as its sender argument, so elementMouseUp can tell this
            // box apart from the many other controls that share the same handler.
            this.nOnlineWifiNumerKluczaWEP5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel82
            // 
            this.mLabel82.AutoSize = true;
            // Each label gets its own new Font object with the same family, 9.75-point size, bold
            // style and point unit; the last argument is the GDI character-set byte passed to
            // every font in this method. Changing the look of the labels means editing each of
            // these copies, since no shared font object is used.
            this.mLabel82.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel82.ForeColor = System.Drawing.Color.Yellow;
            // The label sits at x=5 in the left column and its top is two pixels below the numeric
            // box at y=144, so the label text lines up with the box beside it. Labels have no
            // MouseUp handler, so clicks on them do not reach elementMouseUp.
            this.mLabel82.Location = new System.Drawing.Point( 5, 146 );
            this.mLabel82.Name = "mLabel82";
            this.mLabel82.Size = new System.Drawing.Size( 138, 16 );
            this.mLabel82.TabIndex = 99;
            this.mLabel82.Text = "Numer klucza WEP";
            // 
            // cOnlineWifiSzyfrowanie5
            // 
            this.cOnlineWifiSzyfrowanie5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cOnlineWifiSzyfrowanie5.BackColor = System.Drawing.Color.Black;
            // DropDownList forbids typed text, so the value can only be one of the three items
            // below. No SelectedIndex is set here, so the box starts with no selection (index -1)
            // until code or the user picks an item.
            this.cOnlineWifiSzyfrowanie5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cOnlineWifiSzyfrowanie5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineWifiSzyfrowanie5.ForeColor = System.Drawing.Color.Yellow;
            this.cOnlineWifiSzyfrowanie5.FormattingEnabled = true;
            this.cOnlineWifiSzyfrowanie5.ItemHeight = 16;
            // Item order fixes each entry's index: 0 is "Brak szyfrowania", 1 is the WPA/WPA2
            // entry and 2 is the WEP entry. Any code that reads or sets SelectedIndex depends on
            // this order, so inserting or reordering items changes which text a stored index
            // refers to.
            this.cOnlineWifiSzyfrowanie5.Items.AddRange( new object[] {
            "Brak szyfrowania",
            "Szyfrowanie WPA/WPA2",
            "Szyfrowanie WEP"} );
            this.cOnlineWifiSzyfrowanie5.Location = new System.Drawing.Point( 208, 98 );
            this.cOnlineWifiSzyfrowanie5.Name = "cOnlineWifiSzyfrowanie5";
            this.cOnlineWifiSzyfrowanie5.Size = new System.Drawing.Size( 242, 24 );
            this.cOnlineWifiSzyfrowanie5.TabIndex = 98;
            this.cOnlineWifiSzyfrowanie5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel83
            // 
            this.mLabel83.AutoSize = true;
            this.mLabel83.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel83.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel83.Location = new System.Drawing.Point( 5, 104 );
            this.mLabel83.Name = "mLabel83";
            this.mLabel83.Size = new System.Drawing.Size( 90, 16 );
            this.mLabel83.TabIndex = 97;
            this.mLabel83.Text = "Szyfrowanie";
            // 
            // tOnlineWifiSSID5
            // 
            this.tOnlineWifiSSID5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // The SSID box starts at x=208, the same column as the encryption combo and the WEP
            // key box, and sits one pixel above its label at y=26.
            this.tOnlineWifiSSID5.Location = new System.Drawing.Point( 208, 25 );
            // MaxLength caps what the user can type or paste into the box at 32 characters; text
            // assigned from code is not cut to this length by the TextBox, so any value loaded
            // programmatically keeps its full length.
            this.tOnlineWifiSSID5.MaxLength = 32;
            this.tOnlineWifiSSID5.Name = "tOnlineWifiSSID5";
            this.tOnlineWifiSSID5.Size = new System.Drawing.Size( 326, 22 );
            // Tab order among the focusable controls on this part of the page runs by TabIndex:
            // SSID 95, password 96, encryption combo 98, WEP key number 100. Labels take indexes
            // in between (93, 94, 97, 99) but cannot take focus, so Tab moves SSID, password,
            // encryption, key number, from top to bottom.
            this.tOnlineWifiSSID5.TabIndex = 95;
            // The Tag string is opaque here and is stored on the control as it stands; the SSID
            // and password boxes carry the same value, so any code matching on it treats both
            // alike. It must be copied exactly when the control is duplicated or renamed.
            this.tOnlineWifiSSID5.Tag = "xhrA";
            this.tOnlineWifiSSID5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel84
            // 
            this.mLabel84.AutoSize = true;
            this.mLabel84.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel84.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel84.Location = new System.Drawing.Point( 5, 26 );
            this.mLabel84.Name = "mLabel84";
            this.mLabel84.Size = new System.Drawing.Size( 131, 16 );
            this.mLabel84.TabIndex = 94;
            this.mLabel84.Text = "Identyfikator SSID";
            // 
            // tOnlineWifiHaslo5
            // 
            this.tOnlineWifiHaslo5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // The password box has the same column, width, border and 32-character limit as the
            // SSID box above it, 36 pixels lower.
            this.tOnlineWifiHaslo5.Location = new System.Drawing.Point( 208, 61 );
            this.tOnlineWifiHaslo5.MaxLength = 32;
            this.tOnlineWifiHaslo5.Name = "tOnlineWifiHaslo5";
            this.tOnlineWifiHaslo5.Size = new System.Drawing.Size( 326, 22 );
            this.tOnlineWifiHaslo5.TabIndex = 96;
            this.tOnlineWifiHaslo5.Tag = "xhrA";
            this.tOnlineWifiHaslo5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel85
            // 
            this.mLabel85.AutoSize = true;
            this.mLabel85.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel85.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel85.Location = new System.Drawing.Point( 5, 67 );
            this.mLabel85.Name = "mLabel85";
            this.mLabel85.Size = new System.Drawing.Size( 51, 16 );
            this.mLabel85.TabIndex = 93;
            this.mLabel85.Text = "Hasło";
            // 
            // cOnlineWifiBramaDomyslna
            // 
            this.cOnlineWifiBramaDomyslna.AutoSize = true;
            this.cOnlineWifiBramaDomyslna.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineWifiBramaDomyslna.ForeColor = System.Drawing.Color.Yellow;
            // Sits in the right-hand column at x=438, next to the power-saving checkbox above it.
            // No Checked value is set, so it starts unchecked, unlike the DHCP and module
            // checkboxes further down which start checked.
            this.cOnlineWifiBramaDomyslna.Location = new System.Drawing.Point( 438, 64 );
            this.cOnlineWifiBramaDomyslna.Name = "cOnlineWifiBramaDomyslna";
            this.cOnlineWifiBramaDomyslna.Size = new System.Drawing.Size( 142, 20 );
            this.cOnlineWifiBramaDomyslna.TabIndex = 66;
            this.cOnlineWifiBramaDomyslna.Text = "Brama domyślna";
            this.cOnlineWifiBramaDomyslna.UseVisualStyleBackColor = true;
            this.cOnlineWifiBramaDomyslna.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // nOnlineWifiNumerSieciWifi
            // 
            this.nOnlineWifiNumerSieciWifi.BackColor = System.Drawing.Color.Black;
            this.nOnlineWifiNumerSieciWifi.ForeColor = System.Drawing.Color.Yellow;
            this.nOnlineWifiNumerSieciWifi.Location = new System.Drawing.Point( 568, 92 );
            // A second range built the same way: Maximum 5 and Minimum 1 let this box choose among
            // five numbers, one more than the four choices of the WEP key number box.
            this.nOnlineWifiNumerSieciWifi.Maximum = new decimal( new int[] {
            5,
            0,
            0,
            0} );
            this.nOnlineWifiNumerSieciWifi.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.nOnlineWifiNumerSieciWifi.Name = "nOnlineWifiNumerSieciWifi";
            this.nOnlineWifiNumerSieciWifi.Size = new System.Drawing.Size( 70, 22 );
            this.nOnlineWifiNumerSieciWifi.TabIndex = 65;
            // Starts at 1, the lowest allowed value, assigned after the range lines so it is
            // checked against the final 1-to-5 bounds.
            this.nOnlineWifiNumerSieciWifi.Value = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.nOnlineWifiNumerSieciWifi.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel72
            // 
            this.mLabel72.AutoSize = true;
            this.mLabel72.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel72.ForeColor = System.Drawing.Color.Yellow;
            // The label sits at x=435 and four pixels below the numeric box at y=92, the same
            // offset used between the other right-column labels and their inputs.
            this.mLabel72.Location = new System.Drawing.Point( 435, 96 );
            this.mLabel72.Name = "mLabel72";
            this.mLabel72.Size = new System.Drawing.Size( 89, 16 );
            this.mLabel72.TabIndex = 64;
            this.mLabel72.Text = "Numer sieci";
            // 
            // cOnlineWifiTrybOszczedzaniaEnergii
            // 
            this.cOnlineWifiTrybOszczedzaniaEnergii.AutoSize = true;
            this.cOnlineWifiTrybOszczedzaniaEnergii.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineWifiTrybOszczedzaniaEnergii.ForeColor = System.Drawing.Color.Yellow;
            // Starts unchecked because no Checked value is assigned; its MouseUp goes to the
            // shared elementMouseUp like the other input controls.
            this.cOnlineWifiTrybOszczedzaniaEnergii.Location = new System.Drawing.Point( 438, 38 );
            this.cOnlineWifiTrybOszczedzaniaEnergii.Name = "cOnlineWifiTrybOszczedzaniaEnergii";
            this.cOnlineWifiTrybOszczedzaniaEnergii.Size = new System.Drawing.Size( 208, 20 );
            this.cOnlineWifiTrybOszczedzaniaEnergii.TabIndex = 63;
            this.cOnlineWifiTrybOszczedzaniaEnergii.Text = "Tryb oszczędzania energii";
            this.cOnlineWifiTrybOszczedzaniaEnergii.UseVisualStyleBackColor = true;
            this.cOnlineWifiTrybOszczedzaniaEnergii.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cOnlineWifiMocNadawania
            // 
            this.cOnlineWifiMocNadawania.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cOnlineWifiMocNadawania.BackColor = System.Drawing.Color.Black;
            this.cOnlineWifiMocNadawania.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cOnlineWifiMocNadawania.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineWifiMocNadawania.ForeColor = System.Drawing.Color.Yellow;
            this.cOnlineWifiMocNadawania.FormattingEnabled = true;
            this.cOnlineWifiMocNadawania.ItemHeight = 16;
            // Indexes 0, 1 and 2 map to "niska", "średnia" and "wysoka"; as with the encryption
            // list, no selection is made here and the order fixes which index each text has.
            this.cOnlineWifiMocNadawania.Items.AddRange( new object[] {
            "niska",
            "średnia",
            "wysoka"} );
            // Placed at x=568 in the right column, the same x as the network-number box above it,
            // and anchored top-right so both combos in this column shift together when the parent
            // widens.
            this.cOnlineWifiMocNadawania.Location = new System.Drawing.Point( 568, 118 );
            this.cOnlineWifiMocNadawania.Name = "cOnlineWifiMocNadawania";
            this.cOnlineWifiMocNadawania.Size = new System.Drawing.Size( 168, 24 );
            this.cOnlineWifiMocNadawania.TabIndex = 62;
            this.cOnlineWifiMocNadawania.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel55
            // 
            this.mLabel55.AutoSize = true;
            this.mLabel55.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel55.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel55.Location = new System.Drawing.Point( 435, 121 );
            this.mLabel55.Name = "mLabel55";
            this.mLabel55.Size = new System.Drawing.Size( 115, 16 );
            this.mLabel55.TabIndex = 61;
            this.mLabel55.Text = "Moc nadawania";
            // 
            // tOnlineWifiPoleDNS2
            // 
            this.tOnlineWifiPoleDNS2.AsciiOnly = true;
            // Overwrite mode makes each typed character replace the one at the caret instead of
            // pushing the rest right, so the fixed positions of the masked address keep their
            // place. The line above restricts input to ASCII characters.
            this.tOnlineWifiPoleDNS2.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tOnlineWifiPoleDNS2.Location = new System.Drawing.Point( 172, 232 );
            // The mask comes from the pustyIP member, read at the moment this line runs; all the
            // Wi-Fi, Ethernet and RNDIS address boxes share it, so changing that member changes
            // the input format of every one of them together.
            this.tOnlineWifiPoleDNS2.Mask = pustyIP;
            this.tOnlineWifiPoleDNS2.Name = "tOnlineWifiPoleDNS2";
            this.tOnlineWifiPoleDNS2.Size = new System.Drawing.Size( 131, 22 );
            // Focus order among the address boxes follows TabIndex: IP 48, mask 49, gateway 50,
            // DNS1 51, then the button at 54 and this DNS2 box at 56. Tabbing from DNS1 therefore
            // visits the settings button before reaching DNS2, even though DNS2 sits above the
            // button on screen.
            this.tOnlineWifiPoleDNS2.TabIndex = 56;
            // The twelve zero digits are laid into the editable positions of the pustyIP mask, so
            // the box starts filled rather than showing prompt characters.
            this.tOnlineWifiPoleDNS2.Text = "000000000000";
            this.tOnlineWifiPoleDNS2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel52
            // 
            this.mLabel52.AutoSize = true;
            this.mLabel52.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel52.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel52.Location = new System.Drawing.Point( 68, 236 );
            this.mLabel52.Name = "mLabel52";
            this.mLabel52.Size = new System.Drawing.Size( 47, 16 );
            this.mLabel52.TabIndex = 55;
            this.mLabel52.Text = "DNS2";
            // 
            // bOnlineWifiPobierzUstawienia
            // 
            this.bOnlineWifiPobierzUstawienia.AutoSize = true;
            // The button uses the same RGB triple (36, 50, 51) as the tab pages, so with a flat
            // style it blends into the page and shows only its yellow text and border.
            // UseVisualStyleBackColor is false further down; with it true, the system button style
            // would draw over this colour.
            this.bOnlineWifiPobierzUstawienia.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))) );
            this.bOnlineWifiPobierzUstawienia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOnlineWifiPobierzUstawienia.ForeColor = System.Drawing.Color.Yellow;
            this.bOnlineWifiPobierzUstawienia.Location = new System.Drawing.Point( 72, 273 );
            this.bOnlineWifiPobierzUstawienia.Name = "bOnlineWifiPobierzUstawienia";
            this.bOnlineWifiPobierzUstawienia.Size = new System.Drawing.Size( 150, 44 );
            this.bOnlineWifiPobierzUstawienia.TabIndex = 54;
            // The ampersand makes the following "u" an access key, so Alt+U clicks the button, and
            // the \r\n splits the caption over two lines. AutoSize is on, so the 150×44 size is a
            // starting point and the button can grow to fit its text.
            this.bOnlineWifiPobierzUstawienia.Text = "Pobierz &ustawienia\r\ntego komputera";
            this.bOnlineWifiPobierzUstawienia.UseVisualStyleBackColor = false;
            // Clicks go to bOnlineWifiPobierzUstawienia_Click; the button has no MouseUp hookup,
            // so elementMouseUp is not called for it.
            this.bOnlineWifiPobierzUstawienia.Click += new System.EventHandler(this.bOnlineWifiPobierzUstawienia_Click);
            // 
            // tOnlineWifiPoleDNS1
            // 
            this.tOnlineWifiPoleDNS1.AsciiOnly = true;
            this.tOnlineWifiPoleDNS1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tOnlineWifiPoleDNS1.Location = new System.Drawing.Point( 172, 203 );
            // The same mask member, ASCII restriction, overwrite mode and zero start value as the
            // DNS2 box; only position and TabIndex differ, so these boxes can be edited as a set.
            this.tOnlineWifiPoleDNS1.Mask = pustyIP;
            this.tOnlineWifiPoleDNS1.Name = "tOnlineWifiPoleDNS1";
            this.tOnlineWifiPoleDNS1.Size = new System.Drawing.Size( 131, 22 );
            this.tOnlineWifiPoleDNS1.TabIndex = 51;
            this.tOnlineWifiPoleDNS1.Text = "000000000000";
            this.tOnlineWifiPoleDNS1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tOnlineWifiPoleBrama
            // 
            this.tOnlineWifiPoleBrama.AsciiOnly = true;
            this.tOnlineWifiPoleBrama.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tOnlineWifiPoleBrama.Location = new System.Drawing.Point( 172, 175 );
            // Gateway box at y=175, between the mask at 146 and DNS1 at 203; each box sits about
            // 28 to 35 pixels below the previous one, matching the labels at x=67 or 68 on the
            // left.
            this.tOnlineWifiPoleBrama.Mask = pustyIP;
            this.tOnlineWifiPoleBrama.Name = "tOnlineWifiPoleBrama";
            this.tOnlineWifiPoleBrama.Size = new System.Drawing.Size( 131, 22 );
            this.tOnlineWifiPoleBrama.TabIndex = 50;
            this.tOnlineWifiPoleBrama.Text = "000000000000";
            this.tOnlineWifiPoleBrama.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tOnlineWifiPoleMaska
            // 
            this.tOnlineWifiPoleMaska.AsciiOnly = true;
            this.tOnlineWifiPoleMaska.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tOnlineWifiPoleMaska.Location = new System.Drawing.Point( 172, 146 );
            this.tOnlineWifiPoleMaska.Mask = pustyIP;
            this.tOnlineWifiPoleMaska.Name = "tOnlineWifiPoleMaska";
            this.tOnlineWifiPoleMaska.Size = new System.Drawing.Size( 131, 22 );
            this.tOnlineWifiPoleMaska.TabIndex = 49;
            this.tOnlineWifiPoleMaska.Text = "000000000000";
            this.tOnlineWifiPoleMaska.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tOnlineWifiPoleIP
            // 
            this.tOnlineWifiPoleIP.AsciiOnly = true;
            this.tOnlineWifiPoleIP.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tOnlineWifiPoleIP.Location = new System.Drawing.Point( 172, 111 );
            // The IP box is the top one of the address column at y=111, with its label "IP" at
            // y=117 to the left.
            this.tOnlineWifiPoleIP.Mask = pustyIP;
            this.tOnlineWifiPoleIP.Name = "tOnlineWifiPoleIP";
            this.tOnlineWifiPoleIP.Size = new System.Drawing.Size( 131, 22 );
            this.tOnlineWifiPoleIP.TabIndex = 48;
            this.tOnlineWifiPoleIP.Text = "000000000000";
            this.tOnlineWifiPoleIP.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel37
            // 
            this.mLabel37.AutoSize = true;
            this.mLabel37.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel37.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel37.Location = new System.Drawing.Point( 68, 207 );
            this.mLabel37.Name = "mLabel37";
            this.mLabel37.Size = new System.Drawing.Size( 47, 16 );
            this.mLabel37.TabIndex = 45;
            this.mLabel37.Text = "DNS1";
            // 
            // mLabel46
            // 
            this.mLabel46.AutoSize = true;
            this.mLabel46.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel46.ForeColor = System.Drawing.Color.Yellow;
            // The address labels sit at x=67 or 68, left of the boxes at x=172, leaving about a
            // hundred pixels between label and box.
            this.mLabel46.Location = new System.Drawing.Point( 67, 117 );
            this.mLabel46.Name = "mLabel46";
            this.mLabel46.Size = new System.Drawing.Size( 21, 16 );
            this.mLabel46.TabIndex = 44;
            this.mLabel46.Text = "IP";
            // 
            // mLabel47
            // 
            this.mLabel47.AutoSize = true;
            this.mLabel47.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel47.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel47.Location = new System.Drawing.Point( 67, 175 );
            this.mLabel47.Name = "mLabel47";
            this.mLabel47.Size = new System.Drawing.Size( 52, 16 );
            this.mLabel47.TabIndex = 43;
            this.mLabel47.Text = "Brama";
            // 
            // mLabel48
            // 
            this.mLabel48.AutoSize = true;
            this.mLabel48.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel48.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel48.Location = new System.Drawing.Point( 67, 146 );
            this.mLabel48.Name = "mLabel48";
            this.mLabel48.Size = new System.Drawing.Size( 53, 16 );
            this.mLabel48.TabIndex = 40;
            this.mLabel48.Text = "Maska";
            // 
            // cOnlineWifiDHCPWlaczone
            // 
            this.cOnlineWifiDHCPWlaczone.AutoSize = true;
            // Checked and CheckState are both set to checked so the two agree; setting either
            // property updates the other, and whichever line runs last decides the starting state.
            this.cOnlineWifiDHCPWlaczone.Checked = true;
            this.cOnlineWifiDHCPWlaczone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cOnlineWifiDHCPWlaczone.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineWifiDHCPWlaczone.ForeColor = System.Drawing.Color.Yellow;
            this.cOnlineWifiDHCPWlaczone.Location = new System.Drawing.Point( 72, 78 );
            // Margin 0 only matters to layout panels that arrange children by margin; on a plain
            // tab page the Location line above sets the position directly.
            this.cOnlineWifiDHCPWlaczone.Margin = new System.Windows.Forms.Padding( 0 );
            this.cOnlineWifiDHCPWlaczone.Name = "cOnlineWifiDHCPWlaczone";
            this.cOnlineWifiDHCPWlaczone.Size = new System.Drawing.Size( 139, 20 );
            this.cOnlineWifiDHCPWlaczone.TabIndex = 37;
            // The DHCP, server-mode and module-enabled checkboxes share this Tag string; it is
            // kept exactly as written and is not interpreted in this method.
            this.cOnlineWifiDHCPWlaczone.Tag = "xhq!";
            this.cOnlineWifiDHCPWlaczone.Text = "DHCP włączone";
            this.cOnlineWifiDHCPWlaczone.UseVisualStyleBackColor = true;
            this.cOnlineWifiDHCPWlaczone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cOnlineWifiTrybSerwera
            // 
            this.cOnlineWifiTrybSerwera.AutoSize = true;
            // Starts checked but, through the Visible line below, hidden; a hidden control
            // receives no mouse input, so its checked state can change only from code while it
            // stays hidden, even though a MouseUp handler is attached.
            this.cOnlineWifiTrybSerwera.Checked = true;
            this.cOnlineWifiTrybSerwera.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cOnlineWifiTrybSerwera.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineWifiTrybSerwera.ForeColor = System.Drawing.Color.Yellow;
            this.cOnlineWifiTrybSerwera.Location = new System.Drawing.Point( 72, 58 );
            this.cOnlineWifiTrybSerwera.Margin = new System.Windows.Forms.Padding( 0 );
            this.cOnlineWifiTrybSerwera.Name = "cOnlineWifiTrybSerwera";
            this.cOnlineWifiTrybSerwera.Size = new System.Drawing.Size( 117, 20 );
            this.cOnlineWifiTrybSerwera.TabIndex = 36;
            this.cOnlineWifiTrybSerwera.Tag = "xhq!";
            this.cOnlineWifiTrybSerwera.Text = "Tryb serwera";
            this.cOnlineWifiTrybSerwera.UseVisualStyleBackColor = true;
            this.cOnlineWifiTrybSerwera.Visible = false;
            this.cOnlineWifiTrybSerwera.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cOnlineWifiModulWifiWlaczony
            // 
            this.cOnlineWifiModulWifiWlaczony.AutoSize = true;
            // The module-enabled checkbox starts checked and sits at y=38, directly above the
            // server-mode box at 58 and the DHCP box at 78, twenty pixels apart, each with zero
            // margin.
            this.cOnlineWifiModulWifiWlaczony.Checked = true;
            this.cOnlineWifiModulWifiWlaczony.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cOnlineWifiModulWifiWlaczony.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineWifiModulWifiWlaczony.ForeColor = System.Drawing.Color.Yellow;
            this.cOnlineWifiModulWifiWlaczony.Location = new System.Drawing.Point( 72, 38 );
            this.cOnlineWifiModulWifiWlaczony.Margin = new System.Windows.Forms.Padding( 0 );
            this.cOnlineWifiModulWifiWlaczony.Name = "cOnlineWifiModulWifiWlaczony";
            this.cOnlineWifiModulWifiWlaczony.Size = new System.Drawing.Size( 181, 20 );
            this.cOnlineWifiModulWifiWlaczony.TabIndex = 35;
            this.cOnlineWifiModulWifiWlaczony.Tag = "xhq!";
            this.cOnlineWifiModulWifiWlaczony.Text = "Moduł Wi-Fi włączony";
            this.cOnlineWifiModulWifiWlaczony.UseVisualStyleBackColor = true;
            this.cOnlineWifiModulWifiWlaczony.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cOnlineWifiModulWifiObecny
            // 
            this.cOnlineWifiModulWifiObecny.AutoCheck = false;
            this.cOnlineWifiModulWifiObecny.AutoSize = true;
            this.cOnlineWifiModulWifiObecny.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineWifiModulWifiObecny.ForeColor = System.Drawing.Color.Yellow;
            this.cOnlineWifiModulWifiObecny.Location = new System.Drawing.Point( 26, 15 );
            this.cOnlineWifiModulWifiObecny.Name = "cOnlineWifiModulWifiObecny";
            this.cOnlineWifiModulWifiObecny.Size = new System.Drawing.Size( 166, 20 );
            this.cOnlineWifiModulWifiObecny.TabIndex = 33;
            this.cOnlineWifiModulWifiObecny.Tag = "xhq ";
            this.cOnlineWifiModulWifiObecny.Text = "Moduł Wi-Fi obecny";
            this.cOnlineWifiModulWifiObecny.UseVisualStyleBackColor = true;
            this.cOnlineWifiModulWifiObecny.Visible = false;

            // 
            // tabOnlineEthernet
            // 
            this.tabOnlineEthernet.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))) );
            // Adding a control to the page's Controls collection makes the page its parent, and
            // only then is it drawn there. Earlier additions sit at the front of the z-order, so
            // where two children overlap, the one added first is drawn on top.
            this.tabOnlineEthernet.Controls.Add( this.cOnlineLANBramaDomyslna );
            this.tabOnlineEthernet.Controls.Add( this.tOnlineLANDNS2 );
            this.tabOnlineEthernet.Controls.Add( this.mLabel61 );
            this.tabOnlineEthernet.Controls.Add( this.bOnlineLANPobierzUstawienia );
            this.tabOnlineEthernet.Controls.Add( this.tOnlineLANDNS1 );
            this.tabOnlineEthernet.Controls.Add( this.tOnlineLANBrama );
            this.tabOnlineEthernet.Controls.Add( this.tOnlineLANMaska );
            this.tabOnlineEthernet.Controls.Add( this.tOnlineLANIP );
            this.tabOnlineEthernet.Controls.Add( this.mLabel62 );
            this.tabOnlineEthernet.Controls.Add( this.mLabel63 );
            this.tabOnlineEthernet.Controls.Add( this.mLabel64 );
            this.tabOnlineEthernet.Controls.Add( this.mLabel65 );
            this.tabOnlineEthernet.Controls.Add( this.cOnlineLANDHCPWlaczone );
            // The Location and Size written here match the page's area inside its TabControl; the
            // TabControl sizes its pages to its own display area, so changing these numbers alone
            // does not move or resize the page.
            this.tabOnlineEthernet.Location = new System.Drawing.Point( 4, 25 );
            this.tabOnlineEthernet.Name = "tabOnlineEthernet";
            // Only the Ethernet page gets a 3-pixel padding in this method; the BlueTooth, modem,
            // serial and RNDIS pages are given no padding here.
            this.tabOnlineEthernet.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabOnlineEthernet.Size = new System.Drawing.Size( 860, 426 );
            // TabIndex numbers the pages 1 to 5 for Ethernet, BlueTooth, Modem, serial port and
            // RNDIS; the order of the tabs along the strip comes from the TabControl's page
            // collection, not from these numbers.
            this.tabOnlineEthernet.TabIndex = 1;
            this.tabOnlineEthernet.Text = "Ethernet";
            this.tabOnlineEthernet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            // 
            // cOnlineLANBramaDomyslna
            // 
            this.cOnlineLANBramaDomyslna.AutoSize = true;
            this.cOnlineLANBramaDomyslna.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineLANBramaDomyslna.ForeColor = System.Drawing.Color.Yellow;
            // The Ethernet default-gateway checkbox sits at the top right (x=473, y=25), level
            // with the DHCP checkbox at x=77, and starts unchecked.
            this.cOnlineLANBramaDomyslna.Location = new System.Drawing.Point( 473, 25 );
            this.cOnlineLANBramaDomyslna.Name = "cOnlineLANBramaDomyslna";
            this.cOnlineLANBramaDomyslna.Size = new System.Drawing.Size( 142, 20 );
            this.cOnlineLANBramaDomyslna.TabIndex = 69;
            this.cOnlineLANBramaDomyslna.Text = "Brama domyślna";
            this.cOnlineLANBramaDomyslna.UseVisualStyleBackColor = true;
            this.cOnlineLANBramaDomyslna.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tOnlineLANDNS2
            // 
            this.tOnlineLANDNS2.AsciiOnly = true;
            this.tOnlineLANDNS2.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            // The Ethernet address boxes use x=177 rather than the Wi-Fi x=172 and the same mask,
            // width and zero start value, so the two pages look alike with a small shift.
            this.tOnlineLANDNS2.Location = new System.Drawing.Point( 177, 179 );
            this.tOnlineLANDNS2.Mask = pustyIP;
            this.tOnlineLANDNS2.Name = "tOnlineLANDNS2";
            this.tOnlineLANDNS2.Size = new System.Drawing.Size( 131, 22 );
            this.tOnlineLANDNS2.TabIndex = 68;
            this.tOnlineLANDNS2.Text = "000000000000";
            this.tOnlineLANDNS2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel61
            // 
            this.mLabel61.AutoSize = true;
            this.mLabel61.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel61.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel61.Location = new System.Drawing.Point( 73, 183 );
            this.mLabel61.Name = "mLabel61";
            this.mLabel61.Size = new System.Drawing.Size( 47, 16 );
            this.mLabel61.TabIndex = 67;
            this.mLabel61.Text = "DNS2";
            // 
            // bOnlineLANPobierzUstawienia
            // 
            this.bOnlineLANPobierzUstawienia.AutoSize = true;
            this.bOnlineLANPobierzUstawienia.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))) );
            this.bOnlineLANPobierzUstawienia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOnlineLANPobierzUstawienia.ForeColor = System.Drawing.Color.Yellow;
            this.bOnlineLANPobierzUstawienia.Location = new System.Drawing.Point( 77, 231 );
            this.bOnlineLANPobierzUstawienia.Name = "bOnlineLANPobierzUstawienia";
            this.bOnlineLANPobierzUstawienia.Size = new System.Drawing.Size( 150, 44 );
            this.bOnlineLANPobierzUstawienia.TabIndex = 66;
            // Same caption and access key as the Wi-Fi button; each sits on its own tab page, and
            // each button has its own Click handler even though the text is the same.
            this.bOnlineLANPobierzUstawienia.Text = "Pobierz &ustawienia\r\ntego komputera";
            this.bOnlineLANPobierzUstawienia.UseVisualStyleBackColor = false;
            // Clicks go to bOnlineLANPobierzUstawienia_Click, a separate method from the Wi-Fi and
            // RNDIS buttons, so each page's button can fill its own page's boxes.
            this.bOnlineLANPobierzUstawienia.Click += new System.EventHandler(this.bOnlineLANPobierzUstawienia_Click);
            // 
            // tOnlineLANDNS1
            // 
            this.tOnlineLANDNS1.AsciiOnly = true;
            this.tOnlineLANDNS1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tOnlineLANDNS1.Location = new System.Drawing.Point( 177, 150 );
            this.tOnlineLANDNS1.Mask = pustyIP;
            this.tOnlineLANDNS1.Name = "tOnlineLANDNS1";
            this.tOnlineLANDNS1.Size = new System.Drawing.Size( 131, 22 );
            this.tOnlineLANDNS1.TabIndex = 65;
            this.tOnlineLANDNS1.Text = "000000000000";
            this.tOnlineLANDNS1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tOnlineLANBrama
            // 
            this.tOnlineLANBrama.AsciiOnly = true;
            this.tOnlineLANBrama.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tOnlineLANBrama.Location = new System.Drawing.Point( 177, 122 );
            this.tOnlineLANBrama.Mask = pustyIP;
            this.tOnlineLANBrama.Name = "tOnlineLANBrama";
            this.tOnlineLANBrama.Size = new System.Drawing.Size( 131, 22 );
            this.tOnlineLANBrama.TabIndex = 64;
            // Ethernet focus order by TabIndex: DHCP checkbox 57, IP 62, mask 63, gateway 64, DNS1
            // 65, button 66, DNS2 68, default-gateway checkbox 69. As on the Wi-Fi page, Tab
            // reaches the button before DNS2.
            this.tOnlineLANBrama.Text = "000000000000";
            this.tOnlineLANBrama.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tOnlineLANMaska
            // 
            this.tOnlineLANMaska.AsciiOnly = true;
            this.tOnlineLANMaska.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tOnlineLANMaska.Location = new System.Drawing.Point( 177, 93 );
            this.tOnlineLANMaska.Mask = pustyIP;
            this.tOnlineLANMaska.Name = "tOnlineLANMaska";
            this.tOnlineLANMaska.Size = new System.Drawing.Size( 131, 22 );
            this.tOnlineLANMaska.TabIndex = 63;
            this.tOnlineLANMaska.Text = "000000000000";
            this.tOnlineLANMaska.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tOnlineLANIP
            // 
            this.tOnlineLANIP.AsciiOnly = true;
            this.tOnlineLANIP.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tOnlineLANIP.Location = new System.Drawing.Point( 177, 58 );
            this.tOnlineLANIP.Mask = pustyIP;
            this.tOnlineLANIP.Name = "tOnlineLANIP";
            this.tOnlineLANIP.Size = new System.Drawing.Size( 131, 22 );
            this.tOnlineLANIP.TabIndex = 62;
            this.tOnlineLANIP.Text = "000000000000";
            this.tOnlineLANIP.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel62
            // 
            this.mLabel62.AutoSize = true;
            this.mLabel62.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel62.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel62.Location = new System.Drawing.Point( 73, 154 );
            this.mLabel62.Name = "mLabel62";
            this.mLabel62.Size = new System.Drawing.Size( 47, 16 );
            this.mLabel62.TabIndex = 61;
            this.mLabel62.Text = "DNS1";
            // 
            // mLabel63
            // 
            this.mLabel63.AutoSize = true;
            this.mLabel63.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel63.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel63.Location = new System.Drawing.Point( 72, 64 );
            this.mLabel63.Name = "mLabel63";
            this.mLabel63.Size = new System.Drawing.Size( 21, 16 );
            this.mLabel63.TabIndex = 60;
            this.mLabel63.Text = "IP";
            // 
            // mLabel64
            // 
            this.mLabel64.AutoSize = true;
            this.mLabel64.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel64.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel64.Location = new System.Drawing.Point( 72, 122 );
            this.mLabel64.Name = "mLabel64";
            this.mLabel64.Size = new System.Drawing.Size( 52, 16 );
            this.mLabel64.TabIndex = 59;
            this.mLabel64.Text = "Brama";
            // 
            // mLabel65
            // 
            this.mLabel65.AutoSize = true;
            this.mLabel65.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel65.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel65.Location = new System.Drawing.Point( 72, 93 );
            this.mLabel65.Name = "mLabel65";
            this.mLabel65.Size = new System.Drawing.Size( 53, 16 );
            this.mLabel65.TabIndex = 58;
            this.mLabel65.Text = "Maska";
            // 
            // cOnlineLANDHCPWlaczone
            // 
            this.cOnlineLANDHCPWlaczone.AutoSize = true;
            // The Ethernet DHCP checkbox starts checked, with Checked and CheckState set together
            // as on the Wi-Fi page, and carries the same Tag string as the Wi-Fi DHCP checkbox.
            this.cOnlineLANDHCPWlaczone.Checked = true;
            this.cOnlineLANDHCPWlaczone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cOnlineLANDHCPWlaczone.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineLANDHCPWlaczone.ForeColor = System.Drawing.Color.Yellow;
            this.cOnlineLANDHCPWlaczone.Location = new System.Drawing.Point( 77, 25 );
            this.cOnlineLANDHCPWlaczone.Margin = new System.Windows.Forms.Padding( 0 );
            this.cOnlineLANDHCPWlaczone.Name = "cOnlineLANDHCPWlaczone";
            this.cOnlineLANDHCPWlaczone.Size = new System.Drawing.Size( 139, 20 );
            this.cOnlineLANDHCPWlaczone.TabIndex = 57;
            this.cOnlineLANDHCPWlaczone.Tag = "xhq!";
            this.cOnlineLANDHCPWlaczone.Text = "DHCP włączone";
            this.cOnlineLANDHCPWlaczone.UseVisualStyleBackColor = true;
            this.cOnlineLANDHCPWlaczone.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tabOnlineBT
            // 
            this.tabOnlineBT.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))) );
            // Six children go on the BlueTooth page: the hidden presence box, the enabled box, the
            // PIN box with its label and the address box with its label.
            this.tabOnlineBT.Controls.Add( this.cOnlineBTObecny );
            this.tabOnlineBT.Controls.Add( this.cOnlineBTWlaczony );
            this.tabOnlineBT.Controls.Add( this.tOnlinePINBT );
            this.tabOnlineBT.Controls.Add( this.mLabel19 );
            this.tabOnlineBT.Controls.Add( this.tOnlineAdresBT );
            this.tabOnlineBT.Controls.Add( this.mLabel21 );
            this.tabOnlineBT.Location = new System.Drawing.Point( 4, 25 );
            this.tabOnlineBT.Name = "tabOnlineBT";
            this.tabOnlineBT.Size = new System.Drawing.Size( 860, 426 );
            this.tabOnlineBT.TabIndex = 2;
            this.tabOnlineBT.Text = "BlueTooth";
            this.tabOnlineBT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            // 
            // cOnlineBTObecny
            // 
            this.cOnlineBTObecny.AutoCheck = false;
            // Like the Wi-Fi presence box, AutoCheck is off (set on the line above), Visible is
            // false further down and there is no MouseUp hookup, so only code can change or show
            // it.
            this.cOnlineBTObecny.AutoSize = true;
            this.cOnlineBTObecny.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineBTObecny.ForeColor = System.Drawing.Color.Yellow;
            this.cOnlineBTObecny.Location = new System.Drawing.Point( 43, 19 );
            this.cOnlineBTObecny.Name = "cOnlineBTObecny";
            this.cOnlineBTObecny.Size = new System.Drawing.Size( 150, 20 );
            this.cOnlineBTObecny.TabIndex = 20;
            this.cOnlineBTObecny.Tag = "xho ";
            this.cOnlineBTObecny.Text = "Moduł BT obecny";
            this.cOnlineBTObecny.UseVisualStyleBackColor = true;
            this.cOnlineBTObecny.Visible = false;
            // 
            // cOnlineBTWlaczony
            // 
            this.cOnlineBTWlaczony.AutoSize = true;
            // The BlueTooth module-enabled checkbox starts checked; its Tag string is the same one
            // the modem-enabled checkbox carries further down.
            this.cOnlineBTWlaczony.Checked = true;
            this.cOnlineBTWlaczony.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cOnlineBTWlaczony.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineBTWlaczony.ForeColor = System.Drawing.Color.Yellow;
            this.cOnlineBTWlaczony.Location = new System.Drawing.Point( 91, 68 );
            this.cOnlineBTWlaczony.Name = "cOnlineBTWlaczony";
            this.cOnlineBTWlaczony.Size = new System.Drawing.Size( 165, 20 );
            this.cOnlineBTWlaczony.TabIndex = 14;
            this.cOnlineBTWlaczony.Tag = "xho!";
            this.cOnlineBTWlaczony.Text = "Moduł BT włączony";
            this.cOnlineBTWlaczony.UseVisualStyleBackColor = true;
            this.cOnlineBTWlaczony.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tOnlinePINBT
            // 
            this.tOnlinePINBT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tOnlinePINBT.Location = new System.Drawing.Point( 295, 156 );
            // The PIN box accepts at most eight typed characters; the starting text "12345678" is
            // exactly eight characters long, so it fits the limit without being cut off.
            this.tOnlinePINBT.MaxLength = 8;
            this.tOnlinePINBT.Name = "tOnlinePINBT";
            this.tOnlinePINBT.Size = new System.Drawing.Size( 197, 22 );
            this.tOnlinePINBT.TabIndex = 18;
            // The two PIN boxes, here and on the modem page, share this Tag string, which is kept
            // as written.
            this.tOnlinePINBT.Tag = "xhpB";
            this.tOnlinePINBT.Text = "12345678";
            this.tOnlinePINBT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel19
            // 
            this.mLabel19.AutoSize = true;
            this.mLabel19.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel19.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel19.Location = new System.Drawing.Point( 88, 156 );
            this.mLabel19.Name = "mLabel19";
            this.mLabel19.Size = new System.Drawing.Size( 32, 16 );
            this.mLabel19.TabIndex = 15;
            this.mLabel19.Text = "PIN";
            // 
            // tOnlineAdresBT
            // 
            this.tOnlineAdresBT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tOnlineAdresBT.Location = new System.Drawing.Point( 297, 114 );
            // In a MaskedTextBox mask, ">" turns every following character to upper case and each
            // "A" is a required letter-or-digit position, giving twelve edit positions in six
            // pairs separated by the mask's other characters.
            this.tOnlineAdresBT.Mask = ">AA:AA:AA:AA:AA:AA";
            this.tOnlineAdresBT.Name = "tOnlineAdresBT";
            this.tOnlineAdresBT.Size = new System.Drawing.Size( 195, 22 );
            this.tOnlineAdresBT.TabIndex = 17;
            this.tOnlineAdresBT.Tag = "xhpA";
            // The twelve zeros fill the twelve "A" positions one for one, so the box starts as six
            // groups of "00" with no empty prompts; a shorter string would leave required
            // positions unfilled.
            this.tOnlineAdresBT.Text = "000000000000";
            this.tOnlineAdresBT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel21
            // 
            this.mLabel21.AutoSize = true;
            this.mLabel21.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel21.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel21.Location = new System.Drawing.Point( 88, 104 );
            this.mLabel21.Name = "mLabel21";
            // AutoSize is on, and the \r\n in the text gives two lines, which is why this label is
            // 32 pixels high, twice the 16 of the one-line labels.
            this.mLabel21.Size = new System.Drawing.Size( 146, 32 );
            this.mLabel21.TabIndex = 12;
            this.mLabel21.Text = "Adres sparowanego\r\nurządzenia";

            // 
            // tabOnlineModem
            // 
            this.tabOnlineModem.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))) );
            // The modem page receives ten children: password, login and APN boxes, the hidden
            // presence box, the enabled box, the PIN box and their labels.
            this.tabOnlineModem.Controls.Add( this.tOnlineModemHaslo );
            this.tabOnlineModem.Controls.Add( this.mLabel60 );
            this.tabOnlineModem.Controls.Add( this.tOnlineModemLogin );
            this.tabOnlineModem.Controls.Add( this.mLabel59 );
            this.tabOnlineModem.Controls.Add( this.tOnlineModemAPN );
            this.tabOnlineModem.Controls.Add( this.cOnlineModemObecny );
            this.tabOnlineModem.Controls.Add( this.cOnlineModemWlaczony );
            this.tabOnlineModem.Controls.Add( this.tOnlineModemPIN );
            this.tabOnlineModem.Controls.Add( this.mLabel57 );
            this.tabOnlineModem.Controls.Add( this.mLabel58 );
            this.tabOnlineModem.Location = new System.Drawing.Point( 4, 25 );
            this.tabOnlineModem.Name = "tabOnlineModem";
            this.tabOnlineModem.Size = new System.Drawing.Size( 860, 426 );
            this.tabOnlineModem.TabIndex = 3;
            this.tabOnlineModem.Text = "Modem";
            this.tabOnlineModem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            // 
            // tOnlineModemHaslo
            // 
            this.tOnlineModemHaslo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tOnlineModemHaslo.Location = new System.Drawing.Point( 310, 189 );
            // Login and password are each limited to fifteen typed characters, while the APN box
            // below allows thirty; none of the three gets a starting text here.
            this.tOnlineModemHaslo.MaxLength = 15;
            this.tOnlineModemHaslo.Name = "tOnlineModemHaslo";
            this.tOnlineModemHaslo.Size = new System.Drawing.Size( 197, 22 );
            this.tOnlineModemHaslo.TabIndex = 33;
            this.tOnlineModemHaslo.Tag = "";
            this.tOnlineModemHaslo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel60
            // 
            this.mLabel60.AutoSize = true;
            this.mLabel60.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel60.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel60.Location = new System.Drawing.Point( 103, 195 );
            this.mLabel60.Name = "mLabel60";
            this.mLabel60.Size = new System.Drawing.Size( 51, 16 );
            this.mLabel60.TabIndex = 32;
            this.mLabel60.Text = "Hasło";
            // 
            // tOnlineModemLogin
            // 
            this.tOnlineModemLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tOnlineModemLogin.Location = new System.Drawing.Point( 310, 161 );
            this.tOnlineModemLogin.MaxLength = 15;
            this.tOnlineModemLogin.Name = "tOnlineModemLogin";
            this.tOnlineModemLogin.Size = new System.Drawing.Size( 197, 22 );
            this.tOnlineModemLogin.TabIndex = 31;
            this.tOnlineModemLogin.Tag = "";
            this.tOnlineModemLogin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel59
            // 
            this.mLabel59.AutoSize = true;
            this.mLabel59.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel59.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel59.Location = new System.Drawing.Point( 103, 167 );
            this.mLabel59.Name = "mLabel59";
            this.mLabel59.Size = new System.Drawing.Size( 45, 16 );
            this.mLabel59.TabIndex = 30;
            this.mLabel59.Text = "Login";
            // 
            // tOnlineModemAPN
            // 
            this.tOnlineModemAPN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tOnlineModemAPN.Location = new System.Drawing.Point( 310, 133 );
            this.tOnlineModemAPN.MaxLength = 30;
            this.tOnlineModemAPN.Name = "tOnlineModemAPN";
            this.tOnlineModemAPN.Size = new System.Drawing.Size( 197, 22 );
            this.tOnlineModemAPN.TabIndex = 29;
            this.tOnlineModemAPN.Tag = "";
            this.tOnlineModemAPN.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cOnlineModemObecny
            // 
            this.cOnlineModemObecny.AutoCheck = false;
            // The hidden modem presence box follows the same pattern as the Wi-Fi and BlueTooth
            // ones: AutoCheck off on the line above, hidden, and no MouseUp hookup, so only code
            // changes it.
            this.cOnlineModemObecny.AutoSize = true;
            this.cOnlineModemObecny.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineModemObecny.ForeColor = System.Drawing.Color.Yellow;
            this.cOnlineModemObecny.Location = new System.Drawing.Point( 58, 24 );
            this.cOnlineModemObecny.Name = "cOnlineModemObecny";
            this.cOnlineModemObecny.Size = new System.Drawing.Size( 132, 20 );
            this.cOnlineModemObecny.TabIndex = 28;
            this.cOnlineModemObecny.Tag = "";
            this.cOnlineModemObecny.Text = "Modem obecny";
            this.cOnlineModemObecny.UseVisualStyleBackColor = true;
            this.cOnlineModemObecny.Visible = false;
            // 
            // cOnlineModemWlaczony
            // 
            this.cOnlineModemWlaczony.AutoSize = true;
            this.cOnlineModemWlaczony.Checked = true;
            this.cOnlineModemWlaczony.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cOnlineModemWlaczony.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineModemWlaczony.ForeColor = System.Drawing.Color.Yellow;
            this.cOnlineModemWlaczony.Location = new System.Drawing.Point( 106, 73 );
            this.cOnlineModemWlaczony.Name = "cOnlineModemWlaczony";
            this.cOnlineModemWlaczony.Size = new System.Drawing.Size( 147, 20 );
            this.cOnlineModemWlaczony.TabIndex = 22;
            // Starts checked, and its Tag string is the same as the BlueTooth enabled checkbox's,
            // so code keyed on that string cannot tell the two apart by Tag alone.
            this.cOnlineModemWlaczony.Tag = "xho!";
            this.cOnlineModemWlaczony.Text = "Modem włączony";
            this.cOnlineModemWlaczony.UseVisualStyleBackColor = true;
            this.cOnlineModemWlaczony.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tOnlineModemPIN
            // 
            this.tOnlineModemPIN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tOnlineModemPIN.Location = new System.Drawing.Point( 310, 105 );
            this.tOnlineModemPIN.MaxLength = 8;
            this.tOnlineModemPIN.Name = "tOnlineModemPIN";
            this.tOnlineModemPIN.Size = new System.Drawing.Size( 197, 22 );
            // Modem focus order by TabIndex: enabled checkbox 22, PIN 26, APN 29, login 31,
            // password 33, matching the top-to-bottom layout at y=73, 105, 133, 161 and 189.
            this.tOnlineModemPIN.TabIndex = 26;
            this.tOnlineModemPIN.Tag = "xhpB";
            // Starts with the same eight-character text as the BlueTooth PIN and the same limit of
            // eight typed characters.
            this.tOnlineModemPIN.Text = "12345678";
            this.tOnlineModemPIN.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel57
            // 
            this.mLabel57.AutoSize = true;
            this.mLabel57.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel57.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel57.Location = new System.Drawing.Point( 103, 105 );
            this.mLabel57.Name = "mLabel57";
            this.mLabel57.Size = new System.Drawing.Size( 32, 16 );
            this.mLabel57.TabIndex = 23;
            this.mLabel57.Text = "PIN";
            // 
            // mLabel58
            // 
            this.mLabel58.AutoSize = true;
            this.mLabel58.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel58.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel58.Location = new System.Drawing.Point( 103, 139 );
            this.mLabel58.Name = "mLabel58";
            this.mLabel58.Size = new System.Drawing.Size( 38, 16 );
            this.mLabel58.TabIndex = 21;
            this.mLabel58.Text = "APN";

            // 
            // tabOnlineRS
            // 
            this.tabOnlineRS.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))) );
            // The serial-port page holds three drop-down lists, each with a label on its left at
            // x=73.
            this.tabOnlineRS.Controls.Add( this.cOnlineRSLiczbaBitowStopu );
            this.tabOnlineRS.Controls.Add( this.mLabel71 );
            this.tabOnlineRS.Controls.Add( this.cOnlineRSParzystosc );
            this.tabOnlineRS.Controls.Add( this.mLabel69 );
            this.tabOnlineRS.Controls.Add( this.cOnlineRSPredkosc );
            this.tabOnlineRS.Controls.Add( this.mLabel68 );
            this.tabOnlineRS.Location = new System.Drawing.Point( 4, 25 );
            this.tabOnlineRS.Name = "tabOnlineRS";
            this.tabOnlineRS.Size = new System.Drawing.Size( 860, 426 );
            this.tabOnlineRS.TabIndex = 4;
            this.tabOnlineRS.Text = "Port szeregowy";
            this.tabOnlineRS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            // 
            // cOnlineRSLiczbaBitowStopu
            // 
            this.cOnlineRSLiczbaBitowStopu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cOnlineRSLiczbaBitowStopu.BackColor = System.Drawing.Color.Black;
            this.cOnlineRSLiczbaBitowStopu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cOnlineRSLiczbaBitowStopu.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineRSLiczbaBitowStopu.ForeColor = System.Drawing.Color.Yellow;
            this.cOnlineRSLiczbaBitowStopu.FormattingEnabled = true;
            this.cOnlineRSLiczbaBitowStopu.ItemHeight = 16;
            // Two choices, "1" at index 0 and "2" at index 1; the items are strings, so the
            // selected text must be parsed to get a number.
            this.cOnlineRSLiczbaBitowStopu.Items.AddRange( new object[] {
            "1",
            "2"} );
            this.cOnlineRSLiczbaBitowStopu.Location = new System.Drawing.Point( 256, 105 );
            this.cOnlineRSLiczbaBitowStopu.Name = "cOnlineRSLiczbaBitowStopu";
            this.cOnlineRSLiczbaBitowStopu.Size = new System.Drawing.Size( 197, 24 );
            this.cOnlineRSLiczbaBitowStopu.TabIndex = 80;
            this.cOnlineRSLiczbaBitowStopu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel71
            // 
            this.mLabel71.AutoSize = true;
            this.mLabel71.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel71.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel71.Location = new System.Drawing.Point( 73, 113 );
            this.mLabel71.Name = "mLabel71";
            this.mLabel71.Size = new System.Drawing.Size( 134, 16 );
            this.mLabel71.TabIndex = 79;
            this.mLabel71.Text = "Liczba bitów stopu";
            // 
            // cOnlineRSParzystosc
            // 
            this.cOnlineRSParzystosc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cOnlineRSParzystosc.BackColor = System.Drawing.Color.Black;
            this.cOnlineRSParzystosc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cOnlineRSParzystosc.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineRSParzystosc.ForeColor = System.Drawing.Color.Yellow;
            this.cOnlineRSParzystosc.FormattingEnabled = true;
            this.cOnlineRSParzystosc.ItemHeight = 16;
            // Indexes 0, 1 and 2 hold "Brak", "Parzyste" and "Nieparzyste"; like the other lists
            // no selection is made here, so the box starts empty.
            this.cOnlineRSParzystosc.Items.AddRange( new object[] {
            "Brak",
            "Parzyste",
            "Nieparzyste"} );
            this.cOnlineRSParzystosc.Location = new System.Drawing.Point( 256, 74 );
            this.cOnlineRSParzystosc.Name = "cOnlineRSParzystosc";
            this.cOnlineRSParzystosc.Size = new System.Drawing.Size( 197, 24 );
            this.cOnlineRSParzystosc.TabIndex = 76;
            this.cOnlineRSParzystosc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel69
            // 
            this.mLabel69.AutoSize = true;
            this.mLabel69.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel69.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel69.Location = new System.Drawing.Point( 73, 82 );
            this.mLabel69.Name = "mLabel69";
            this.mLabel69.Size = new System.Drawing.Size( 83, 16 );
            this.mLabel69.TabIndex = 75;
            this.mLabel69.Text = "Parzystość";
            // 
            // cOnlineRSPredkosc
            // 
            this.cOnlineRSPredkosc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cOnlineRSPredkosc.BackColor = System.Drawing.Color.Black;
            this.cOnlineRSPredkosc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cOnlineRSPredkosc.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineRSPredkosc.ForeColor = System.Drawing.Color.Yellow;
            this.cOnlineRSPredkosc.FormattingEnabled = true;
            this.cOnlineRSPredkosc.ItemHeight = 16;
            // Five speeds at indexes 0 to 4, from "9600" up to "115200"; each step doubles the
            // previous value except 38400 to 57600, which is ×1.5. The values are stored as
            // strings, so turning the selection into a number, for example "115200" into 115200,
            // takes a parse.
            this.cOnlineRSPredkosc.Items.AddRange( new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"} );
            this.cOnlineRSPredkosc.Location = new System.Drawing.Point( 256, 44 );
            this.cOnlineRSPredkosc.Name = "cOnlineRSPredkosc";
            this.cOnlineRSPredkosc.Size = new System.Drawing.Size( 197, 24 );
            // Serial focus order follows TabIndex: speed 74, parity 76, stop bits 80, matching the
            // layout from top (y=44) to bottom (y=105).
            this.cOnlineRSPredkosc.TabIndex = 74;
            this.cOnlineRSPredkosc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel68
            // 
            this.mLabel68.AutoSize = true;
            this.mLabel68.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel68.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel68.Location = new System.Drawing.Point( 73, 52 );
            this.mLabel68.Name = "mLabel68";
            this.mLabel68.Size = new System.Drawing.Size( 73, 16 );
            this.mLabel68.TabIndex = 73;
            this.mLabel68.Text = "Prędkość";

            // 
            // tabOnlineRNDIS
            // 
            this.tabOnlineRNDIS.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))) );
            // The RNDIS page receives fifteen children: an Ethernet-enabled checkbox, a long note
            // label, a defaults button, a default-gateway checkbox, five address boxes, a settings
            // button and five labels.
            this.tabOnlineRNDIS.Controls.Add( this.cRNDISEthWłączony );
            this.tabOnlineRNDIS.Controls.Add( this.lUwagaRNDIS );
            this.tabOnlineRNDIS.Controls.Add( this.bUstawieniaFabryczne );
            this.tabOnlineRNDIS.Controls.Add( this.cOnlineTabRNDISBramaDomyslna );
            this.tabOnlineRNDIS.Controls.Add( this.tOnlineRNDISDNS2 );
            this.tabOnlineRNDIS.Controls.Add( this.mLabel42 );
            this.tabOnlineRNDIS.Controls.Add( this.bOnlineRNDISPobierzUstawienia );
            this.tabOnlineRNDIS.Controls.Add( this.tOnlineRNDISDNS1 );
            this.tabOnlineRNDIS.Controls.Add( this.tOnlineRNDISBrama );
            this.tabOnlineRNDIS.Controls.Add( this.tOnlineRNDISMaska );
            this.tabOnlineRNDIS.Controls.Add( this.tOnlineRNDISIP );
            this.tabOnlineRNDIS.Controls.Add( this.mLabel70 );
            this.tabOnlineRNDIS.Controls.Add( this.mLabel99 );
            this.tabOnlineRNDIS.Controls.Add( this.mLabel104 );
            this.tabOnlineRNDIS.Controls.Add( this.mLabel105 );
            this.tabOnlineRNDIS.Location = new System.Drawing.Point( 4, 25 );
            this.tabOnlineRNDIS.Name = "tabOnlineRNDIS";
            this.tabOnlineRNDIS.Size = new System.Drawing.Size( 860, 426 );
            this.tabOnlineRNDIS.TabIndex = 5;
            this.tabOnlineRNDIS.Text = "RNDIS";
            this.tabOnlineRNDIS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            // 
            // cRNDISEthWłączony
            // 
            this.cRNDISEthWłączony.AutoSize = true;
            this.cRNDISEthWłączony.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cRNDISEthWłączony.ForeColor = System.Drawing.Color.Yellow;
            // The field name contains the letter "ł", which C# accepts in identifiers; it must be
            // written with that exact character wherever it is used. It starts unchecked.
            this.cRNDISEthWłączony.Location = new System.Drawing.Point( 391, 22 );
            this.cRNDISEthWłączony.Name = "cRNDISEthWłączony";
            this.cRNDISEthWłączony.Size = new System.Drawing.Size( 153, 20 );
            this.cRNDISEthWłączony.TabIndex = 85;
            this.cRNDISEthWłączony.Text = "Ethernet włączony";
            this.cRNDISEthWłączony.UseVisualStyleBackColor = true;
            this.cRNDISEthWłączony.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // lUwagaRNDIS
            // 
            this.lUwagaRNDIS.AutoSize = true;
            this.lUwagaRNDIS.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.lUwagaRNDIS.ForeColor = System.Drawing.Color.Yellow;
            this.lUwagaRNDIS.Location = new System.Drawing.Point( 22, 308 );
            this.lUwagaRNDIS.Name = "lUwagaRNDIS";
            // AutoSize is on, so the 659×96 size only reflects the text at the time of layout; a
            // longer or shorter resource text changes the label's real size.
            this.lUwagaRNDIS.Size = new System.Drawing.Size( 659, 96 );
            this.lUwagaRNDIS.TabIndex = 84;
            // The text comes from the form's resources under the key "lUwagaRNDIS.Text"; that key
            // must stay in step with the resource entry, since renaming either side breaks the
            // lookup.
            this.lUwagaRNDIS.Text = resources.GetString( "lUwagaRNDIS.Text" );
            // This label is the only one here with a handler, and it uses Click rather than
            // MouseUp, routed to mLabel106_Click.
            this.lUwagaRNDIS.Click += new System.EventHandler( this.mLabel106_Click );
            // 
            // bUstawieniaFabryczne
            // 
            this.bUstawieniaFabryczne.AutoSize = true;
            this.bUstawieniaFabryczne.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))) );
            this.bUstawieniaFabryczne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUstawieniaFabryczne.ForeColor = System.Drawing.Color.Yellow;
            this.bUstawieniaFabryczne.Location = new System.Drawing.Point( 373, 112 );
            this.bUstawieniaFabryczne.Name = "bUstawieniaFabryczne";
            this.bUstawieniaFabryczne.Size = new System.Drawing.Size( 210, 44 );
            this.bUstawieniaFabryczne.TabIndex = 83;
            // The ampersand makes "d" an access key, so Alt+D clicks the button; AutoSize lets it
            // grow beyond 210×44 if the caption needs it.
            this.bUstawieniaFabryczne.Text = "Wpisz ustawienia &domyślne";
            this.bUstawieniaFabryczne.UseVisualStyleBackColor = false;
            // Clicks go to bUstawieniaFabryczne_Click; unlike the settings buttons, this one has
            // no counterpart on the Wi-Fi or Ethernet pages.
            this.bUstawieniaFabryczne.Click += new System.EventHandler( this.bUstawieniaFabryczne_Click );
            // 
            // cOnlineTabRNDISBramaDomyslna
            // 
            this.cOnlineTabRNDISBramaDomyslna.AutoSize = true;
            this.cOnlineTabRNDISBramaDomyslna.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.cOnlineTabRNDISBramaDomyslna.ForeColor = System.Drawing.Color.Yellow;
            this.cOnlineTabRNDISBramaDomyslna.Location = new System.Drawing.Point( 78, 22 );
            this.cOnlineTabRNDISBramaDomyslna.Name = "cOnlineTabRNDISBramaDomyslna";
            this.cOnlineTabRNDISBramaDomyslna.Size = new System.Drawing.Size( 142, 20 );
            this.cOnlineTabRNDISBramaDomyslna.TabIndex = 82;
            this.cOnlineTabRNDISBramaDomyslna.Text = "Brama domyślna";
            this.cOnlineTabRNDISBramaDomyslna.UseVisualStyleBackColor = true;
            this.cOnlineTabRNDISBramaDomyslna.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tOnlineRNDISDNS2
            // 
            this.tOnlineRNDISDNS2.AsciiOnly = true;
            this.tOnlineRNDISDNS2.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tOnlineRNDISDNS2.Location = new System.Drawing.Point( 178, 180 );
            this.tOnlineRNDISDNS2.Mask = pustyIP;
            this.tOnlineRNDISDNS2.Name = "tOnlineRNDISDNS2";
            this.tOnlineRNDISDNS2.Size = new System.Drawing.Size( 131, 22 );
            this.tOnlineRNDISDNS2.TabIndex = 81;
            // Unlike the Wi-Fi and Ethernet address boxes, which start as twelve zeros, the RNDIS
            // boxes start with preset twelve-digit strings. Each must stay exactly twelve digits
            // long to fill the pustyIP mask the same way as the zero strings do.
            this.tOnlineRNDISDNS2.Text = "008008008008";
            this.tOnlineRNDISDNS2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel42
            // 
            this.mLabel42.AutoSize = true;
            this.mLabel42.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel42.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel42.Location = new System.Drawing.Point( 74, 184 );
            this.mLabel42.Name = "mLabel42";
            this.mLabel42.Size = new System.Drawing.Size( 47, 16 );
            this.mLabel42.TabIndex = 80;
            this.mLabel42.Text = "DNS2";
            // 
            // bOnlineRNDISPobierzUstawienia
            // 
            this.bOnlineRNDISPobierzUstawienia.AutoSize = true;
            this.bOnlineRNDISPobierzUstawienia.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))) );
            this.bOnlineRNDISPobierzUstawienia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOnlineRNDISPobierzUstawienia.ForeColor = System.Drawing.Color.Yellow;
            this.bOnlineRNDISPobierzUstawienia.Location = new System.Drawing.Point( 78, 232 );
            this.bOnlineRNDISPobierzUstawienia.Name = "bOnlineRNDISPobierzUstawienia";
            this.bOnlineRNDISPobierzUstawienia.Size = new System.Drawing.Size( 150, 44 );
            this.bOnlineRNDISPobierzUstawienia.TabIndex = 79;
            this.bOnlineRNDISPobierzUstawienia.Text = "Pobierz &ustawienia\r\ntego komputera";
            this.bOnlineRNDISPobierzUstawienia.UseVisualStyleBackColor = false;
            // Clicks go to bOnlineRNDISPobierzUstawienia_Click, the third of the three settings
            // buttons, each on its own page with its own handler.
            this.bOnlineRNDISPobierzUstawienia.Click += new System.EventHandler( this.bOnlineRNDISPobierzUstawienia_Click );
            // 
            // tOnlineRNDISDNS1
            // 
            this.tOnlineRNDISDNS1.AsciiOnly = true;
            this.tOnlineRNDISDNS1.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tOnlineRNDISDNS1.Location = new System.Drawing.Point( 178, 151 );
            this.tOnlineRNDISDNS1.Mask = pustyIP;
            this.tOnlineRNDISDNS1.Name = "tOnlineRNDISDNS1";
            this.tOnlineRNDISDNS1.Size = new System.Drawing.Size( 131, 22 );
            this.tOnlineRNDISDNS1.TabIndex = 78;
            this.tOnlineRNDISDNS1.Text = "001001001001";
            this.tOnlineRNDISDNS1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tOnlineRNDISBrama
            // 
            this.tOnlineRNDISBrama.AsciiOnly = true;
            this.tOnlineRNDISBrama.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tOnlineRNDISBrama.Location = new System.Drawing.Point( 178, 123 );
            this.tOnlineRNDISBrama.Mask = pustyIP;
            this.tOnlineRNDISBrama.Name = "tOnlineRNDISBrama";
            this.tOnlineRNDISBrama.Size = new System.Drawing.Size( 131, 22 );
            this.tOnlineRNDISBrama.TabIndex = 77;
            // A preset twelve-digit start value, laid into the mask the same way as the others;
            // the IP, mask and DNS1 boxes nearby are preset in the same way.
            this.tOnlineRNDISBrama.Text = "192168073002";
            this.tOnlineRNDISBrama.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tOnlineRNDISMaska
            // 
            this.tOnlineRNDISMaska.AsciiOnly = true;
            this.tOnlineRNDISMaska.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.tOnlineRNDISMaska.Location = new System.Drawing.Point( 178, 94 );
            this.tOnlineRNDISMaska.Mask = pustyIP;
            this.tOnlineRNDISMaska.Name = "tOnlineRNDISMaska";
            this.tOnlineRNDISMaska.Size = new System.Drawing.Size( 131, 22 );
            this.tOnlineRNDISMaska.TabIndex = 76;
            this.tOnlineRNDISMaska.Text = "255255255252";
            this.tOnlineRNDISMaska.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tOnlineRNDISIP
            // 
            this.tOnlineRNDISIP.AsciiOnly = true;
            this.tOnlineRNDISIP.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            // RNDIS focus order by TabIndex: IP 75, mask 76, gateway 77, DNS1 78, button 79, DNS2
            // 81, default-gateway checkbox 82; as on the other pages, Tab reaches the button
            // before DNS2.
            this.tOnlineRNDISIP.Location = new System.Drawing.Point( 178, 59 );
            this.tOnlineRNDISIP.Mask = pustyIP;
            this.tOnlineRNDISIP.Name = "tOnlineRNDISIP";
            this.tOnlineRNDISIP.Size = new System.Drawing.Size( 131, 22 );
            this.tOnlineRNDISIP.TabIndex = 75;
            this.tOnlineRNDISIP.Text = "192168073001";
            this.tOnlineRNDISIP.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel70
            // 
            this.mLabel70.AutoSize = true;
            this.mLabel70.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.mLabel70.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel70.Location = new System.Drawing.Point( 74, 155 );
            this.mLabel70.Name = "mLabel70";
            // The last label configured here, "DNS1" at (74, 155), sits four pixels below its box
            // at y=151, the same offset used by the DNS2 label and box above.
            this.mLabel70.Size = new System.Drawing.Size( 47, 16 );
            this.mLabel70.TabIndex = 74;
            this.mLabel70.Text = "DNS1";

        }
    }
}
