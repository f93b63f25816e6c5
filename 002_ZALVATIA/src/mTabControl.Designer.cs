namespace ZALVATIA
{
    partial class mTabControl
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
            this.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.mTabControl_DrawItem);
            this.ResumeLayout(false);
        }
    }
}
