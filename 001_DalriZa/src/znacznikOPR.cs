/*
 * Tag with no printout logic of its own; ustawOpis only sets its description from OPRdescription.
 */
using DalriZa;
using System.Xml;

namespace DalriZa
{
    class znacznikOPR : znacznik
    {
        public znacznikOPR() : base ()
        {

        }

        public znacznikOPR(XmlNode node) : base(node)
        {

        }

        public override void ustawOpis()
        {
            opis = Texts.getText("OPRdescription");
        }
    }
}
