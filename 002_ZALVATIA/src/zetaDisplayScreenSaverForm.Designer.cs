namespace ZALVATIA
{
  partial class zetaDisplayScreenSaverForm
  {
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.pOdczytZDrukarki = new ZALVATIA.blButton();
      this.pZapisDoDrukarki = new ZALVATIA.blButton();
      this.pOdczytZPliku = new ZALVATIA.blButton();
      this.pZamknij = new ZALVATIA.blButton();
      this.lPostep = new ZALVATIA.mLabel();
      this.pictureBox = new System.Windows.Forms.PictureBox();
      this.pPrzerwij = new ZALVATIA.blButton();
      this.bUstawWygaszaczNaGrafike = new ZALVATIA.blButton();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // pClose
      // 
      this.pClose.Location = new System.Drawing.Point(462, 1);
      // 
      // pMax
      // 
      this.pMax.Location = new System.Drawing.Point(434, 1);
      // 
      // pMin
      // 
      this.pMin.Location = new System.Drawing.Point(406, 1);
      // 
      // pOdczytZDrukarki
      // 
      this.pOdczytZDrukarki.AutoSize = true;
      this.pOdczytZDrukarki.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
      this.pOdczytZDrukarki.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.pOdczytZDrukarki.ForeColor = System.Drawing.Color.Yellow;
      this.pOdczytZDrukarki.Location = new System.Drawing.Point(23, 306);
      this.pOdczytZDrukarki.Name = "pOdczytZDrukarki";
      this.pOdczytZDrukarki.Size = new System.Drawing.Size(101, 25);
      this.pOdczytZDrukarki.TabIndex = 4;
      this.pOdczytZDrukarki.Text = "&Odczyt z drukarki";
      this.pOdczytZDrukarki.UseVisualStyleBackColor = false;
      this.pOdczytZDrukarki.Click += new System.EventHandler(this.pOdczytZDrukarki_Click);
      // 
      // pZapisDoDrukarki
      // 
      this.pZapisDoDrukarki.AutoSize = true;
      this.pZapisDoDrukarki.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
      this.pZapisDoDrukarki.Enabled = false;
      this.pZapisDoDrukarki.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.pZapisDoDrukarki.ForeColor = System.Drawing.Color.Yellow;
      this.pZapisDoDrukarki.Location = new System.Drawing.Point(23, 344);
      this.pZapisDoDrukarki.Name = "pZapisDoDrukarki";
      this.pZapisDoDrukarki.Size = new System.Drawing.Size(101, 25);
      this.pZapisDoDrukarki.TabIndex = 5;
      this.pZapisDoDrukarki.Text = "&Zapis do drukarki";
      this.pZapisDoDrukarki.UseVisualStyleBackColor = false;
      this.pZapisDoDrukarki.Click += new System.EventHandler(this.pZapisDoDrukarki_Click);
      // 
      // pOdczytZPliku
      // 
      this.pOdczytZPliku.AutoSize = true;
      this.pOdczytZPliku.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
      this.pOdczytZPliku.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.pOdczytZPliku.ForeColor = System.Drawing.Color.Yellow;
      this.pOdczytZPliku.Location = new System.Drawing.Point(178, 344);
      this.pOdczytZPliku.Name = "pOdczytZPliku";
      this.pOdczytZPliku.Size = new System.Drawing.Size(101, 25);
      this.pOdczytZPliku.TabIndex = 6;
      this.pOdczytZPliku.Text = "Odczyt z &pliku";
      this.pOdczytZPliku.UseVisualStyleBackColor = false;
      this.pOdczytZPliku.Click += new System.EventHandler(this.pOdczytZPliku_Click);
      // 
      // pZamknij
      // 
      this.pZamknij.AutoSize = true;
      this.pZamknij.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
      this.pZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.pZamknij.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.pZamknij.ForeColor = System.Drawing.Color.Yellow;
      this.pZamknij.Location = new System.Drawing.Point(334, 344);
      this.pZamknij.Name = "pZamknij";
      this.pZamknij.Size = new System.Drawing.Size(101, 25);
      this.pZamknij.TabIndex = 7;
      this.pZamknij.Text = "Z&amknij";
      this.pZamknij.UseVisualStyleBackColor = false;
      // 
      // lPostep
      // 
      this.lPostep.AutoSize = true;
      this.lPostep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lPostep.ForeColor = System.Drawing.Color.Yellow;
      this.lPostep.Location = new System.Drawing.Point(173, 311);
      this.lPostep.Name = "lPostep";
      this.lPostep.Size = new System.Drawing.Size(0, 16);
      this.lPostep.TabIndex = 8;
      this.lPostep.TextChanged += new System.EventHandler(this.lPostep_TextChanged);
      // 
      // pictureBox
      // 
      this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pictureBox.Location = new System.Drawing.Point(1, 28);
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new System.Drawing.Size(480, 272);
      this.pictureBox.TabIndex = 3;
      this.pictureBox.TabStop = false;
      // 
      // pPrzerwij
      // 
      this.pPrzerwij.AutoSize = true;
      this.pPrzerwij.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
      this.pPrzerwij.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.pPrzerwij.ForeColor = System.Drawing.Color.Yellow;
      this.pPrzerwij.Location = new System.Drawing.Point(292, 306);
      this.pPrzerwij.Name = "pPrzerwij";
      this.pPrzerwij.Size = new System.Drawing.Size(101, 25);
      this.pPrzerwij.TabIndex = 9;
      this.pPrzerwij.Text = "&Przerwij";
      this.pPrzerwij.UseVisualStyleBackColor = false;
      this.pPrzerwij.Visible = false;
      this.pPrzerwij.Click += new System.EventHandler(this.pPrzerwij_Click);
      // 
      // bUstawWygaszaczNaGrafike
      // 
      this.bUstawWygaszaczNaGrafike.AutoSize = true;
      this.bUstawWygaszaczNaGrafike.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
      this.bUstawWygaszaczNaGrafike.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.bUstawWygaszaczNaGrafike.ForeColor = System.Drawing.Color.Yellow;
      this.bUstawWygaszaczNaGrafike.Location = new System.Drawing.Point(23, 387);
      this.bUstawWygaszaczNaGrafike.Name = "bUstawWygaszaczNaGrafike";
      this.bUstawWygaszaczNaGrafike.Size = new System.Drawing.Size(154, 25);
      this.bUstawWygaszaczNaGrafike.TabIndex = 21;
      this.bUstawWygaszaczNaGrafike.Text = "&Ustaw wygaszacz na grafikę";
      this.bUstawWygaszaczNaGrafike.UseVisualStyleBackColor = false;
      this.bUstawWygaszaczNaGrafike.Click += new System.EventHandler(this.BUstawWygaszaczNaGrafike_Click);
      // 
      // zetaDisplayScreenSaverForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.AutoSize = true;
      this.CancelButton = this.pZamknij;
      this.ClientSize = new System.Drawing.Size(484, 424);
      this.Controls.Add(this.bUstawWygaszaczNaGrafike);
      this.Controls.Add(this.pPrzerwij);
      this.Controls.Add(this.lPostep);
      this.Controls.Add(this.pZamknij);
      this.Controls.Add(this.pOdczytZPliku);
      this.Controls.Add(this.pZapisDoDrukarki);
      this.Controls.Add(this.pOdczytZDrukarki);
      this.Controls.Add(this.pictureBox);
      this.KeyPreview = true;
      this.Name = "zetaDisplayScreenSaverForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.zetaDisplayScreenSaverForm_KeyDown);
      this.Controls.SetChildIndex(this.pClose, 0);
      this.Controls.SetChildIndex(this.pMax, 0);
      this.Controls.SetChildIndex(this.pMin, 0);
      this.Controls.SetChildIndex(this.pictureBox, 0);
      this.Controls.SetChildIndex(this.pOdczytZDrukarki, 0);
      this.Controls.SetChildIndex(this.pZapisDoDrukarki, 0);
      this.Controls.SetChildIndex(this.pOdczytZPliku, 0);
      this.Controls.SetChildIndex(this.pZamknij, 0);
      this.Controls.SetChildIndex(this.lPostep, 0);
      this.Controls.SetChildIndex(this.pPrzerwij, 0);
      this.Controls.SetChildIndex(this.bUstawWygaszaczNaGrafike, 0);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.PictureBox pictureBox;
    private blButton pOdczytZDrukarki;
    private blButton pZapisDoDrukarki;
    private blButton pOdczytZPliku;
    private blButton pZamknij;
    private mLabel lPostep;
    private blButton pPrzerwij;
    private blButton bUstawWygaszaczNaGrafike;
  }
}
