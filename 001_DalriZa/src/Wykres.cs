/*
 * Shows one series of named values as a ZedGraph chart in a form where the user picks chart type,
 * gradient style, series color, palette, 3D and value labels, and can save the picture as a PNG,
 * JPEG or BMP image. Every option change calls rysuj, which empties the pane and rebuilds the
 * curves from the current control values. rysuj always adds a dorysowanie object, which ZedGraph
 * paints on top of the chart. That object calls dorysuj, which uses the current axis scales to add
 * the doughnut hole and the side and top faces of bars in 3D. pKolor.BackColor holds the series
 * color and is also the fallback color when no palette is chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ZedGraph;

namespace DalriZa {
    /// <summary>
    /// Okno wykresu jednej serii wartości (sprzedaż, liczba paragonów, bestsellery) z wyborem
    /// typu, stylu, koloru, palety, 3D, etykiet i zapisem do pliku.
    /// </summary>
    public class Wykres : Form {

        // typy wykresu w kolejności pozycji w cTyp
        const int TYP_KOLUMNOWY = 0;
        /// <summary>
        /// Each constant is compared with cTyp.SelectedIndex in rysuj and dorysuj, so its value is
        /// the position of that type's text in the cTyp item list.
        /// </summary>
        const int TYP_PUNKTOWY = 1;
        const int TYP_LINIOWY = 2;
        const int TYP_SPLINE = 3;
        const int TYP_SLUPKOWY = 4;
        const int TYP_POWIERZCHNIOWY = 5;
        const int TYP_POWIERZCHNIOWY_SPLINE = 6;
        const int TYP_KOLOWY = 7;
        const int TYP_PIERSCIENIOWY = 8;

        /// <summary>
        /// style wypełnienia (po pozycji "brak"): kierunek gradientu od koloru do bieli
        /// </summary>
        static readonly string[] nazwyStylow = { "LeftRight", "TopBottom", "DiagonalLeft", "DiagonalRight", "HorizontalCenter", "VerticalCenter" };

        /// <summary>
        /// palety kolorów (po pozycji "brak")
        /// </summary>
        static readonly string[] nazwyPalet = { "BrightPastel", "Bright", "Grayscale", "Excel", "Light", "Pastel", "EarthTones", "Berry", "Chocolate", "Fire", "SeaGreen" };
        /// <summary>
        /// Row k belongs to nazwyPalet[k], which is cPaleta item k+1 because item 0 is "none".
        /// ColorTranslator.FromHtml reads each entry, so an entry can be a #RRGGBB code or a known
        /// color name. Rows differ in length, and kolorPalety wraps around each row with a modulo.
        /// </summary>
        static readonly string[][] palety = {
            new string[] { "#418CF0", "#FCB441", "#E0400A", "#056492", "#BFBFBF", "#1A3B69", "#FFE382", "#129CDD", "#CA6B4B", "#005CDB", "#F3D288", "#506381", "#F1B9A8", "#E0830A", "#7893BE" },
            new string[] { "Green", "Blue", "Purple", "Lime", "Fuchsia", "Teal", "Yellow", "Gray", "Aqua", "Navy", "Maroon", "Red", "Olive", "Silver", "Tomato", "Moccasin" },
            new string[] { "#C8C8C8", "#BDBDBD", "#B2B2B2", "#A7A7A7", "#9C9C9C", "#919191", "#868686", "#7B7B7B", "#707070", "#656565", "#5A5A5A", "#4F4F4F", "#444444", "#393939", "#2E2E2E", "#232323" },
            new string[] { "#9999FF", "#993366", "#FFFFCC", "#CCFFFF", "#660066", "#FF8080", "#0066CC", "#CCCCFF", "#000080", "#FF00FF", "#FFFF00", "#00FFFF", "#800080", "#800000", "#008080", "#0000FF" },
            new string[] { "Lavender", "LavenderBlush", "PeachPuff", "LemonChiffon", "MistyRose", "Honeydew", "AliceBlue", "WhiteSmoke", "AntiqueWhite", "LightCyan" },
            new string[] { "SkyBlue", "LimeGreen", "MediumOrchid", "LightCoral", "SteelBlue", "YellowGreen", "Turquoise", "HotPink", "Khaki", "Tan", "DarkSeaGreen", "CornflowerBlue", "Plum", "CadetBlue", "PeachPuff", "LightSalmon" },
            new string[] { "#FF8000", "#B8860B", "#C04000", "#6B8E23", "#CD853F", "#C0C000", "#228B22", "#D2691E", "#808000", "#20B2AA", "#F4A460", "#FFA500", "#98FB98", "#D2B48C", "#A52A2A", "#008000" },
            new string[] { "BlueViolet", "MediumOrchid", "RoyalBlue", "MediumVioletRed", "Blue", "BlueViolet", "Orchid", "MediumSlateBlue", "#C000C0", "MediumBlue", "Purple" },
            new string[] { "Sienna", "Chocolate", "DarkRed", "Peru", "Brown", "SandyBrown", "SaddleBrown", "#C04000", "Maroon", "Firebrick", "#C06000" },
            new string[] { "Gold", "Red", "DeepPink", "Crimson", "DarkOrange", "Magenta", "Yellow", "OrangeRed", "MediumVioletRed", "#DD0000" },
            new string[] { "SeaGreen", "MediumAquamarine", "SteelBlue", "DarkCyan", "CadetBlue", "MediumSeaGreen", "MediumTurquoise", "LightSteelBlue", "DarkSeaGreen", "SkyBlue" }
        };

        /// <summary>
        /// głębokość w pikselach ścian słupków w trybie 3D
        /// </summary>
        const float glebokosc3D = 8f;

        /// <summary>
        /// Labels and values are paired by index: etykiety[i] names wartosci[i]. Pie slices and the
        /// text axes read etykiety by the same index, so it must hold at least as many entries as
        /// wartosci.
        /// </summary>
        string[] etykiety;
        double[] wartosci;
        string tytul;

        private System.ComponentModel.IContainer components = null;
        private ZedGraphControl wykres;
        private Panel panelOpcji;
        private System.Windows.Forms.Label labelTyp;
        private ComboBox cTyp;
        private System.Windows.Forms.Label labelStyl;
        private ComboBox cStyl;
        private System.Windows.Forms.Label labelKolor;
        private Panel pKolor;
        private System.Windows.Forms.Label labelPaleta;
        private ComboBox cPaleta;
        private CheckBox c3D;
        private CheckBox cEtykiety;
        private System.Windows.Forms.Label labelZaznacz;
        private Button bZapisz;
        private Button bZamknij;

        /// <summary>
        /// Event handlers are attached in InitializeComponent, so each SelectedIndex assignment
        /// below already fires opcje_Changed or cPaleta_SelectedIndexChanged, and the chart is
        /// redrawn several times before the final rysuj.
        /// </summary>
        public Wykres (string[] etykiety, double[] wartosci, string tytul) {
            InitializeComponent();
            this.etykiety = etykiety;
            this.wartosci = wartosci;
            this.tytul = tytul;

            this.Text = Texts.getText("chartFormTitle");
            labelZaznacz.Text = Texts.getText("chartFormLabelSelectText");
            labelTyp.Text = Texts.getText("chartFormLabelTypeText");
            labelStyl.Text = Texts.getText("chartFormLabelStyleText");
            labelKolor.Text = Texts.getText("chartFormLabelColorText");
            labelPaleta.Text = Texts.getText("chartFormLabelPaletteText");
            bZamknij.Text = Texts.getText("chartFormCloseButtonText");
            bZapisz.Text = Texts.getText("chartFormSaveToFileButtonText");
            c3D.Text = Texts.getText("chartForm3DCheckboxText");
            cEtykiety.Text = Texts.getText("chartFormLabelsCheckboxText");

            // This order ties each text to a TYP_ constant; inserting or moving an item changes
            // which chart rysuj builds for it.
            cTyp.Items.AddRange(new object[] {
                Texts.getText("chartFormColumnType"),
                Texts.getText("chartFormPointType"),
                Texts.getText("chartFormLineType"),
                Texts.getText("chartFormSplineType"),
                Texts.getText("chartFormBarType"),
                Texts.getText("chartFormStackedAreaType"),
                Texts.getText("chartFormSplineAreaType"),
                Texts.getText("chartFormPieType"),
                Texts.getText("chartFormDoughnutType") });
            // Index 0 of cStyl and cPaleta is the "none" entry, so the style and palette arrays
            // are offset by one from the combo indices.
            cStyl.Items.Add(Texts.getText("chartFormNoStyleText"));
            cStyl.Items.AddRange(nazwyStylow);
            cPaleta.Items.Add(Texts.getText("chartFormNoStyleText"));
            cPaleta.Items.AddRange(nazwyPalet);

            cTyp.SelectedIndex = TYP_KOLUMNOWY;
            cStyl.SelectedIndex = 0;
            // paleta domyślna; kolor serii to jej pierwszy kolor
            cPaleta.SelectedIndex = 1;
            pKolor.BackColor = kolorPalety(0);

            rysuj();
        }

        /// <summary>
        /// Writes the message to the log with an "error: " prefix, then shows it in an error box
        /// owned by this form.
        /// </summary>
        public void blad (string s) {
            fileFunctions.loguj("error: " + s);
            MessageBox.Show(this, s, Texts.getText("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Same as blad, but with an "info: " prefix and an information icon.
        /// </summary>
        public void info (string s) {
            fileFunctions.loguj("info: " + s);
            MessageBox.Show(this, s, Texts.getText("info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// i-ty kolor wybranej palety (kolejne kolory po kolei w kółko); bez palety kolor serii
        /// </summary>
        Color kolorPalety (int i) {
            // Index 0 ("none") or -1 (nothing selected yet, as during the constructor) means no
            // palette, so every slice gets the single series color.
            if (cPaleta.SelectedIndex <= 0) {
                return pKolor.BackColor;
            }
            // Example: palette index 1 maps to palety[0], which has 15 entries; i = 17 gives 17 %
            // 15 = 2, the third color, so any number of slices gets a color.
            string[] p = palety[cPaleta.SelectedIndex - 1];
            return ColorTranslator.FromHtml(p[i % p.Length]);
        }

        /// <summary>
        /// wypełnienie w kolorze k wg wybranego stylu
        /// </summary>
        Fill wypelnienie (Color k) {
            // Cases 1 to 6 follow nazwyStylow shifted by one. Cases 1 to 4 give a two-color
            // gradient from k to white at the given angle (0 horizontal, 90 vertical, 45 and 135
            // diagonal). Cases 5 and 6 give a three-color gradient k, white, k, which puts a white
            // band in the middle. Index 0 or -1 gives a solid fill.
            switch (cStyl.SelectedIndex) {
                case 1: return new Fill(k, Color.White, 0f);
                case 2: return new Fill(k, Color.White, 90f);
                case 3: return new Fill(k, Color.White, 45f);
                case 4: return new Fill(k, Color.White, 135f);
                case 5: return new Fill(k, Color.White, k, 90f);
                case 6: return new Fill(k, Color.White, k, 0f);
                default: return new Fill(k);
            }
        }

        /// <summary>
        /// buduje wykres od nowa wg wybranych opcji
        /// </summary>
        void rysuj () {
            // Both lists are cleared so repeated calls do not pile up curves or text labels; the
            // drawing hook is added again straight after, because clearing removes it too.
            GraphPane pane = wykres.GraphPane;
            pane.CurveList.Clear();
            pane.GraphObjList.Clear();
            pane.GraphObjList.Add(new dorysowanie(this));
            pane.Title.Text = tytul;
            pane.Legend.IsVisible = false;
            pane.XAxis.Title.IsVisible = false;
            pane.YAxis.Title.IsVisible = false;
            // Both axes go back to linear with no text labels first, because horizontal bars make
            // Y a text axis while other types make X one; without the reset a switch of type would
            // leave the old axis in text mode.
            pane.XAxis.Type = AxisType.Linear;
            pane.YAxis.Type = AxisType.Linear;
            pane.XAxis.Scale.TextLabels = null;
            pane.YAxis.Scale.TextLabels = null;
            pane.XAxis.IsVisible = pane.YAxis.IsVisible = true;
            pane.XAxis.MajorGrid.IsVisible = pane.YAxis.MajorGrid.IsVisible = false;
            // wartości bez mnożnika (10^3) i nazwa pod każdym słupkiem
            pane.XAxis.Scale.MagAuto = pane.YAxis.Scale.MagAuto = false;
            // With overlap prevention off, ZedGraph draws every category name even if some
            // overlap.
            pane.XAxis.Scale.IsPreventLabelOverlap = pane.YAxis.Scale.IsPreventLabelOverlap = false;

            int typ = cTyp.SelectedIndex;
            Color kolor = pKolor.BackColor;
            // kolowy covers pie and doughnut, slupki covers vertical and horizontal bars; these
            // two flags decide axis visibility and which branch builds the curve.
            bool kolowy = typ == TYP_KOLOWY || typ == TYP_PIERSCIENIOWY;
            bool slupki = typ == TYP_KOLUMNOWY || typ == TYP_SLUPKOWY;

            // 3D tylko dla słupków
            c3D.Enabled = slupki;

            // Pie and doughnut use no axes. Doughnut is built as an ordinary pie, and dorysuj
            // later paints the hole over its center.
            if (kolowy) {
                pane.XAxis.IsVisible = pane.YAxis.IsVisible = false;
                for (int i = 0; i < wartosci.Length; i++) {
                    // zerowe wycinki nie są widoczne, a ich etykiety nachodziłyby na siebie
                    if (wartosci[i] == 0) {
                        continue;
                    }
                    // kolorPalety gets the original index i, not a count of added slices, so
                    // skipping a zero value does not shift the colors of later slices.
                    PieItem wycinek = pane.AddPieSlice(wartosci[i], kolorPalety(i), 0, etykiety[i]);
                    wycinek.Fill = wypelnienie(kolorPalety(i));
                    // With labels on, each slice shows its name and value; otherwise only its
                    // name.
                    wycinek.LabelType = cEtykiety.Checked ? PieLabelType.Name_Value : PieLabelType.Name;
                }
            } else {
                // Positions 1..n match ZedGraph text axes, which place the k-th label at ordinal
                // k; for 3 values x = {1, 2, 3}, so wartosci[0] sits under etykiety[0].
                double[] x = new double[wartosci.Length];
                for (int i = 0; i < x.Length; i++) {
                    x[i] = i + 1;
                }

                // Horizontal bars swap the roles: values go along X, positions along Y, and
                // BarBase.Y makes the bars grow sideways from the Y axis.
                if (typ == TYP_SLUPKOWY) {
                    pane.YAxis.Type = AxisType.Text;
                    pane.YAxis.Scale.TextLabels = etykiety;
                    pane.BarSettings.Base = BarBase.Y;
                    BarItem b = pane.AddBar("", wartosci, x, kolor);
                    b.Bar.Fill = wypelnienie(kolor);
                } else {
                    pane.XAxis.Type = AxisType.Text;
                    pane.XAxis.Scale.TextLabels = etykiety;
                    if (typ == TYP_KOLUMNOWY) {
                        pane.BarSettings.Base = BarBase.X;
                        BarItem b = pane.AddBar("", x, wartosci, kolor);
                        b.Bar.Fill = wypelnienie(kolor);
                    } else {
                        // Point, line, spline and both area types share one LineItem; the checks
                        // below change only its line visibility, symbol, smoothing and fill.
                        LineItem l = pane.AddCurve("", x, wartosci, kolor, SymbolType.None);
                        l.Line.Width = 2f;
                        if (typ == TYP_PUNKTOWY) {
                            // The point type hides the line and shows a filled circle at each
                            // value instead.
                            l.Line.IsVisible = false;
                            l.Symbol.Type = SymbolType.Circle;
                            l.Symbol.Fill = new Fill(kolor);
                        }
                        l.Line.IsSmooth = typ == TYP_SPLINE || typ == TYP_POWIERZCHNIOWY_SPLINE;
                        if (typ == TYP_POWIERZCHNIOWY || typ == TYP_POWIERZCHNIOWY_SPLINE) {
                            // Filling the line fills the area between the curve and the axis,
                            // which turns a line or spline into an area chart.
                            l.Line.Fill = wypelnienie(kolor);
                        }
                    }
                }

                if (cEtykiety.Checked) {
                    for (int i = 0; i < wartosci.Length; i++) {
                        TextObj t;
                        if (typ == TYP_SLUPKOWY) {
                            // Format "0.##" prints at most two decimals and no trailing zeros:
                            // 1234.5 becomes "1234.5" and 7 becomes "7". For horizontal bars the
                            // text is placed at (value, position), left aligned, so it starts at
                            // the bar's end.
                            t = new TextObj(wartosci[i].ToString("0.##"), wartosci[i], x[i], CoordType.AxisXYScale, AlignH.Left, AlignV.Center);
                        } else {
                            // For the other types the text is placed at (position, value) with its
                            // bottom edge on the value, so it sits just above the bar top or
                            // point.
                            t = new TextObj(wartosci[i].ToString("0.##"), x[i], wartosci[i], CoordType.AxisXYScale, AlignH.Center, AlignV.Bottom);
                        }
                        // Border and background are hidden so only the number is drawn over the
                        // chart.
                        t.FontSpec.Border.IsVisible = false;
                        t.FontSpec.Fill.IsVisible = false;
                        pane.GraphObjList.Add(t);
                    }
                }
            }

            // AxisChange recomputes the axis ranges from the new data; it has to come before the
            // repaint, because dorysuj converts values to pixels with these scales.
            wykres.AxisChange();
            wykres.Invalidate();
        }

        /// <summary>
        /// dorysowuje to, czego nie rysuje ZedGraph: boczne i górne ściany słupków w 3D oraz
        /// otwór wykresu pierścieniowego
        /// </summary>
        void dorysuj (Graphics g) {
            // Runs during ZedGraph's own painting, also when the image for a file is rendered, so
            // it reads the current state of the controls each time.
            GraphPane pane = wykres.GraphPane;
            int typ = cTyp.SelectedIndex;

            // The check for at least one curve skips drawing a hole when every value is zero and
            // no slice was added.
            if (typ == TYP_PIERSCIENIOWY && pane.CurveList.Count > 0) {
                // CalcPieRect gives the pie's bounding box. The ellipse is half its width and
                // height and starts a quarter in, so it is centered. Example: a 200x200 box at
                // (50,50) gives a 100x100 hole at (100,100), painted in the chart background
                // color.
                RectangleF r = PieItem.CalcPieRect(g, pane, pane.CalcScaleFactor(), pane.Chart.Rect);
                using (SolidBrush b = new SolidBrush(pane.Chart.Fill.Color)) {
                    g.FillEllipse(b, r.X + r.Width / 4, r.Y + r.Height / 4, r.Width / 2, r.Height / 2);
                }
            }

            if (c3D.Checked && (typ == TYP_KOLUMNOWY || typ == TYP_SLUPKOWY) && pane.CurveList.Count > 0) {
                // w is the bar width in pixels from ZedGraph; d moves each extra face d pixels
                // right and d pixels up, because pixel y grows downward.
                float w = pane.CurveList[0].GetBarWidth(pane);
                float d = glebokosc3D;
                // The faces use pKolor.BackColor, the same color rysuj gives bars, lightened for
                // the top face and darkened for the side face.
                Color kolor = pKolor.BackColor;
                using (SolidBrush jasny = new SolidBrush(ControlPaint.Light(kolor)))
                using (SolidBrush ciemny = new SolidBrush(ControlPaint.Dark(kolor))) {
                    for (int i = 0; i < wartosci.Length; i++) {
                        float srodek, wierzch, podstawa;
                        PointF[] gora, bok;
                        if (typ == TYP_KOLUMNOWY) {
                            // For columns, srodek is the pixel x of category i+1, wierzch the
                            // pixel y of the value and podstawa the pixel y of zero. Example:
                            // center 100, w = 20, top 50 gives top face points (90,50), (98,42),
                            // (118,42), (110,50).
                            srodek = pane.XAxis.Scale.Transform(i + 1);
                            wierzch = pane.YAxis.Scale.Transform(wartosci[i]);
                            podstawa = pane.YAxis.Scale.Transform(0);
                            float l = srodek - w / 2, p = srodek + w / 2;
                            gora = new PointF[] { new PointF(l, wierzch), new PointF(l + d, wierzch - d), new PointF(p + d, wierzch - d), new PointF(p, wierzch) };
                            // The side face runs along the right edge from the top down to zero,
                            // shifted by d, so it looks like the column's right wall.
                            bok = new PointF[] { new PointF(p, wierzch), new PointF(p + d, wierzch - d), new PointF(p + d, podstawa - d), new PointF(p, podstawa) };
                        } else {
                            // For horizontal bars the axes swap: srodek is the pixel y of the
                            // category, and wierzch and podstawa are pixel x of the value and of
                            // zero.
                            srodek = pane.YAxis.Scale.Transform(i + 1);
                            wierzch = pane.XAxis.Scale.Transform(wartosci[i]);
                            podstawa = pane.XAxis.Scale.Transform(0);
                            float t = srodek - w / 2, b = srodek + w / 2;
                            // Here the light face lies along the bar's upper edge from zero to the
                            // value, and the dark face stands at the bar's end, between its upper
                            // and lower edges.
                            gora = new PointF[] { new PointF(podstawa, t), new PointF(podstawa + d, t - d), new PointF(wierzch + d, t - d), new PointF(wierzch, t) };
                            bok = new PointF[] { new PointF(wierzch, t), new PointF(wierzch + d, t - d), new PointF(wierzch + d, b - d), new PointF(wierzch, b) };
                        }
                        g.FillPolygon(jasny, gora);
                        g.FillPolygon(ciemny, bok);
                    }
                }
            }
        }

        /// <summary>
        /// element wykresu rysowany na wierzchu (także przy zapisie do pliku), wywołuje dorysuj
        /// </summary>
        class dorysowanie : GraphObj {
            Wykres okno;

            /// <summary>
            /// A_InFront puts this object above the curves and axes, so the 3D faces and the hole
            /// cover the chart drawn beneath them.
            /// </summary>
            public dorysowanie (Wykres okno) {
                this.okno = okno;
                ZOrder = ZOrder.A_InFront;
            }

            public override void Draw (Graphics g, PaneBase pane, float scaleFactor) {
                okno.dorysuj(g);
            }

            /// <summary>
            /// Returning false keeps this object out of ZedGraph's mouse hit tests, so clicks and
            /// tooltips reach the curves under it.
            /// </summary>
            public override bool PointInBox (PointF pt, PaneBase pane, Graphics g, float scaleFactor) {
                return false;
            }

            /// <summary>
            /// Empty shape and coordinates give this object no image map area.
            /// </summary>
            public override void GetCoords (PaneBase pane, Graphics g, float scaleFactor, out string shape, out string coords) {
                shape = "";
                coords = "";
            }
        }

        /// <summary>
        /// Shared handler for type, style, 3D and labels: every one of these options just rebuilds
        /// the whole chart.
        /// </summary>
        void opcje_Changed (object sender, EventArgs e) {
            rysuj();
        }

        void cPaleta_SelectedIndexChanged (object sender, EventArgs e) {
            // wybór palety ustawia kolor serii na pierwszy kolor palety
            if (cPaleta.SelectedIndex > 0) {
                pKolor.BackColor = kolorPalety(0);
            }
            rysuj();
        }

        /// <summary>
        /// A picked color becomes the series color for bars and lines; pie slices still take
        /// palette colors while a palette is selected, because kolorPalety reads pKolor only when
        /// none is chosen.
        /// </summary>
        void pKolor_MouseClick (object sender, MouseEventArgs e) {
            ColorDialog colorDialog1 = new ColorDialog();
            colorDialog1.AllowFullOpen = true;
            colorDialog1.AnyColor = true;
            colorDialog1.Color = pKolor.BackColor;
            colorDialog1.FullOpen = true;
            // Cancelling the dialog leaves the color and the chart unchanged.
            if (colorDialog1.ShowDialog(this) == DialogResult.OK) {
                pKolor.BackColor = colorDialog1.Color;
                rysuj();
            }
        }

        void bZapisz_Click (object sender, EventArgs e) {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = Texts.getText("chartFormSaveFileTitle");
            sfd.Filter = "PNG " + Texts.getText("chartFormFileExport") + "|*.png|JPEG " + Texts.getText("chartFormFileExport") + "|*.jpg|BMP " + Texts.getText("chartFormFileExport") + "|*.bmp";
            sfd.AddExtension = true;
            sfd.CheckPathExists = true;
            // The dialog's own overwrite prompt is off because the code below asks the question
            // itself, with No as the default button.
            sfd.OverwritePrompt = false;
            if (sfd.ShowDialog(this) != DialogResult.OK) {
                return;
            }
            string plik = sfd.FileName;
            if (File.Exists(plik)) {
                if (MessageBox.Show(this, string.Format(Texts.getText("chartFileAlreadyExistsDelete"), plik), Texts.getText("question"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes) {
                    return;
                }
            }
            try {
                // Called with the chosen path before any image is rendered; a failure here goes to
                // the same catch as a failed write.
                fileFunctions.skasujPlik(plik, false);
                // GetImage renders the pane, its GraphObjList included, so the saved picture has
                // the 3D faces and the doughnut hole too.
                using (Image obraz = wykres.GraphPane.GetImage()) {
                    ImageFormat format = ImageFormat.Png;
                    // FilterIndex is 1-based and follows the filter order: 1 PNG, 2 JPEG, 3 BMP;
                    // any other value keeps PNG.
                    if (sfd.FilterIndex == 2) {
                        format = ImageFormat.Jpeg;
                    } else if (sfd.FilterIndex == 3) {
                        format = ImageFormat.Bmp;
                    }
                    obraz.Save(plik, format);
                }
                info(Texts.getText("chartFormFileSavedOK"));
            } catch (Exception exc) {
                fileFunctions.loguj(exc.ToString());
                blad(Texts.getText("chartErrorsOnFileWrite") + "\n" + exc.Message);
            }
        }

        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent () {
            this.components = new System.ComponentModel.Container();
            this.wykres = new ZedGraph.ZedGraphControl();
            this.panelOpcji = new System.Windows.Forms.Panel();
            this.labelTyp = new System.Windows.Forms.Label();
            this.cTyp = new System.Windows.Forms.ComboBox();
            this.labelStyl = new System.Windows.Forms.Label();
            this.cStyl = new System.Windows.Forms.ComboBox();
            this.labelKolor = new System.Windows.Forms.Label();
            this.pKolor = new System.Windows.Forms.Panel();
            this.labelPaleta = new System.Windows.Forms.Label();
            this.cPaleta = new System.Windows.Forms.ComboBox();
            this.c3D = new System.Windows.Forms.CheckBox();
            this.cEtykiety = new System.Windows.Forms.CheckBox();
            this.labelZaznacz = new System.Windows.Forms.Label();
            this.bZapisz = new System.Windows.Forms.Button();
            this.bZamknij = new System.Windows.Forms.Button();
            this.panelOpcji.SuspendLayout();
            this.SuspendLayout();
            // 
            // wykres
            // 
            this.wykres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wykres.Location = new System.Drawing.Point(0, 0);
            this.wykres.Name = "wykres";
            // Hovering over a point shows its value in a tooltip.
            this.wykres.IsShowPointValues = true;
            this.wykres.ScrollGrace = 0D;
            this.wykres.Size = new System.Drawing.Size(784, 450);
            this.wykres.TabIndex = 0;
            // 
            // panelOpcji
            // 
            this.panelOpcji.Controls.Add(this.labelTyp);
            this.panelOpcji.Controls.Add(this.cTyp);
            this.panelOpcji.Controls.Add(this.labelStyl);
            this.panelOpcji.Controls.Add(this.cStyl);
            this.panelOpcji.Controls.Add(this.labelKolor);
            this.panelOpcji.Controls.Add(this.pKolor);
            this.panelOpcji.Controls.Add(this.labelPaleta);
            this.panelOpcji.Controls.Add(this.cPaleta);
            this.panelOpcji.Controls.Add(this.c3D);
            this.panelOpcji.Controls.Add(this.cEtykiety);
            this.panelOpcji.Controls.Add(this.labelZaznacz);
            this.panelOpcji.Controls.Add(this.bZapisz);
            this.panelOpcji.Controls.Add(this.bZamknij);
            this.panelOpcji.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOpcji.Location = new System.Drawing.Point(0, 450);
            this.panelOpcji.Name = "panelOpcji";
            this.panelOpcji.Size = new System.Drawing.Size(784, 86);
            this.panelOpcji.TabIndex = 1;
            // 
            // labelTyp
            // 
            this.labelTyp.AutoSize = true;
            this.labelTyp.Location = new System.Drawing.Point(9, 9);
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Size = new System.Drawing.Size(31, 13);
            this.labelTyp.Text = "Type";
            // 
            // cTyp
            // 
            this.cTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cTyp.Location = new System.Drawing.Point(12, 25);
            this.cTyp.Name = "cTyp";
            this.cTyp.Size = new System.Drawing.Size(130, 21);
            this.cTyp.TabIndex = 1;
            // Type, style, 3D and labels share opcje_Changed; the palette has its own handler
            // because it also resets the series color.
            this.cTyp.SelectedIndexChanged += new System.EventHandler(this.opcje_Changed);
            // 
            // labelStyl
            // 
            this.labelStyl.AutoSize = true;
            this.labelStyl.Location = new System.Drawing.Point(149, 9);
            this.labelStyl.Name = "labelStyl";
            this.labelStyl.Size = new System.Drawing.Size(30, 13);
            this.labelStyl.Text = "Style";
            // 
            // cStyl
            // 
            this.cStyl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cStyl.Location = new System.Drawing.Point(152, 25);
            this.cStyl.Name = "cStyl";
            this.cStyl.Size = new System.Drawing.Size(120, 21);
            this.cStyl.TabIndex = 2;
            this.cStyl.SelectedIndexChanged += new System.EventHandler(this.opcje_Changed);
            // 
            // labelKolor
            // 
            this.labelKolor.AutoSize = true;
            this.labelKolor.Location = new System.Drawing.Point(279, 9);
            this.labelKolor.Name = "labelKolor";
            this.labelKolor.Size = new System.Drawing.Size(31, 13);
            this.labelKolor.Text = "Color";
            // 
            // pKolor
            // 
            this.pKolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pKolor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pKolor.Location = new System.Drawing.Point(282, 25);
            this.pKolor.Name = "pKolor";
            this.pKolor.Size = new System.Drawing.Size(40, 21);
            this.pKolor.TabIndex = 3;
            // The color panel reacts only to mouse clicks, so the color dialog cannot be opened
            // with the keyboard.
            this.pKolor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pKolor_MouseClick);
            // 
            // labelPaleta
            // 
            this.labelPaleta.AutoSize = true;
            this.labelPaleta.Location = new System.Drawing.Point(329, 9);
            this.labelPaleta.Name = "labelPaleta";
            this.labelPaleta.Size = new System.Drawing.Size(40, 13);
            this.labelPaleta.Text = "Palette";
            // 
            // cPaleta
            // 
            this.cPaleta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cPaleta.Location = new System.Drawing.Point(332, 25);
            this.cPaleta.Name = "cPaleta";
            this.cPaleta.Size = new System.Drawing.Size(120, 21);
            this.cPaleta.TabIndex = 4;
            this.cPaleta.SelectedIndexChanged += new System.EventHandler(this.cPaleta_SelectedIndexChanged);
            // 
            // c3D
            // 
            this.c3D.AutoSize = true;
            this.c3D.Location = new System.Drawing.Point(464, 8);
            this.c3D.Name = "c3D";
            this.c3D.Size = new System.Drawing.Size(43, 17);
            this.c3D.TabIndex = 5;
            this.c3D.Text = " 3D";
            this.c3D.UseVisualStyleBackColor = true;
            this.c3D.CheckedChanged += new System.EventHandler(this.opcje_Changed);
            // 
            // cEtykiety
            // 
            this.cEtykiety.AutoSize = true;
            this.cEtykiety.Location = new System.Drawing.Point(464, 29);
            this.cEtykiety.Name = "cEtykiety";
            this.cEtykiety.Size = new System.Drawing.Size(57, 17);
            this.cEtykiety.TabIndex = 6;
            this.cEtykiety.Text = "Labels";
            this.cEtykiety.UseVisualStyleBackColor = true;
            this.cEtykiety.CheckedChanged += new System.EventHandler(this.opcje_Changed);
            // 
            // labelZaznacz
            // 
            this.labelZaznacz.AutoSize = true;
            this.labelZaznacz.ForeColor = System.Drawing.Color.Red;
            this.labelZaznacz.Location = new System.Drawing.Point(9, 59);
            this.labelZaznacz.Name = "labelZaznacz";
            this.labelZaznacz.Size = new System.Drawing.Size(130, 13);
            this.labelZaznacz.Text = "!!! Check area to enlarge";
            // 
            // bZapisz
            // 
            this.bZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bZapisz.Location = new System.Drawing.Point(584, 54);
            this.bZapisz.Name = "bZapisz";
            this.bZapisz.Size = new System.Drawing.Size(100, 23);
            this.bZapisz.TabIndex = 7;
            this.bZapisz.Text = "S&ave to file";
            this.bZapisz.UseVisualStyleBackColor = true;
            this.bZapisz.Click += new System.EventHandler(this.bZapisz_Click);
            // 
            // bZamknij
            // 
            this.bZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // The close button has no Click handler; it returns DialogResult.Cancel, and
            // CancelButton below also binds Esc to it.
            this.bZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bZamknij.Location = new System.Drawing.Point(692, 54);
            this.bZamknij.Name = "bZamknij";
            this.bZamknij.Size = new System.Drawing.Size(80, 23);
            this.bZamknij.TabIndex = 8;
            this.bZamknij.Text = "&Close";
            this.bZamknij.UseVisualStyleBackColor = true;
            // 
            // Wykres
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bZamknij;
            this.ClientSize = new System.Drawing.Size(784, 536);
            // The chart is added first and the options panel second; WinForms docks the
            // later-added panel to the bottom first, and the chart fills the space left.
            this.Controls.Add(this.wykres);
            this.Controls.Add(this.panelOpcji);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "Wykres";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wykres";
            this.panelOpcji.ResumeLayout(false);
            this.panelOpcji.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
