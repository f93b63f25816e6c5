/*
 * Keeps a client's e-receipt details (phone, email, client code, network client code and an other
 * field, each with a print flag) plus two switches as one '|'-separated string under a single key,
 * through rejestr. getRegisterData reads and parses that string, and writeRegisterData builds it
 * back in the same tagged format. Each segment starts with a tag letter: A, B, C, E and F carry
 * printLine values, and G and H carry the two booleans.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Imaging;
using System.Net.Sockets;
using Ionic.Zip;
using Newtonsoft.Json;
using System.Management;

namespace ZALVATIA
{
    /// <summary>
    /// Pairs a text with a print flag. getRData encodes it as the text, ':' and "1" or "0", so
    /// "555" with print false becomes "555:0".
    /// </summary>
    public class printLine
    {
        public string txt = "";
        public Boolean print = true;
        public printLine()
        {

        }
        public printLine(string t,Boolean b)
        {
            this.txt=t;
            this.print = b;
        }

        public string getRData()
        {
            return this.txt + ":" + this.getPrint();
        }
        public string getPrint()
        {
            if (!this.print)
            {
                return "0";
            }
            return "1";
        }
    }

    public class EReceiptClientData
    {
        /// <summary>
        /// The single key under which the whole tagged string is read and written.
        /// </summary>
        const string klucz = "eParagonKlient";
        public printLine phone;
        public printLine email;
        public printLine clientCode;
        public printLine networkClientCode;
        public printLine other;
        public bool generateEReceipt;
        public bool printQRCode;

        private EReceiptClientData(printLine phone, printLine email, printLine clientCode, printLine networkClientCode, printLine other, bool generateEReceipt, bool printQRCode)
        {
            this.phone = phone;
            this.email = email;
            this.clientCode = clientCode;
            this.networkClientCode = networkClientCode;
            this.other = other;
            this.generateEReceipt = generateEReceipt;
            this.printQRCode = printQRCode;
        }

        /// <summary>
        /// Starts from empty printLines and false flags, so a tag absent from the stored string
        /// keeps its default, and an empty stored value yields all defaults.
        /// </summary>
        public static EReceiptClientData getRegisterData()
        {
            printLine p1, p2, p3, p4, p5;
            bool b1,b2;
            p1 = new printLine();
            p2 = new printLine();
            p3 = new printLine();
            p4 = new printLine();
            p5 = new printLine();
            b1 = false;
            b2 = false;

            string rejestr_dane = rejestr.odczytRejestru(klucz);
            if (!string.IsNullOrEmpty(rejestr_dane))
            {
                printLine getLineData(string reg)
                {
                    // Drops the tag letter and splits at the last ':', so the text may itself
                    // contain ':'. Returns null if no ':' remains.
                    string body = reg.Substring(1);
                    int sep = body.LastIndexOf(':');
                    if (sep < 0) return null;
                    // For example, "A12:34:1" gives body "12:34:1", text "12:34" and print true.
                    return new printLine(body.Substring(0, sep), body.Substring(sep + 1)=="1");
                }
                // The switch ignores unknown tags, and a repeated tag overwrites the earlier
                // value.
                string[] data = rejestr_dane.Split('|');
                foreach(string d in data)
                {
                    switch (d[0])
                    {
                        case 'A': p1 = getLineData(d); break;
                        case 'B': p2 = getLineData(d); break;
                        case 'C': p3 = getLineData(d); break;
                        case 'E': p4 = getLineData(d); break;
                        case 'F': p5 = getLineData(d); break;
                        // Only an exact "1" after the tag gives true. Any other text gives false.
                        case 'G': b1 = d.Substring(1) == "1"; break;
                        case 'H': b2 = d.Substring(1) == "1"; break;
                    }
                }
            }
            return new EReceiptClientData(p1,p2,p3,p4,p5,b1,b2);
        }

        public void writeRegisterData()
        {
            // Tags and order match the cases in getRegisterData, so a written string reads back
            // into the same fields.
            string s = "A" + phone.getRData() + "|B" + email.getRData() + "|C" + clientCode.getRData() + "|E" + networkClientCode.getRData() + "|F" + other.getRData() + "|G" + ( generateEReceipt ? "1" : "0") + "|H" + ( printQRCode ? "1" : "0");
            rejestr.zapisRejestru(klucz, s);
        }


    }
}
