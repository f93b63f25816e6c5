/*
 * Tag with no printout of its own; ustawOpis sets its description from STAdescription.
 */
using System.Xml;

namespace DalriZa {
    class znacznikSTA : znacznik {
        public znacznikSTA () : base () {

        }

        public znacznikSTA (XmlNode node) : base (node) {

        }

        public override void ustawOpis () {
            opis = Texts.getText ("STAdescription");
        }
    }
}
