/*
 * Shows one article's sale history as two stacked ZedGraph charts: prices on top as a stepped
 * line, quantities below as bars. The constructor turns each zmianaCeny into an x position, a date
 * label, a price and a quantity. It then passes both panes to ustawPanel, which gives them the
 * same text axis of dates, so that point i and bar i sit over the same label. InitializeComponent
 * must run first, because the constructor writes into the controls it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace DalriZa {
    /// <summary>
    /// Historia sprzedaży towaru: wykres cen i wykres ilości kolejnych sprzedaży, w wybranym dniu
    /// albo (dzien == null) w całym okresie.
    /// </summary>
    public class historySaleForm : Form {

        private System.ComponentModel.IContainer components = null;
        private SplitContainer podzial;
        private ZedGraphControl wykresCeny;
        private ZedGraphControl wykresIlosci;
        private Button bZamknij;

        /// <summary>
        /// zmiany is read in list order, which becomes left-to-right order on both charts; an empty
        /// list gives empty arrays and two charts with no points.
        /// </summary>
        public historySaleForm (List<zmianaCeny> zmiany, string nazwa, string dzien) {
            InitializeComponent();
            this.Text = Texts.getText("articleSaleHistory") + " - " + nazwa + (dzien != null ? " (" + dzien + ")" : "");
            bZamknij.Text = Texts.getText("chartFormCloseButtonText");

            string[] daty = new string[zmiany.Count];
            double[] x = new double[zmiany.Count];
            double[] ceny = new double[zmiany.Count];
            double[] ilosci = new double[zmiany.Count];
            for (int i = 0; i < zmiany.Count; i++) {
                daty[i] = zmiany[i].data;
                // A text axis places the n-th label at x = n, so positions start at 1: the third
                // sale gets x = 3 and sits under daty[2].
                x[i] = i + 1;
                // cena i ilość zapisane przez double.ToString() w bieżącej kulturze
                ceny[i] = double.Parse(zmiany[i].cena);
                // A price or quantity that is not a number in the current culture makes
                // double.Parse throw FormatException, and the form is never built.
                ilosci[i] = double.Parse(zmiany[i].ilosc);
            }

            GraphPane pane = wykresCeny.GraphPane;
            // ustawPanel only sets titles and the date axis; the data itself comes from the
            // AddCurve call that follows.
            ustawPanel(pane, Texts.getText("articleSaleHistoryPrice") + " - " + nazwa, daty);
            LineItem l = pane.AddCurve("", x, ceny, Color.Blue, SymbolType.Circle);
            // ForwardStep holds each price level until the next sale's position and then jumps, so
            // the line shows the price in force between sales rather than a slope; e.g. 10 at x =
            // 1 and 12 at x = 2 draws a level 10 up to x = 2, then rises.
            l.Line.StepType = StepType.ForwardStep;
            l.Symbol.Fill = new Fill(Color.Blue);
            // AxisChange recomputes the scale ranges from the data now in the pane; without it the
            // axes keep their defaults and the curve may fall outside the view.
            wykresCeny.AxisChange();

            pane = wykresIlosci.GraphPane;
            ustawPanel(pane, Texts.getText("articleSaleHistoryQuantity") + " - " + nazwa, daty);
            // The bar's default fill is replaced with a solid fill of the same colour.
            pane.AddBar("", x, ilosci, Color.SeaGreen).Bar.Fill = new Fill(Color.SeaGreen);
            wykresIlosci.AxisChange();
        }

        /// <summary>
        /// tytuł, oś dat i wygląd wykresu
        /// </summary>
        void ustawPanel (GraphPane pane, string tytul, string[] daty) {
            pane.Title.Text = tytul;
            pane.Legend.IsVisible = false;
            pane.XAxis.Title.Text = Texts.getText("articleSaleHistoryDate");
            pane.YAxis.Title.IsVisible = false;
            // With MagAuto off, the Y scale prints full values instead of factoring a power of ten
            // out into the axis title, which is hidden here anyway.
            pane.YAxis.Scale.MagAuto = false;
            // A text axis labels points by ordinal position from TextLabels rather than by their
            // numeric x, which is why the constructor numbers points from 1.
            pane.XAxis.Type = AxisType.Text;
            pane.XAxis.Scale.TextLabels = daty;
            // Labels are turned 90 degrees so that long date strings do not overlap when many
            // sales crowd the axis.
            pane.XAxis.Scale.FontSpec.Angle = 90;
        }

        /// <summary>
        /// components stays null in this class, so the disposal that matters is base.Dispose, which
        /// also disposes the child controls, the two charts among them.
        /// </summary>
        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent () {
            // Layout is suspended while the controls are placed, and the SplitContainer's
            // BeginInit is paired with the EndInit near the end of the method.
            this.podzial = new System.Windows.Forms.SplitContainer();
            this.wykresCeny = new ZedGraph.ZedGraphControl();
            this.wykresIlosci = new ZedGraph.ZedGraphControl();
            this.bZamknij = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.podzial)).BeginInit();
            this.podzial.Panel1.SuspendLayout();
            this.podzial.Panel2.SuspendLayout();
            this.podzial.SuspendLayout();
            this.SuspendLayout();
            // 
            // podzial
            // 
            this.podzial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.podzial.Location = new System.Drawing.Point(0, 0);
            this.podzial.Name = "podzial";
            // Horizontal orientation stacks Panel1 (price chart) above Panel2 (quantity chart),
            // each docked to fill its half.
            this.podzial.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.podzial.Panel1.Controls.Add(this.wykresCeny);
            this.podzial.Panel2.Controls.Add(this.wykresIlosci);
            this.podzial.Size = new System.Drawing.Size(784, 620);
            this.podzial.SplitterDistance = 310;
            this.podzial.TabIndex = 0;
            // 
            // wykresCeny
            // 
            this.wykresCeny.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wykresCeny.Location = new System.Drawing.Point(0, 0);
            this.wykresCeny.Name = "wykresCeny";
            this.wykresCeny.ScrollGrace = 0D;
            this.wykresCeny.Size = new System.Drawing.Size(784, 310);
            this.wykresCeny.TabIndex = 0;
            // 
            // wykresIlosci
            // 
            this.wykresIlosci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wykresIlosci.Location = new System.Drawing.Point(0, 0);
            this.wykresIlosci.Name = "wykresIlosci";
            this.wykresIlosci.ScrollGrace = 0D;
            this.wykresIlosci.Size = new System.Drawing.Size(784, 306);
            this.wykresIlosci.TabIndex = 0;
            // 
            // bZamknij
            // 
            this.bZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // The button is both AcceptButton and CancelButton and carries DialogResult.Cancel, so
            // Enter, Esc or a click closes the modal dialog without a click handler.
            this.bZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bZamknij.Location = new System.Drawing.Point(692, 628);
            this.bZamknij.Name = "bZamknij";
            this.bZamknij.Size = new System.Drawing.Size(80, 23);
            this.bZamknij.TabIndex = 1;
            this.bZamknij.Text = "&Close";
            this.bZamknij.UseVisualStyleBackColor = true;
            // 
            // historySaleForm
            // 
            this.AcceptButton = this.bZamknij;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bZamknij;
            this.ClientSize = new System.Drawing.Size(784, 661);
            this.Controls.Add(this.bZamknij);
            this.Controls.Add(this.podzial);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "historySaleForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "historySaleForm";
            this.podzial.Panel1.ResumeLayout(false);
            this.podzial.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.podzial)).EndInit();
            this.podzial.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
