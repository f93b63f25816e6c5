/*
 * Shows a download progress bar. The constructor starts a thread that polls the static opEnd flag
 * every 100 ms and then closes the form on the UI thread, while FormClosing cancels any close
 * until opEnd is true. ustawProgres sets the bar value and draws a centred red percentage over it.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZALVATIA;

namespace ZALVATIA
{
	public class downloadForm : Form
	{
		private delegate void ustawCloseDelegate();
		private delegate void ustawProgresDelegate(int value);
		/// <summary>
		/// Static, so one flag is shared by every instance; other code sets it to let the form
		/// close.
		/// </summary>
		public static bool opEnd;
		private Graphics gr;
		private Font czcionka;
		private System.ComponentModel.IContainer components;
		private mProgressBar progres;

		public downloadForm()
		{
			this.InitializeComponent();
			this.progres.BackColor = constants.dBackColor;
			this.gr = this.progres.CreateGraphics();
			this.czcionka = new Font("Times New Roman", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
			new Thread(new ThreadStart(this.chkEnd)).Start();
		}

		private void chkEnd()
		{
			while (!downloadForm.opEnd)
			{
				Thread.Sleep(100);
			}
			this.ustawCloseDel();
		}
		private void ustawCloseDel()
		{
			if (base.InvokeRequired)
			{
				downloadForm.ustawCloseDelegate method = new downloadForm.ustawCloseDelegate(this.ustawCloseDel);
				base.Invoke(method);
				return;
			}
			base.Close();
		}
		private void ustawProgresDel(int value)
		{
			if (this.progres.InvokeRequired)
			{
				downloadForm.ustawProgresDelegate method = new downloadForm.ustawProgresDelegate(this.ustawProgresDel);
				this.progres.Invoke(method, new object[]
				{
					value
				});
				return;
			}
			this.progres.Value = value;
		}
		public void ustawProgres(int v)
		{
			this.ustawProgresDel(v);
			// Integer division truncates: a value of 37 with Maximum 200 gives 3700 / 200 = 18%.
			int num = 100 * v / this.progres.Maximum;
			// The text is drawn straight onto the bar rather than in a paint handler, so Load and
			// Activated call this again to redraw it.
			lock (this.gr)
			{
				string text = num.ToString() + "%";
				this.gr.DrawString(text, this.czcionka, Brushes.Red, new PointF(this.progres.Width / 2 - this.gr.MeasureString(text, this.czcionka).Width / 2f, this.progres.Height / 2 - this.gr.MeasureString(text, this.czcionka).Height / 2f - 2f));
			}
		}
		private void downloadForm_Activated(object sender, EventArgs e)
		{
			this.ustawProgres(this.progres.Value);
		}
		private void downloadForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = !downloadForm.opEnd;
		}
		private void downloadForm_Load(object sender, EventArgs e)
		{
			this.ustawProgres(0);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.progres = new mProgressBar();
			base.SuspendLayout();
			this.progres.BackColor = Color.White;
			this.progres.Dock = DockStyle.Fill;
			this.progres.ForeColor = Color.Lime;
			this.progres.Location = new Point(0, 0);
			this.progres.Name = "progres";
			this.progres.Size = new Size(255, 33);
			this.progres.Step = 1;
			this.progres.Style = ProgressBarStyle.Continuous;
			this.progres.TabIndex = 0;
			this.progres.UseWaitCursor = true;
			base.AutoScaleMode = AutoScaleMode.Inherit;
			this.AutoScroll = true;
			base.AutoSize = true;
			base.ClientSize = new Size(255, 33);
			base.ControlBox = false;
			base.Controls.Add(this.progres);
			base.DoubleBuffered = true;
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Name = "downloadForm";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			base.UseWaitCursor = true;
			base.Activated += new EventHandler(this.downloadForm_Activated);
			base.FormClosing += new FormClosingEventHandler(this.downloadForm_FormClosing);
			base.Load += new EventHandler(this.downloadForm_Load);
			base.ResumeLayout(false);
		}
	}
}
