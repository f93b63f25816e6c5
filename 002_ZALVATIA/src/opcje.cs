/*
 * Serializable record of window location, size and state, the active desktop number, and a list of
 * desktop items. Each item holds a position, size, tag, text, two colors, a file path, a desktop
 * number and a parameter list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    [Serializable]
    class opcje
    {
        [Serializable]
        public struct pb
        {
            public Point p;
            public Size s;
            public int tag;
            public string text;
            public System.Drawing.Color kolor;
            public System.Drawing.Color kolorTekstu;
            public string sciezkaPliku;
            public int numerPulpitu;
            public List<object> listaParametrow;
        }

        public Point loc;
        public Size size;
        public FormWindowState state;
        public List<pb> desktop;
        public int activeDesktop;


    }
}
