using System;
using System.Windows.Forms;

namespace DalriZa
{
    public class exportForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        public const int exportWybranegoDnia = 0;
        public const int exportDzienPoDniu = 1;
        public const int exportCalkowitaSprzedaz = 2;
        public const int exportOpakowaniaDzienPoDniu = 3;
        public const int exportCalkowiteOpakowania = 4;
        public const int exportLinieParagonoweWybranyDzien = 5;
        public const int exportLinieParagonoweDzienPoDniu = 6;
        public const int exportLinieParagonoweRazem = 7;

        public int wybranyExport;
        public String komentarz = "";

        private System.Windows.Forms.RadioButton rWybranyDzien;
        private System.Windows.Forms.RadioButton rSprzedazDzienPoDniu;
        private System.Windows.Forms.RadioButton rSprzedazCalkowita;
        private System.Windows.Forms.RadioButton rOpakowaniaDzienPoDniu;
        private System.Windows.Forms.RadioButton rOpakowaniaCalkowite;
        private System.Windows.Forms.RadioButton rLinieParagonoweWDanymDniu;
        private System.Windows.Forms.RadioButton rLinieParagonoweDzienPoDniu;
        private System.Windows.Forms.RadioButton rWszystkieLinieParagonowe;
        private RichTextBoxEx poleKomentarz;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.Button bAnuluj;
        private System.Windows.Forms.Button bExportuj;

        public exportForm(bool drukowanie)
        {
            InitializeComponent();
            this.Text = Texts.getText("exportFormTitle");
            if (!drukowanie)
            {
                bExportuj.Text = Texts.getText("exportFormExportButton");
            }
            else
            {
                bExportuj.Text = Texts.getText("printButton");
            }
            bAnuluj.Text = Texts.getText("settingsCancel");
            rWybranyDzien.Text = Texts.getText("exportFormChosenDay");
            rSprzedazDzienPoDniu.Text = Texts.getText("exportFormSaleDayByDay");
            rSprzedazCalkowita.Text = Texts.getText("exportFormTotalSale");
            rOpakowaniaDzienPoDniu.Text = Texts.getText("exportFormPackagesDayByDay");
            rOpakowaniaCalkowite.Text = Texts.getText("exportFormTotalPackages");
            rLinieParagonoweWDanymDniu.Text = Texts.getText("exportFormReceiptLinesInChosenDay");
            rLinieParagonoweDzienPoDniu.Text = Texts.getText("exportFormReceiptLinesDayByDay");
            rWszystkieLinieParagonowe.Text = Texts.getText("exportFormReceiptLinesAltogether");
            labelComment.Text = Texts.getText("exportFormCommentLabel");
        }

        private void bExportuj_Click(object sender, EventArgs e)
        {
            komentarz = poleKomentarz.Text;
            if (rSprzedazDzienPoDniu.Checked)
            {
                wybranyExport = exportDzienPoDniu;
            }
            else if (rSprzedazCalkowita.Checked)
            {
                wybranyExport = exportCalkowitaSprzedaz;
            }
            else if (rOpakowaniaDzienPoDniu.Checked)
            {
                wybranyExport = exportOpakowaniaDzienPoDniu;
            }
            else if (rOpakowaniaCalkowite.Checked)
            {
                wybranyExport = exportCalkowiteOpakowania;
            }
            else if (rLinieParagonoweWDanymDniu.Checked)
            {
                wybranyExport = exportLinieParagonoweWybranyDzien;
            }
            else if (rLinieParagonoweDzienPoDniu.Checked)
            {
                wybranyExport = exportLinieParagonoweDzienPoDniu;
            }
            else if (rWszystkieLinieParagonowe.Checked)
            {
                wybranyExport = exportLinieParagonoweRazem;
            }

            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.rWybranyDzien = new System.Windows.Forms.RadioButton();
            this.rSprzedazDzienPoDniu = new System.Windows.Forms.RadioButton();
            this.rSprzedazCalkowita = new System.Windows.Forms.RadioButton();
            this.rOpakowaniaDzienPoDniu = new System.Windows.Forms.RadioButton();
            this.rOpakowaniaCalkowite = new System.Windows.Forms.RadioButton();
            this.rLinieParagonoweWDanymDniu = new System.Windows.Forms.RadioButton();
            this.rLinieParagonoweDzienPoDniu = new System.Windows.Forms.RadioButton();
            this.rWszystkieLinieParagonowe = new System.Windows.Forms.RadioButton();
            this.poleKomentarz = new DalriZa.RichTextBoxEx();
            this.labelComment = new System.Windows.Forms.Label();
            this.bAnuluj = new System.Windows.Forms.Button();
            this.bExportuj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rWybranyDzien
            // 
            this.rWybranyDzien.AutoSize = true;
            this.rWybranyDzien.Checked = true;
            this.rWybranyDzien.Location = new System.Drawing.Point(36, 22);
            this.rWybranyDzien.Name = "rWybranyDzien";
            this.rWybranyDzien.Size = new System.Drawing.Size(81, 17);
            this.rWybranyDzien.TabIndex = 0;
            this.rWybranyDzien.TabStop = true;
            this.rWybranyDzien.Text = "&Chosen day";
            this.rWybranyDzien.UseVisualStyleBackColor = true;
            // 
            // rSprzedazDzienPoDniu
            // 
            this.rSprzedazDzienPoDniu.AutoSize = true;
            this.rSprzedazDzienPoDniu.Location = new System.Drawing.Point(36, 58);
            this.rSprzedazDzienPoDniu.Name = "rSprzedazDzienPoDniu";
            this.rSprzedazDzienPoDniu.Size = new System.Drawing.Size(100, 17);
            this.rSprzedazDzienPoDniu.TabIndex = 1;
            this.rSprzedazDzienPoDniu.Text = "&Sale day by day";
            this.rSprzedazDzienPoDniu.UseVisualStyleBackColor = true;
            // 
            // rSprzedazCalkowita
            // 
            this.rSprzedazCalkowita.AutoSize = true;
            this.rSprzedazCalkowita.Location = new System.Drawing.Point(36, 92);
            this.rSprzedazCalkowita.Name = "rSprzedazCalkowita";
            this.rSprzedazCalkowita.Size = new System.Drawing.Size(71, 17);
            this.rSprzedazCalkowita.TabIndex = 2;
            this.rSprzedazCalkowita.TabStop = true;
            this.rSprzedazCalkowita.Text = "&Total sale";
            this.rSprzedazCalkowita.UseVisualStyleBackColor = true;
            // 
            // rOpakowaniaDzienPoDniu
            // 
            this.rOpakowaniaDzienPoDniu.AutoSize = true;
            this.rOpakowaniaDzienPoDniu.Location = new System.Drawing.Point(36, 128);
            this.rOpakowaniaDzienPoDniu.Name = "rOpakowaniaDzienPoDniu";
            this.rOpakowaniaDzienPoDniu.Size = new System.Drawing.Size(127, 17);
            this.rOpakowaniaDzienPoDniu.TabIndex = 3;
            this.rOpakowaniaDzienPoDniu.TabStop = true;
            this.rOpakowaniaDzienPoDniu.Text = "&Packages day by day";
            this.rOpakowaniaDzienPoDniu.UseVisualStyleBackColor = true;
            // 
            // rOpakowaniaCalkowite
            // 
            this.rOpakowaniaCalkowite.AutoSize = true;
            this.rOpakowaniaCalkowite.Location = new System.Drawing.Point(36, 164);
            this.rOpakowaniaCalkowite.Name = "rOpakowaniaCalkowite";
            this.rOpakowaniaCalkowite.Size = new System.Drawing.Size(99, 17);
            this.rOpakowaniaCalkowite.TabIndex = 4;
            this.rOpakowaniaCalkowite.TabStop = true;
            this.rOpakowaniaCalkowite.Text = "T&otal packages";
            this.rOpakowaniaCalkowite.UseVisualStyleBackColor = true;
            // 
            // rLinieParagonoweWDanymDniu
            // 
            this.rLinieParagonoweWDanymDniu.AutoSize = true;
            this.rLinieParagonoweWDanymDniu.Location = new System.Drawing.Point(36, 200);
            this.rLinieParagonoweWDanymDniu.Name = "rLinieParagonoweWDanymDniu";
            this.rLinieParagonoweWDanymDniu.Size = new System.Drawing.Size(155, 17);
            this.rLinieParagonoweWDanymDniu.TabIndex = 5;
            this.rLinieParagonoweWDanymDniu.TabStop = true;
            this.rLinieParagonoweWDanymDniu.Text = "&Receipt lines in chosen day";
            this.rLinieParagonoweWDanymDniu.UseVisualStyleBackColor = true;
            // 
            // rLinieParagonoweDzienPoDniu
            // 
            this.rLinieParagonoweDzienPoDniu.AutoSize = true;
            this.rLinieParagonoweDzienPoDniu.Location = new System.Drawing.Point(36, 240);
            this.rLinieParagonoweDzienPoDniu.Name = "rLinieParagonoweDzienPoDniu";
            this.rLinieParagonoweDzienPoDniu.Size = new System.Drawing.Size(140, 17);
            this.rLinieParagonoweDzienPoDniu.TabIndex = 6;
            this.rLinieParagonoweDzienPoDniu.TabStop = true;
            this.rLinieParagonoweDzienPoDniu.Text = "R&eceipt lines day by day";
            this.rLinieParagonoweDzienPoDniu.UseVisualStyleBackColor = true;
            // 
            // rWszystkieLinieParagonowe
            // 
            this.rWszystkieLinieParagonowe.AutoSize = true;
            this.rWszystkieLinieParagonowe.Location = new System.Drawing.Point(36, 275);
            this.rWszystkieLinieParagonowe.Name = "rWszystkieLinieParagonowe";
            this.rWszystkieLinieParagonowe.Size = new System.Drawing.Size(136, 17);
            this.rWszystkieLinieParagonowe.TabIndex = 7;
            this.rWszystkieLinieParagonowe.TabStop = true;
            this.rWszystkieLinieParagonowe.Text = "&Receipt lines altogether";
            this.rWszystkieLinieParagonowe.UseVisualStyleBackColor = true;
            // 
            // poleKomentarz
            // 
            this.poleKomentarz.Location = new System.Drawing.Point(16, 319);
            this.poleKomentarz.Name = "poleKomentarz";
            this.poleKomentarz.Size = new System.Drawing.Size(301, 68);
            this.poleKomentarz.TabIndex = 8;
            this.poleKomentarz.Text = "";
            // 
            // labelComment
            // 
            this.labelComment.AutoSize = true;
            this.labelComment.Location = new System.Drawing.Point(24, 303);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(54, 13);
            this.labelComment.TabIndex = 9;
            this.labelComment.Text = "Comment:";
            // 
            // bAnuluj
            // 
            this.bAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bAnuluj.Location = new System.Drawing.Point(27, 406);
            this.bAnuluj.Name = "bAnuluj";
            this.bAnuluj.Size = new System.Drawing.Size(75, 23);
            this.bAnuluj.TabIndex = 10;
            this.bAnuluj.Text = "C&ancel";
            this.bAnuluj.UseVisualStyleBackColor = true;
            // 
            // bExportuj
            // 
            this.bExportuj.Location = new System.Drawing.Point(199, 406);
            this.bExportuj.Name = "bExportuj";
            this.bExportuj.Size = new System.Drawing.Size(75, 23);
            this.bExportuj.TabIndex = 11;
            this.bExportuj.Text = "E&xport";
            this.bExportuj.UseVisualStyleBackColor = true;
            this.bExportuj.Click += new System.EventHandler(this.bExportuj_Click);
            // 
            // exportForm
            // 
            this.AcceptButton = this.bExportuj;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.bAnuluj;
            this.ClientSize = new System.Drawing.Size(320, 441);
            this.Controls.Add(this.bExportuj);
            this.Controls.Add(this.bAnuluj);
            this.Controls.Add(this.labelComment);
            this.Controls.Add(this.poleKomentarz);
            this.Controls.Add(this.rWszystkieLinieParagonowe);
            this.Controls.Add(this.rLinieParagonoweDzienPoDniu);
            this.Controls.Add(this.rLinieParagonoweWDanymDniu);
            this.Controls.Add(this.rOpakowaniaCalkowite);
            this.Controls.Add(this.rOpakowaniaDzienPoDniu);
            this.Controls.Add(this.rSprzedazCalkowita);
            this.Controls.Add(this.rSprzedazDzienPoDniu);
            this.Controls.Add(this.rWybranyDzien);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "exportForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "exportForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
