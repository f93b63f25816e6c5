namespace ZALVATIA
{
    /// <summary>
    /// Customer display data sent with a receipt on a virtual register: the display number
    /// (0 = none) and a text to show on it (empty = none).
    /// </summary>
    public class DisplayAdditionalData
    {
        public int displayNumber;
        public string displayText;
    }
}
