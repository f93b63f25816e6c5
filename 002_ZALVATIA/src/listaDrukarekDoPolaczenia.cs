/*
 * Lists the printers from oknoLaczenia.listaWidocznychDrukarek in a grid and lets the user pick
 * one. Clicking the button column or double-clicking a row closes the dialog with OK and stores
 * that row's index in wybranaDrukarka. Rows are added in list order and the grid does not let the
 * user add or delete rows, so the index matches the position in the list.
 */
using System;
using System.Windows.Forms;
namespace ZALVATIA
{
    public partial class listaDrukarekDoPolaczenia : Okno
    {
        /// <summary>
        /// Stays -1 unless a row is chosen, so a cancelled dialog leaves it at -1.
        /// </summary>
        public int wybranaDrukarka = -1;
        public listaDrukarekDoPolaczenia(Okno owner) : base("Lista drukarek", false, false, false, false)
        {
            InitializeComponent();
            this.Owner = owner;
            this.Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;           
        }
       
        private void bAnuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close ();
        }      
        
        private void listaDrukarekDoPolaczenia_Load(object sender, EventArgs e)
        {
            foreach (daneDrukarkiDoPolaczenia p in oknoLaczenia.listaWidocznychDrukarek)
                this.dgvListaDrukarek.Rows.Add(new object[] { (p.nazwaPortu + "/" + p.predkosc.ToString() +"/"+ p.parzystosc.ToString()),p.nazwa,"Połącz"});

        }
        private void wybierzDrukarke(Int32 wiersz)
        {
            // A click on the column header gives a row index of -1 and is ignored here.
            if (wiersz < 0) return;
            this.DialogResult = DialogResult.OK;
            wybranaDrukarka = wiersz;
            this.Close();

        }
        private void dgvListaDrukarek_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                wybierzDrukarke(e.RowIndex);
            }
        }

        private void dgvListaDrukarek_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            wybierzDrukarke(e.RowIndex);
        }
    }
}
