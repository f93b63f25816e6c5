using System;
using System.Drawing;
using System.Windows.Forms;


namespace ZALVATIA
{
  /// <summary>
  /// Niewidoczne okno odbierające komunikat okienkowy, który biblioteka komunikacyjna wysyła po
  /// każdej przesłanej linii pliku (komunikat zarejestrowany przez RegisterWindowMessage i wpisany
  /// do konfiguracji serwisowej). Zlicza je w licznik, z którego wywołujący liczy postęp zapisu
  /// względem comm.liczbaLiniiDoZapisu. Wywołujący tworzy je, zeruje licznik i robi Show()/Hide(),
  /// aby okno miało uchwyt przed rozpoczęciem przesyłania.
  /// </summary>
  public class commPicker : Form
  {
    /// <summary>
    /// Liczba odebranych komunikatów postępu od ostatniego wyzerowania.
    /// </summary>
    public static int licznik = 0;

    private uint komunikat;

    public commPicker(UInt32 komunikat)
    {
      this.komunikat = komunikat;
      FormBorderStyle = FormBorderStyle.None;
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.Manual;
      Location = new Point(-2000, -2000);
      Size = new Size(1, 1);
      Opacity = 0;
    }


    protected override void WndProc(ref Message m)
    {
      if (komunikat != 0 && (uint)m.Msg == komunikat)
        licznik++;
      base.WndProc(ref m);
    }
  }
}
