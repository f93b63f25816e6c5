namespace ZALVATIA
{
    /// <summary>
    /// The inspection protocol fields kept between runs (saved as JSON by inspectionProtocol).
    /// </summary>
    public class DaneDoPrzegladu
    {
        public string uwagi;
        public string nazwiskoIImie;
        public string firmaSerwisujaca;
        public string miejscowosc;
        public string numerLegitymacji;
    }
}
