namespace ZALVATIA
{
    partial class netTest
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvWyniki;
        private blButton bOK;
        private blButton bOdswiez;
        private System.Windows.Forms.DataGridViewTextBoxColumn Server;
        private System.Windows.Forms.DataGridViewTextBoxColumn Port;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stan;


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
            this.dgvWyniki = new System.Windows.Forms.DataGridView();
            this.bOK = new ZALVATIA.blButton();
            this.bOdswiez = new ZALVATIA.blButton();
            this.Server = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWyniki)).BeginInit();
            this.SuspendLayout();
            // 
            // pClose
            // 
            this.pClose.Location = new System.Drawing.Point(704, 1);
            // 
            // pMax
            // 
            this.pMax.Location = new System.Drawing.Point(676, 1);
            // 
            // pMin
            // 
            this.pMin.Location = new System.Drawing.Point(648, 1);
            // 
            // dgvWyniki
            // 
            this.dgvWyniki.AllowUserToAddRows = false;
            this.dgvWyniki.AllowUserToDeleteRows = false;
            this.dgvWyniki.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvWyniki.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Server,
            this.Port,
            this.Stan});
            this.dgvWyniki.Location = new System.Drawing.Point(0, 26);
            this.dgvWyniki.Name = "dgvWyniki";
            this.dgvWyniki.ReadOnly = true;
            this.dgvWyniki.RowHeadersVisible = false;
            this.dgvWyniki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWyniki.ShowEditingIcon = false;
            this.dgvWyniki.Size = new System.Drawing.Size(610, 199);
            this.dgvWyniki.TabIndex = 3;
            // 
            // bOK
            // 
            this.bOK.AutoSize = true;
            this.bOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOK.ForeColor = System.Drawing.Color.Yellow;
            this.bOK.Location = new System.Drawing.Point(107, 251);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 25);
            this.bOK.TabIndex = 4;
            this.bOK.Text = "&OK";
            this.bOK.UseVisualStyleBackColor = false;
            // 
            // bOdswiez
            // 
            this.bOdswiez.AutoSize = true;
            this.bOdswiez.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bOdswiez.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOdswiez.ForeColor = System.Drawing.Color.Yellow;
            this.bOdswiez.Location = new System.Drawing.Point(410, 251);
            this.bOdswiez.Name = "bOdswiez";
            this.bOdswiez.Size = new System.Drawing.Size(75, 25);
            this.bOdswiez.TabIndex = 5;
            this.bOdswiez.Text = "&Odśwież";
            this.bOdswiez.UseVisualStyleBackColor = false;
            this.bOdswiez.Click += new System.EventHandler(this.BOdswiez_Click);
            // 
            // Server
            // 
            this.Server.FillWeight = 70F;
            this.Server.HeaderText = "Server";
            this.Server.Name = "Server";
            this.Server.ReadOnly = true;
            // 
            // Port
            // 
            this.Port.FillWeight = 20F;
            this.Port.HeaderText = "Port";
            this.Port.Name = "Port";
            this.Port.ReadOnly = true;
            // 
            // Stan
            // 
            this.Stan.FillWeight = 10F;
            this.Stan.HeaderText = "Stan";
            this.Stan.Name = "Stan";
            this.Stan.ReadOnly = true;
            // 
            // netTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bOK;
            this.ClientSize = new System.Drawing.Size(615, 288);
            this.Controls.Add(this.bOdswiez);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.dgvWyniki);
            this.Name = "netTest";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.NetTest_Shown);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.dgvWyniki, 0);
            this.Controls.SetChildIndex(this.bOK, 0);
            this.Controls.SetChildIndex(this.bOdswiez, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWyniki)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
