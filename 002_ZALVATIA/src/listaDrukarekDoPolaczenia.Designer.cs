namespace ZALVATIA
{
    partial class listaDrukarekDoPolaczenia
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvListaDrukarek;
        private blButton bAnuluj;
        private System.Windows.Forms.DataGridViewTextBoxColumn Port;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nazwa;
        private System.Windows.Forms.DataGridViewButtonColumn Polacz;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvListaDrukarek = new System.Windows.Forms.DataGridView();
            this.Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Polacz = new System.Windows.Forms.DataGridViewButtonColumn();
            this.bAnuluj = new ZALVATIA.blButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListaDrukarek)).BeginInit();
            this.SuspendLayout();
            // 
            // pClose
            // 
            this.pClose.Location = new System.Drawing.Point(620, 1);
            // 
            // pMax
            // 
            this.pMax.Location = new System.Drawing.Point(592, 1);
            // 
            // pMin
            // 
            this.pMin.Location = new System.Drawing.Point(564, 1);
            // 
            // dgvListaDrukarek
            // 
            this.dgvListaDrukarek.AllowUserToAddRows = false;
            this.dgvListaDrukarek.AllowUserToDeleteRows = false;
            this.dgvListaDrukarek.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvListaDrukarek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvListaDrukarek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Port,
            this.Nazwa,
            this.Polacz});
            this.dgvListaDrukarek.Location = new System.Drawing.Point(2, 26);
            this.dgvListaDrukarek.MultiSelect = false;
            this.dgvListaDrukarek.Name = "dgvListaDrukarek";
            this.dgvListaDrukarek.RowHeadersVisible = false;
            this.dgvListaDrukarek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvListaDrukarek.ShowEditingIcon = false;
            this.dgvListaDrukarek.ShowRowErrors = false;
            this.dgvListaDrukarek.Size = new System.Drawing.Size(631, 179);
            this.dgvListaDrukarek.TabIndex = 3;
            this.dgvListaDrukarek.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvListaDrukarek_CellClick);
            this.dgvListaDrukarek.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvListaDrukarek_CellDoubleClick);
            // 
            // Port
            // 
            this.Port.FillWeight = 25F;
            this.Port.HeaderText = "Port";
            this.Port.Name = "Port";
            // 
            // Nazwa
            // 
            this.Nazwa.FillWeight = 60F;
            this.Nazwa.HeaderText = "Nazwa";
            this.Nazwa.Name = "Nazwa";
            // 
            // Polacz
            // 
            this.Polacz.FillWeight = 15F;
            this.Polacz.HeaderText = "Połącz";
            this.Polacz.Name = "Polacz";
            // 
            // bAnuluj
            // 
            this.bAnuluj.AutoSize = true;
            this.bAnuluj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAnuluj.ForeColor = System.Drawing.Color.Yellow;
            this.bAnuluj.Location = new System.Drawing.Point(294, 226);
            this.bAnuluj.Name = "bAnuluj";
            this.bAnuluj.Size = new System.Drawing.Size(75, 25);
            this.bAnuluj.TabIndex = 4;
            this.bAnuluj.Text = "&Anuluj";
            this.bAnuluj.UseVisualStyleBackColor = false;
            this.bAnuluj.Click += new System.EventHandler(this.bAnuluj_Click);
            // 
            // listaDrukarekDoPolaczenia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 263);
            this.Controls.Add(this.bAnuluj);
            this.Controls.Add(this.dgvListaDrukarek);
            this.Name = "listaDrukarekDoPolaczenia";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.listaDrukarekDoPolaczenia_Load);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.dgvListaDrukarek, 0);
            this.Controls.SetChildIndex(this.bAnuluj, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvListaDrukarek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
