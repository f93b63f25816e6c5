/*
 * Shown records the start time and starts a one-second timer that shows elapsed mm:ss. It also
 * starts a background thread that waits, then polls comm.testObecnosciDrukarki at a fixed
 * interval. The UI and that thread share only przerwij: FormClosing sets it and stops the timer.
 * The thread checks it before each poll and before posting the OK result back to the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace ZALVATIA
{
  /// <summary>
  /// Czeka, aż drukarka uruchomi się ponownie po aktualizacji: co kilka sekund sprawdza
  /// comm.testObecnosciDrukarki i zamyka się z DialogResult.OK, gdy drukarka odpowie. Anuluj
  /// zamyka okno z DialogResult.Cancel.
  /// </summary>
  public class czekajNaPonowneUruchomienie : Okno
  {
    /// <summary>
    /// The printer goes on answering for a moment after it accepts the restart, so it is first
    /// asked only after this time.
    /// </summary>
    private const int pierwszeSprawdzenieSekundy = 20;
    private const int odstepSekundy = 5;

    /// <summary>
    /// Volatile because FormClosing writes it on the UI thread while the polling thread reads it in
    /// its loop.
    /// </summary>
    private volatile bool przerwij = false;
    private DateTime poczatek;
    private IContainer components;
    private mLabel lOpis;
    private mLabel lCzas;
    private System.Windows.Forms.Timer timer;
    private blButton bAnuluj;

    public czekajNaPonowneUruchomienie(Okno owner) : base("Ponowne uruchomienie drukarki", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
    }


    private void czekajNaPonowneUruchomienie_Shown(object sender, EventArgs e)
    {
      poczatek = DateTime.Now;
      timer.Start();
      new Thread(() =>
      {
        // If the window closes during this sleep, the thread finishes the sleep before it sees
        // przerwij. IsBackground keeps it from holding the process open.
        Thread.Sleep(pierwszeSprawdzenieSekundy * 1000);
        while (!przerwij)
        {
          if (comm.testObecnosciDrukarki())
          {
            // The window may have been closed meanwhile, and then there is nothing to close.
            try
            {
              if (!przerwij)
                BeginInvoke((MethodInvoker)(() => { DialogResult = DialogResult.OK; }));
            }
            catch (InvalidOperationException) { }
            return;
          }
          Thread.Sleep(odstepSekundy * 1000);
        }
      })
      { IsBackground = true }.Start();
    }


    private void timer_Tick(object sender, EventArgs e)
    {
      TimeSpan t = DateTime.Now - poczatek;
      // For example, 125 s elapsed gives TotalMinutes 2.08, cast to 2, and Seconds 5, so the label
      // reads "02:05".
      lCzas.Text = string.Format("{0:00}:{1:00}", (int)t.TotalMinutes, t.Seconds);
    }


    private void czekajNaPonowneUruchomienie_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Setting the flag stops any later poll or OK post from the thread.
      przerwij = true;
      timer.Stop();
    }


    private void bAnuluj_Click(object sender, EventArgs e)
    {
      zamknij();
    }


    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    private void InitializeComponent()
    {
      components = new Container();
      lOpis = new mLabel();
      lCzas = new mLabel();
      timer = new System.Windows.Forms.Timer(components);
      bAnuluj = new blButton();
      SuspendLayout();
      // 
      // pClose
      // 
      pClose.Location = new Point(338, 1);
      // 
      // pMax
      // 
      pMax.Location = new Point(310, 1);
      // 
      // pMin
      // 
      pMin.Location = new Point(282, 1);
      // 
      // lOpis
      // 
      lOpis.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      lOpis.ForeColor = Color.Yellow;
      lOpis.Location = new Point(14, 40);
      lOpis.Name = "lOpis";
      lOpis.Size = new Size(332, 60);
      lOpis.TabIndex = 1;
      lOpis.Text = "Trwa ponowne uruchamianie drukarki.\nNie wyłączaj drukarki.\nCzekaj...";
      lOpis.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // lCzas
      // 
      lCzas.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      lCzas.ForeColor = Color.Yellow;
      lCzas.Location = new Point(14, 104);
      lCzas.Name = "lCzas";
      lCzas.Size = new Size(332, 20);
      lCzas.TabIndex = 2;
      lCzas.Text = "00:00";
      lCzas.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // timer
      // 
      timer.Interval = 1000;
      timer.Tick += new EventHandler(timer_Tick);
      // 
      // bAnuluj
      // 
      bAnuluj.AutoSize = true;
      bAnuluj.BackColor = Color.FromArgb(36, 50, 51);
      bAnuluj.DialogResult = DialogResult.Cancel;
      bAnuluj.FlatStyle = FlatStyle.Flat;
      bAnuluj.ForeColor = Color.Yellow;
      bAnuluj.Location = new Point(142, 140);
      bAnuluj.Name = "bAnuluj";
      bAnuluj.Size = new Size(75, 25);
      bAnuluj.TabIndex = 0;
      bAnuluj.Text = "&Anuluj";
      bAnuluj.UseVisualStyleBackColor = false;
      bAnuluj.Click += new EventHandler(bAnuluj_Click);
      // 
      // czekajNaPonowneUruchomienie
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      CancelButton = bAnuluj;
      ClientSize = new Size(360, 180);
      Controls.Add(lOpis);
      Controls.Add(lCzas);
      Controls.Add(bAnuluj);
      Name = "czekajNaPonowneUruchomienie";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      Shown += new EventHandler(czekajNaPonowneUruchomienie_Shown);
      FormClosing += new FormClosingEventHandler(czekajNaPonowneUruchomienie_FormClosing);
      Controls.SetChildIndex(pClose, 0);
      Controls.SetChildIndex(pMax, 0);
      Controls.SetChildIndex(pMin, 0);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
