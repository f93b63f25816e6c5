namespace ZALVATIA
{
    partial class mComboBox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ItemHeight = 16;
            this.Size = new System.Drawing.Size(121, 21);
            this.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.mComboBox_DrawItem);
            this.SelectedIndexChanged += new System.EventHandler(this.mComboBox_SelectedIndexChanged);
            this.DropDownStyleChanged += new System.EventHandler(this.mComboBox_DropDownStyleChanged);
            this.DropDownClosed += new System.EventHandler(this.mComboBox_DropDownClosed);
            this.SelectedValueChanged += new System.EventHandler(this.mComboBox_SelectedValueChanged);
            this.TextChanged += new System.EventHandler(this.mComboBox_TextChanged);
            this.Enter += new System.EventHandler(this.mComboBox_Enter);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.mComboBox_Layout);
            this.Leave += new System.EventHandler(this.mComboBox_Leave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mComboBox_MouseMove);
            this.ResumeLayout(false);
        }
    }
}
