namespace ZALVATIA
{
    /// <summary>
    /// One payment line closing a sale (comm.zakonczDokumentSprzedazy): a payment form with its
    /// amount, either paid in or, with reszta set, given back as change. For a foreign currency
    /// przelicznik is the exchange rate and nazwaWalutyObcej the currency's name; typPlatnosci is
    /// the card type (0 = none) of a local payment on an online printer.
    /// </summary>
    public class liniaPlatnosci
    {
        public string nazwa = "";
        public string kwota = "";
        public bool reszta = false;
        public int typPlatnosci = 0;
        public bool walutaObca = false;
        public string przelicznik = "";
        public string nazwaWalutyObcej = "";

        public liniaPlatnosci(string nazwa, string kwota, bool reszta)
        {
            this.nazwa = nazwa;
            this.kwota = kwota;
            this.reszta = reszta;
        }

        /// <summary>
        /// "0" for a payment, "1" for change.
        /// </summary>
        public string getPlatnoscLubReszta()
        {
            return reszta ? "1" : "0";
        }
    }
}
