using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DalriZa
{
    /// <summary>
    /// RichTextBox z dopisywaniem linii (pogrubienie, wyśrodkowanie) i drukowaniem swojego tekstu
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        /// <summary>
        /// pogrubienie i wyśrodkowanie kolejnych linii dopisanych przez addText
        /// </summary>
        private List<bool[]> formatLinii = new List<bool[]>();

        /// <summary>
        /// numer linii, od której zaczyna się następna drukowana strona
        /// </summary>
        private int drukowanaLinia = 0;

        /// <summary>
        /// dopisuje linię tekstu
        /// </summary>
        /// <param name="text">tekst linii</param>
        /// <param name="bold">czy pogrubiona</param>
        /// <param name="centruj">czy wyśrodkowana</param>
        public void addText(string text, bool bold, bool centruj)
        {
            if (TextLength == 0)
                formatLinii.Clear();

            foreach (string l in text.Split('\n'))
                formatLinii.Add(new bool[] { bold, centruj });

            SelectionStart = TextLength;
            SelectionLength = 0;
            SelectionFont = new Font(Font, bold ? FontStyle.Bold : FontStyle.Regular);
            SelectionAlignment = centruj ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            AppendText(text + "\n");
        }

        /// <summary>
        /// drukuje tekst pola
        /// </summary>
        /// <param name="showDialog">czy pokazać okno wyboru drukarki</param>
        public void Print(bool showDialog)
        {
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            drukowanaLinia = 0;

            try
            {
                if (showDialog)
                {
                    PrintDialog dlg = new PrintDialog();
                    dlg.Document = pd;
                    if (dlg.ShowDialog(FindForm()) != DialogResult.OK)
                        return;
                }

                pd.Print();
            }
            catch (Exception exc)
            {
                fileFunctions.loguj(exc.ToString());
                MessageBox.Show(FindForm(), exc.Message, Texts.getText("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            string[] linie = Text.Split('\n');
            float y = e.MarginBounds.Top;
            // strona w punktach przeskalowanych do setnych cala marginesów, czcionka w jednostkach
            // strony: tylko tak Mono drukuje tekst w miejscu i rozmiarze, które zwraca MeasureString
            e.Graphics.PageUnit = GraphicsUnit.Point;
            e.Graphics.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0, 0, 0.72f, 0, 0);

            while (drukowanaLinia < linie.Length)
            {
                bool bold = false;
                bool centruj = false;
                if (drukowanaLinia < formatLinii.Count)
                {
                    bold = formatLinii[drukowanaLinia][0];
                    centruj = formatLinii[drukowanaLinia][1];
                }

                Font f = new Font(Font.FontFamily, Font.SizeInPoints / 0.72f, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.World);
                StringFormat sf = new StringFormat();
                sf.Alignment = centruj ? StringAlignment.Center : StringAlignment.Near;

                string linia = linie[drukowanaLinia].TrimEnd('\r');
                float wysokosc = e.Graphics.MeasureString(linia.Length == 0 ? " " : linia, f, e.MarginBounds.Width, sf).Height;

                // linia nie mieści się na stronie - reszta na następnej
                if (y + wysokosc > e.MarginBounds.Bottom && y > e.MarginBounds.Top)
                {
                    e.HasMorePages = true;
                    return;
                }

                e.Graphics.DrawString(linia, f, Brushes.Black, new RectangleF(e.MarginBounds.Left, y, e.MarginBounds.Width, e.MarginBounds.Bottom - y), sf);
                y += wysokosc;
                drukowanaLinia++;
            }

            e.HasMorePages = false;
        }
    }
}
