/*
 * Holds one printout line: its text plus bold and centring flags. The bool constructor ignores its
 * argument and sets the text to a dashed separator.
 */
namespace DalriZa
{
    public class liniaWydruku
    {
        public string text = "";
        public bool centruj = false;
        public bool bold = false;

        public liniaWydruku()
        {
        }

        public liniaWydruku(bool separator)
        {
            this.text = "------------------------------------------";
        }

        public liniaWydruku(string text, bool bold, bool centruj)
        {
            this.text = text;
            this.centruj = centruj;
            this.bold = bold;
        }
    }
}
