/*
 * Drives a fiscal printer by writing text commands with three-letter codes into a fresh temporary
 * request file, then passing that file and a temporary response file to funkcja, whose result
 * lands in the shared errorCode field that most methods turn into a bool. paragon and faktura
 * write the header, item, package and discount commands of a sale, and zakonczDokumentSprzedazy
 * adds the payment lines, the closing LCL command and an optional drawer opening. The copy methods
 * reprint earlier documents under a longer timeout. Inside a command argument, fields are split by
 * the ASCII record separator 0x1E and subfields by the unit separator 0x1F, and amounts are sent
 * with a comma as the decimal mark. The static flags wszystkieLinie, wydrukowano1Linie,
 * koniecParagonu and opEnd are shared with code elsewhere that watches or clears them while a
 * document prints, and each method that creates temporary files deletes them in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;

namespace ZALVATIA
{
    public static partial class comm
    {
        /////////////////////////////////////////////////////////////////////////////////////
        //paragon
        /////////////////////////////////////////////////////////////////////////////////////
        public static bool paragon(List<receiptLineObject> listaLinii, List<packageLineObject> listaOpakowan, List<extraLine> listaDodatkow,
            discountSurchargeObject rabaty, string nip, string nipInfo, bool apteczna, bool pozycjaPoPozycji, int stawkaVATDoRabatu, bool wydrukTylkoDoPChr = false, DisplayAdditionalData displayAdditionalData = null, EReceiptClientData clientdata = null)
        {
            // Builds a receipt in one request file and returns true when the last send leaves
            // errorCode at 0. The file gets the e-receipt client data, the receipt options,
            // optional display text, the buyer tax id, the template lines, one LIT command per
            // item, package returns and a whole-receipt discount. The three flags are reset first
            // because stepwise printing waits on them and other code reads them while the receipt
            // is in progress.
            wszystkieLinie = false;
            koniecParagonu = false;
            wydrukowano1Linie = false;
            string plikRozkazu = "";
            string plikOdpowiedzi = "";
            try
            {
                // Both paths are created before any command is written, and the finally block
                // deletes them even if building a line throws.
                plikRozkazu = fileFunctions.plikTymczasowy();
                plikOdpowiedzi = fileFunctions.plikTymczasowy();                

                List<string> listaOpcjiParagonu = new List<string>();

                // With an e-receipt printer and client data, the client's choice replaces the
                // passed-in flag in both directions, so a caller's true becomes false when
                // generateEReceipt is false.
                if (toJestDrukarkaZEparagonem() && clientdata != null)
                {
                    wydrukTylkoDoPChr = clientdata.generateEReceipt; //gdy doszła informacji, że klient chce e paragon to wydruki papierowy nie jest potrzebny
                }

                if (wydrukTylkoDoPChr)
                {
                    //żeby nie drukować papierowego
                    listaOpcjiParagonu.Add("Z1");
                }

                //opcja drukowania QR Code
                if (displayAdditionalData != null && podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 && displayAdditionalData.displayNumber > 0)
                {
                    // A positive display number becomes an option such as Y2 for display 2; zero
                    // or negative numbers add nothing.
                    listaOpcjiParagonu.Add(string.Format("Y{0}", displayAdditionalData.displayNumber));
                }

                {
                    //e-receipt
                    if (toJestDrukarkaZEparagonem() && clientdata != null)
                    {
                        // The QR option is appended only when the client data asks for it. The
                        // contact fields are then written as one LCD command. Each argument is A
                        // plus a field number, then B with the stored text and C with getPrint(),
                        // separated by 0x1E, and all of it goes into the file before the LOR
                        // command.
                        if (clientdata.printQRCode)
                        {
                            listaOpcjiParagonu.Add("Y1");
                        }

                        //dane klienta e-receipt                   
                        zapiszRozkaz(plikRozkazu, "LCD", new string[] {
                            string.Format("AA1{0}B{1}{0}C{2}", '\x1E', clientdata.phone.txt, clientdata.phone.getPrint()),
                            string.Format("AA2{0}B{1}{0}C{2}", '\x1E', clientdata.email.txt, clientdata.email.getPrint()),
                            string.Format("AA3{0}B{1}{0}C{2}", '\x1E', clientdata.clientCode.txt, clientdata.clientCode.getPrint()),
                            string.Format("AA5{0}B{1}{0}C{2}", '\x1E', clientdata.networkClientCode.txt, clientdata.networkClientCode.getPrint()),
                            string.Format("AA6{0}B{1}{0}C{2}", '\x1E', clientdata.other.txt, clientdata.other.getPrint()) }, null);

                    }
                }

                //to przykazuje opcje samego paragonu
                if (listaOpcjiParagonu.Count > 0)
                {
                    // LOR is always written, with the collected options when there are any and
                    // with no arguments otherwise.
                    zapiszRozkazExt(plikRozkazu, "LOR", listaOpcjiParagonu.ToArray());
                }
                else
                {
                    zapiszRozkazExt(plikRozkazu, "LOR", null);
                }

                if (displayAdditionalData != null && podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 && !string.IsNullOrEmpty(displayAdditionalData.displayText))
                {
                    // Display text is prefixed with S and sent only for the
                    // typKasaWirtualnaAndroid3 printer type, and only when the text is not empty.
                    zapiszRozkazExt(plikRozkazu, "LDD", new string[] { "S" + displayAdditionalData.displayText });
                }
                //informacje o nip klienta i fakturze
                if (nip != "")
                {
                    string strNIPtmp;
                    // Example: nip "1234567890" with nipInfo "X" gives "OA1234567890" + 0x1E +
                    // "BX"; with an empty nipInfo only the OA part is sent.
                    strNIPtmp = string.Format("OA{0}", nip);
                    if (nipInfo != "") strNIPtmp = strNIPtmp + string.Format("{0}B{1}", '\x1E', nipInfo);
                    zapiszRozkazExt(plikRozkazu, "LNP", new string[] { strNIPtmp });

                }


                // Here the template lines from listaDodatkow are written before the items, whereas
                // faktura writes them after the discount.
                zapiszRozkazFormatki(typParagon, listaDodatkow, plikRozkazu);

                //dane linii paragonu...
                int i = 0;
                // In stepwise mode each pass sends its own request; otherwise all item commands
                // build up in the same file for one final send.
                foreach (receiptLineObject linia in listaLinii)
                {
                    //opisy linii...
                    string strOpisy = "H";
                    if (linia.liniaOpisu1.Trim() != "") strOpisy = strOpisy + string.Format("{0}{1}", 'A', linia.liniaOpisu1);
                    if (linia.liniaOpisu2.Trim() != "")
                    {
                        // The separator is added only when an earlier part exists, so the field
                        // never starts with 0x1F.
                        if (strOpisy != "H")
                            strOpisy = strOpisy + string.Format("{0}B{1}", '\x1F', linia.liniaOpisu2);
                        else
                            strOpisy = strOpisy + string.Format("B{0}", linia.liniaOpisu2);
                    }
                    if (linia.liniaOpisu3.Trim() != "")
                    {
                        if (strOpisy != "H")
                            strOpisy = strOpisy + string.Format("{0}C{1}", '\x1F', linia.liniaOpisu3);
                        else
                            strOpisy = strOpisy + string.Format("C{0}", linia.liniaOpisu3);
                    }
                    // When there is no description at all, the field is dropped entirely instead
                    // of sending a bare H.
                    if (strOpisy == "H")
                        strOpisy = "";
                    else
                        strOpisy = string.Format("{0}{1}", '\x1E', strOpisy);

                    //wartość linii...
                    string strWartosc = "";
                    // The value is quantity times price, formatted to two decimals in the current
                    // culture, with any dot then turned into a comma. Example: ilosc "3" and cena
                    // "0.333" give 0.999, sent as "1,00".
                    strWartosc = String.Format("{0:0.00}", constants.parseDouble(linia.ilosc) * constants.parseDouble(linia.cena)).Replace('.', ',');

                    // Quantity keeps its full precision, e.g. "1.5" becomes "1,5".
                    string strIlosc = constants.parseDouble(linia.ilosc).ToString().Replace('.', ',');

                    //rabat...
                    string strRabat = "";
                    bool jestPodatekOdRabatu = false;
                    // wylaczZRabatu overrides any discount set on the line and sends only a J
                    // field.
                    if (linia.wylaczZRabatu)
                        strRabat = string.Format("{0}J", '\x1E');
                    else if (linia.rabat.typ != constants.RABAT_TYP_BRAK)
                    {
                        // Discount field layout: IA, a tax flag digit, 0x1F, then B with an amount
                        // or C with a percentage, then an optional D description.
                        strRabat = string.Format("{0}IA", '\x1E');

                        // Types 1 and 2 set the flag to 1 and other types to 0; types 1 and 3 send
                        // kwota and every other type sends procent. Example: type 3 with kwota
                        // "5.00" gives 0x1E + "IA0" + 0x1F + "B5,00".
                        if (linia.rabat.typ == 1 || linia.rabat.typ == 2)
                            jestPodatekOdRabatu = true;
                        else
                            jestPodatekOdRabatu = false;

                        if (jestPodatekOdRabatu)
                            strRabat += "1";
                        else
                            strRabat += "0";

                        strRabat += "\x1F";
                        if (linia.rabat.typ == 1 || linia.rabat.typ == 3)
                            strRabat = strRabat + string.Format("B{0}", linia.rabat.kwota.Replace('.', ','));
                        else
                            strRabat = strRabat + string.Format("C{0}", linia.rabat.procent.Replace('.', ','));
                        if (linia.rabat.opis != "") strRabat = strRabat + string.Format("{0}D{1}", '\x1F', linia.rabat.opis);
                    }

                    //dane pozycji aptecznej
                    string strPozycjaApteczna = "";
                    // Pharmacy data is attached only when the apteczna argument is true and the
                    // line is marked; without refundacja only the bare K field is sent.
                    if (apteczna && linia.pozycjaApteczna)
                    {
                        strPozycjaApteczna = string.Format("{0}K", '\x1E'); //pozycja apteczna
                        if (linia.danePozycjiAptecznej.refundacja)
                        {
                            // The four refund values are inserted in their default string form,
                            // without the dot-to-comma conversion used for prices.
                            strPozycjaApteczna += string.Format("A{0}{1}B{2}{1}C{3}{1}D{4}",
                            linia.danePozycjiAptecznej.znizkaWartosciPozycji,
                            '\x1F',
                            linia.danePozycjiAptecznej.typRecepty,
                            linia.danePozycjiAptecznej.numerRecepty,
                            linia.danePozycjiAptecznej.wartoscPoRefundacji);
                            // korzystaZBuforaWycen adds an empty E subfield after the four values.
                            if (linia.danePozycjiAptecznej.korzystaZBuforaWycen)
                                strPozycjaApteczna += string.Format("{0}E", '\x1F');
                        }
                    }

                    string strNazwaArtykulu = linia.nazwa;
                    // Names are cut to 64 characters when tojestDrukarkaOnline() is true; for
                    // other printers maxNazwa decides the name.
                    if (tojestDrukarkaOnline())
                    {
                        if (strNazwaArtykulu.Length > 64)
                            strNazwaArtykulu = strNazwaArtykulu.Substring(0, 64);
                    }
                    else
                    
                        strNazwaArtykulu = maxNazwa(strNazwaArtykulu);

                    // The item argument joins the name, rate, quantity, price, value and unit
                    // fields, then appends the optional description, discount and pharmacy fields,
                    // each of which already starts with 0x1E when present.
                    zapiszRozkazExt(plikRozkazu, "LIT",
                        new string[]{string.Format("GA{0}{1}B{2}{1}C{3}{1}D{4}{1}E{5}{1}G{6}{7}{8}{9}",
                            strNazwaArtykulu, '\x1E', linia.stawka, strIlosc, linia.cena.Replace('.', ','), strWartosc, linia.jednostka, strOpisy, strRabat, strPozycjaApteczna)});

                    // Only when tojestDrukarkaOnline() is true, an advance settlement adds an LDS
                    // command right after its item. It carries wartoscZaliczki to two decimals,
                    // the shortened item name and the line's rate.
                    if (linia.rozliczZaliczke && tojestDrukarkaOnline())
                    {
                        zapiszRozkazExt(plikRozkazu, "LDS", new string[] { string.Format("IAA1{0}B{1}{0}D{2}{3}C{4}{3}D",'\x1F', string.Format("{0:0.00}", linia.wartoscZaliczki).Replace('.', ','), strNazwaArtykulu, '\x1E', linia.stawka) });
                    }
                    // i counts the lines written so far, so stepwise mode can recognise the last
                    // one.
                    i = i + 1;

                    // In stepwise mode the commands gathered so far are sent at once, so the first
                    // send also carries the header commands written above.
                    if (pozycjaPoPozycji)
                    {
                        // For every line but the last, wydrukowano1Linie stays true and the loop
                        // below blocks until other code clears it. For the last line it is false,
                        // so that wait is skipped and wszystkieLinie is set for the wait after the
                        // loop instead.
                        wydrukowano1Linie = true;
                        if (i == listaLinii.Count)
                        {
                            wydrukowano1Linie = false;
                            wszystkieLinie = true;
                        }

                        // A failed send returns false at once; the finally block still deletes the
                        // files and sets koniecParagonu.
                        errorCode = funkcja(plikRozkazu, plikOdpowiedzi);
                        if (errorCode != 0)
                            return false;

                        // Polls every 200 ms, and the loop ends only when another thread sets the
                        // flag to false.
                        while (wydrukowano1Linie) { Thread.Sleep(200); }
                        wydrukowano1Linie = false;

                        // Deleting the request file leaves only the commands written afterwards
                        // for the next send.
                        fileFunctions.skasujPlik(plikRozkazu);
                    }
                }

                if (pozycjaPoPozycji)
                {
                    // Polls every 100 ms until another thread clears wszystkieLinie after the last
                    // line.
                    while (wszystkieLinie) { Thread.Sleep(100); }                                                               
                    fileFunctions.skasujPlik(plikRozkazu);
                }
                
                //opakowania...
                foreach (packageLineObject opakowanie in listaOpakowan)
                {
                    // The package identifier is the name when tojestDrukarkaOnline() is true and a
                    // name is set, and the package number otherwise.
                    string strNumerOpakowania = "";
                    if (tojestDrukarkaOnline() && !string.IsNullOrEmpty(opakowanie.nazwa))
                    {
                        strNumerOpakowania = opakowanie.nazwa;
                    }
                    else
                    {
                        strNumerOpakowania = opakowanie.numer.ToString();
                    }
                    string strIlosc = constants.parseDouble(opakowanie.ilosc).ToString().Replace('.', ',');
                    // Each package becomes one LRP command with the quantity, the price with a
                    // comma, the identifier and the zwrot value.
                    zapiszRozkazExt(plikRozkazu, "LRP", new string[] { string.Format("HA{0}{1}B{2}{1}C{3}{1}D{4}",
                        strIlosc, '\x1E', opakowanie.cena.Replace('.', ','), strNumerOpakowania, opakowanie.zwrot) });
                }

                
                //rabaty...
                if (rabaty.typ != constants.RABAT_TYP_BRAK && listaLinii.Count > 0)
                {
                    // The receipt discount is written only when a type is set and there is at
                    // least one item. It follows the same type rules as the item discount but has
                    // no leading 0x1E, because it is an argument of its own.
                    bool jestPodatekOdRabatu = false;
                    string strRabat2 = "IAA";
                    if (rabaty.typ == 1 || rabaty.typ == 2)
                        jestPodatekOdRabatu = true;
                    else
                        jestPodatekOdRabatu = false;
                    if (jestPodatekOdRabatu)
                        strRabat2 += "1";
                    else
                        strRabat2 += "0";
                    strRabat2 += "\x1F";
                    if (rabaty.typ == 1 || rabaty.typ == 3)
                        strRabat2 = strRabat2 + string.Format("B{0}", rabaty.kwota.Replace('.', ','));
                    else
                        strRabat2 = strRabat2 + string.Format("C{0}", rabaty.procent.Replace('.', ','));
                    if (rabaty.opis != "") strRabat2 = strRabat2 + string.Format("{0}D{1}", '\x1F', rabaty.opis);

                    // A positive stawkaVATDoRabatu picks a letter counting from A, so 1 gives A
                    // and 3 gives C; zero or negative values send no rate field.
                    string strStawkaDlaRabatu = "";
                    if (stawkaVATDoRabatu > 0)
                        strStawkaDlaRabatu = string.Format("{0}C{1}", '\x1E', (char)(65 + stawkaVATDoRabatu - 1));

                    zapiszRozkazExt(plikRozkazu, "LDS", new string[] { strRabat2 + strStawkaDlaRabatu });
                }


                // In stepwise mode with no packages or discount, the file may be gone after the
                // last deletion; then nothing is sent here and the result comes from the last
                // per-line send.
                if (File.Exists(plikRozkazu))
                    errorCode = funkcja(plikRozkazu, plikOdpowiedzi);

                // errorCode is a shared field, so the result is that of whichever send ran last in
                // this call.
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(plikRozkazu);
                fileFunctions.skasujPlik(plikOdpowiedzi);
                // koniecParagonu becomes true on every exit, whether success, failure or
                // exception, after the files are removed.
                koniecParagonu = true;
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////
        //zakończenie dokumentu
        /////////////////////////////////////////////////////////////////////////////////////
        public static bool zakonczDokumentSprzedazy(string sumaWartosci, List<liniaPlatnosci> listaPlatnosci, bool otworzSzuflade)
        {
            // Closes a sale in one request: numbered payment lines plus LCL with the total, or
            // only LCL with RB when listaPlatnosci is null, followed by LDO when the drawer should
            // open.
            string plikRozkazu = "";
            string plikOdpowiedzi = "";
            try
            {
                plikRozkazu = fileFunctions.plikTymczasowy();
                plikOdpowiedzi = fileFunctions.plikTymczasowy();

                //dane linii płatności...
                if (listaPlatnosci == null)
                {
                    // With no payment list, the sumaWartosci argument is not used at all.
                    zapiszRozkaz(plikRozkazu, "LCL", new string[] { "RB" }, null);
                }
                else
                {
                    // Payment numbers start at 1 and run in list order across both
                    // foreign-currency and local lines.
                    int i = 0;
                    foreach (liniaPlatnosci linia in listaPlatnosci)
                    {
                        string strKartaPlatnicza = "";
                        // The X card type field is added only when tojestDrukarkaOnline() is true,
                        // the line is not in foreign currency and typPlatnosci is non-zero.
                        if (tojestDrukarkaOnline() && !linia.walutaObca && linia.typPlatnosci != 0)
                            strKartaPlatnicza = String.Format("{0}X{1}", '\x1E', linia.typPlatnosci);

                        // Foreign-currency lines use LFP with name, amount, getPlatnoscLubReszta()
                        // and przelicznik, and these values are passed as stored, without comma
                        // conversion.
                        if (linia.walutaObca)
                        {
                            if (comm.zetaLubD10())
                            {
                                zapiszRozkazExt(plikRozkazu, "LFP", new string[] {
                                    string.Format("LA{0}{1}B{2}{1}C{3}{1}D{4}{1}E{5}",
                                    ++i,
                                    '\x1E',
                                    linia.nazwa,
                                    linia.kwota,
                                    linia.getPlatnoscLubReszta(),
                                    linia.przelicznik)});
                            }
                            else
                            {
                                zapiszRozkazExt(plikRozkazu, "LFP", new string[] {
                                    string.Format("LA{0}{1}B{2}{1}C{3}{1}D{4}{1}E{5}{1}I{6}",
                                    ++i,
                                    '\x1E',
                                    linia.nazwa,
                                    linia.kwota,
                                    linia.getPlatnoscLubReszta(),
                                    linia.przelicznik,
                                    linia.nazwaWalutyObcej)});
                            }
                        }
                        else
                        {
                            // Local payments use LBP with the same number, name, amount and
                            // getPlatnoscLubReszta() fields, followed by the optional card type.
                            zapiszRozkazExt(plikRozkazu, "LBP", new string[] {
                                    string.Format("KA{0}{1}B{2}{1}C{3}{1}D{4}{5}",
                                    ++i,
                                    '\x1E',
                                    linia.nazwa,
                                    linia.kwota,
                                    linia.getPlatnoscLubReszta(),
                                    strKartaPlatnicza)});
                        }
                    }

                    // Example: sumaWartosci "25,00" gives the argument "RA25,00"; the total is
                    // sent exactly as given.
                    zapiszRozkazExt(plikRozkazu, "LCL", new string[] { "RA" + sumaWartosci });
                }

                // LDO is appended to the same request file, so opening the drawer travels with the
                // closing send.
                if (otworzSzuflade)
                    zapiszRozkazExt(plikRozkazu, "LDO", null);

                errorCode = funkcja(plikRozkazu, plikOdpowiedzi);

                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(plikRozkazu);
                fileFunctions.skasujPlik(plikOdpowiedzi);
            }

        }

        /////////////////////////////////////////////////////////////////////////////////////
        //suma wartości dokumentu
        /////////////////////////////////////////////////////////////////////////////////////

        public static string sumaWartosci(bool apteczna)
        {
            // Reads the amount counters with licznikiKwotowe(3) and returns the value of the field
            // starting with F in pharmacy mode, or E otherwise, without its letter. Example:
            // "E12,50" + 0x1E + "F3,00" returns "12,50" when apteczna is false. If no field
            // matches, the whole unsplit string is returned.
            string dane = "";
            licznikiKwotowe(3, ref dane);
            string[] liczniki = dane.Split('\x1E');
            foreach (String licznik in liczniki)
            {
                if (apteczna && licznik.StartsWith("F"))
                {
                    dane = licznik.Substring(1);
                    break;
                }
                else if (!apteczna && licznik.StartsWith("E"))
                {
                    dane =licznik.Substring(1);
                    break;
                }
            }

            return dane;
        }
        /////////////////////////////////////////////////////////////////////////////////////
        //wydruk faktury
        /////////////////////////////////////////////////////////////////////////////////////
        public static bool faktura(string[] daneSprzedawcy, string[] daneOdbiorcy, string numerFaktury,
            string typFaktury, string iloscKopii, string drukujPodpis, List<receiptLineObject> listaLinii, List<packageLineObject> listaOpakowan,
            List<extraLine> listaDodatkow, discountSurchargeObject rabaty, string terminPlatnosci, string rodzajPlatnosci, bool pozycjaPoPozycji, int stawkaVATDoRabatu, string addLine)
        {
            // Prints an invoice over two or more sends. LOI, with invoice number, type, copies,
            // signature flag and an optional extra line, goes out alone first. Seller and buyer
            // data, items, packages, discount and template lines follow, built as in paragon. The
            // flags are reset as in paragon, and koniecParagonu is set in the finally block.
            wszystkieLinie = false;
            koniecParagonu = false;
            wydrukowano1Linie = false;
            
            bool apteczna;
            // Pharmacy mode is read from the printer status here instead of being passed in; if
            // the status cannot be read, the method returns false before any file is created.
            if (!drukarkaApteczna(out apteczna))
                return false;

            int i = 0;

            string plikRozkazu = "";
            string plikOdpowiedzi = "";
            try
            {
                plikRozkazu = fileFunctions.plikTymczasowy();
                plikOdpowiedzi = fileFunctions.plikTymczasowy();
                string _additionalLine = "";
                // The extra line becomes an E field only when tojestDrukarkaOnline() is true and
                // addLine is not empty.
                if (tojestDrukarkaOnline() && !string.IsNullOrEmpty(addLine))
                {
                    _additionalLine = string.Format("{0}E{1}", '\x1E', addLine);
                }
                zapiszRozkaz(plikRozkazu, "LOI", new string[] { string.Format("DA{0}{1}B{2}{1}C{3}{1}D{4}{5}",
                    numerFaktury, 
                    '\x1E',
                    typFaktury,
                    iloscKopii,
                    drukujPodpis,_additionalLine) }, null);
                
                // A failure here stops the invoice before any party or item data is written.
                errorCode = funkcja(plikRozkazu, plikOdpowiedzi);
                if (errorCode != 0)
                    return false;
                
                //dane sprzedawcy...
                string strDaneSprzedawcy = "";
                // Each non-empty entry gets a letter from its index, A for 0, B for 1 and so on,
                // followed by 0x1F, and empty entries are skipped but still use up their letter.
                // Example: {"X", "", "Z"} gives "AX" + 0x1F + "CZ" once the trailing separator is
                // cut.
                for (int j = 0; j < daneSprzedawcy.Length; j++)
                {
                    if (daneSprzedawcy[j] != "")
                        strDaneSprzedawcy = strDaneSprzedawcy + string.Format("{0}{1}{2}", (char)(j + 65), daneSprzedawcy[j], '\x1f');
                }
                // Removes the single trailing 0x1F; the check keeps Substring off an empty string.
                if (strDaneSprzedawcy != "")
                    strDaneSprzedawcy = strDaneSprzedawcy.Substring(0, strDaneSprzedawcy.Length - 1);

                //dane odbiorcy...
                string strDaneOdbiorcy = "";
                // Buyer data follows the same lettering rule as the seller data.
                for (int j = 0; j < daneOdbiorcy.Length; j++)
                {
                    if (daneOdbiorcy[j] != "")
                        strDaneOdbiorcy = strDaneOdbiorcy + string.Format("{0}{1}{2}", (char)(j + 65), daneOdbiorcy[j], '\x1f');
                }
                if (strDaneOdbiorcy != "")
                    strDaneOdbiorcy = strDaneOdbiorcy.Substring(0, strDaneOdbiorcy.Length - 1);

                //opisy faktury...
                zapiszRozkaz(plikRozkazu, "LTD", new string[] { string.Format("PA{0}{1}B{2}{1}C{3}{1}D{4}",
                    strDaneSprzedawcy, '\x1E', strDaneOdbiorcy, terminPlatnosci, rodzajPlatnosci) }, null);

                //dane linii...
                foreach (receiptLineObject linia in listaLinii)
                {
                    // Items are encoded field for field as in paragon: description, value,
                    // quantity, discount and pharmacy fields are built by the same rules.
                    string strOpisy = "H";
                    if (linia.liniaOpisu1.Trim() != "") strOpisy = strOpisy + string.Format("{0}{1}", 'A', linia.liniaOpisu1);
                    if (linia.liniaOpisu2.Trim() != "")
                    {
                        if (strOpisy != "H")
                            strOpisy = strOpisy + string.Format("{0}B{1}", '\x1F', linia.liniaOpisu2);
                        else
                            strOpisy = strOpisy + string.Format("B{0}", linia.liniaOpisu2);
                    }
                    if (linia.liniaOpisu3.Trim() != "")
                    {
                        if (strOpisy != "H")
                            strOpisy = strOpisy + string.Format("{0}C{1}", '\x1F', linia.liniaOpisu3);
                        else
                            strOpisy = strOpisy + string.Format("C{0}", linia.liniaOpisu3);
                    }
                    if (strOpisy == "H")
                        strOpisy = "";
                    else
                        strOpisy = string.Format("{0}{1}", '\x1E', strOpisy);

                    string strWartosc = "";
                    strWartosc = String.Format("{0:0.00}", constants.parseDouble(linia.ilosc) * constants.parseDouble(linia.cena)).Replace('.', ',');

                    string strIlosc = constants.parseDouble(linia.ilosc).ToString().Replace('.', ',');

                    string strRabat = ""; bool jestPodatekOdRabatu = false;
                    if (linia.wylaczZRabatu)
                        strRabat = string.Format("{0}J", '\x1E');
                    else if (linia.rabat.typ != constants.RABAT_TYP_BRAK)
                    {
                        strRabat = string.Format("{0}IA", '\x1E');

                        if (linia.rabat.typ == 1 || linia.rabat.typ == 2)
                            jestPodatekOdRabatu = true;
                        else
                            jestPodatekOdRabatu = false;

                        if (jestPodatekOdRabatu)
                            strRabat += "1";
                        else
                            strRabat += "0";

                        strRabat += "\x1F";
                        if (linia.rabat.typ == 1 || linia.rabat.typ == 3)
                            strRabat = strRabat + string.Format("B{0}", linia.rabat.kwota.Replace('.', ','));
                        else
                            strRabat = strRabat + string.Format("C{0}", linia.rabat.procent.Replace('.', ','));
                        if (linia.rabat.opis != "") strRabat = strRabat + string.Format("{0}D{1}", '\x1F', linia.rabat.opis);
                    }

                    //dane pozycji aptecznej
                    string strPozycjaApteczna = "";
                    // Here apteczna comes from the status read at the start, not from the caller.
                    if (apteczna && linia.pozycjaApteczna)
                    {
                        strPozycjaApteczna = string.Format("{0}K", '\x1E'); //pozycja apteczna
                        if (linia.danePozycjiAptecznej.refundacja)
                        {
                            strPozycjaApteczna += string.Format("A{0}{1}B{2}{1}C{3}{1}D{4}",
                            linia.danePozycjiAptecznej.znizkaWartosciPozycji,
                            '\x1F',
                            linia.danePozycjiAptecznej.typRecepty,
                            linia.danePozycjiAptecznej.numerRecepty,
                            linia.danePozycjiAptecznej.wartoscPoRefundacji);
                            if (linia.danePozycjiAptecznej.korzystaZBuforaWycen)
                                strPozycjaApteczna += string.Format("{0}E", '\x1F');
                        }
                    }

                    string strNazwaArtykulu = linia.nazwa;
                    if (tojestDrukarkaOnline())
                    {
                        if (strNazwaArtykulu.Length > 64)
                            strNazwaArtykulu = strNazwaArtykulu.Substring(0, 64);
                    }
                    else
                        strNazwaArtykulu = maxNazwa(strNazwaArtykulu);

                    string val = string.Format("GA{0}{1}B{2}{1}C{3}{1}D{4}{1}E{5}{1}G{6}{7}{8}{9}",
                        strNazwaArtykulu, '\x1E', linia.stawka, strIlosc, linia.cena.Replace('.', ','), strWartosc, linia.jednostka, strOpisy, strRabat, strPozycjaApteczna);                    
                    zapiszRozkazExt(plikRozkazu, "LIT", new string[] { val });

                    // The advance settlement LDS follows its item, as in paragon.
                    if (linia.rozliczZaliczke && tojestDrukarkaOnline())
                    {
                        zapiszRozkazExt(plikRozkazu, "LDS", new string[] { string.Format("IAA1{0}B{1}{0}D{2}{3}C{4}{3}D", '\x1F', string.Format("{0:0.00}", linia.wartoscZaliczki).Replace('.', ','), strNazwaArtykulu, '\x1E', linia.stawka) });                        
                    }



                    i = i + 1;

                    // Stepwise sends and waits work as in paragon and use the same shared flags.
                    if (pozycjaPoPozycji)
                    {
                        wydrukowano1Linie = true;
                        if (i == listaLinii.Count)
                        {
                            wydrukowano1Linie = false;
                            wszystkieLinie = true;
                        }

                        errorCode = funkcja(plikRozkazu, plikOdpowiedzi);
                        if (errorCode != 0)
                            return false;

                        while (wydrukowano1Linie) { Thread.Sleep(200); }
                        wydrukowano1Linie = false;

                        fileFunctions.skasujPlik(plikRozkazu);
                    }
                }
                if (pozycjaPoPozycji)
                {
                    while (wszystkieLinie) { Thread.Sleep(100); }                    
                    fileFunctions.skasujPlik(plikRozkazu);

                }
                //opakowania...
                if (!tojestDrukarkaOnline())//póki co opakowań nie drukujemy
                {
                    // Packages are written only when tojestDrukarkaOnline() is false, and then
                    // always by number, never by name.
                    foreach (packageLineObject opakowanie in listaOpakowan)
                    {
                        string strIlosc = constants.parseDouble(opakowanie.ilosc).ToString().Replace('.', ',');
                        zapiszRozkazExt(plikRozkazu, "LRP", new string[] { string.Format("HA{0}{1}B{2}{1}C{3}{1}D{4}",
                        strIlosc, '\x1E', opakowanie.cena.Replace('.', ','), opakowanie.numer, opakowanie.zwrot) });
                    }
                }
                //rabaty...
                if (rabaty.typ != constants.RABAT_TYP_BRAK && listaLinii.Count > 0)
                {
                    // The invoice discount is built by the same type rules as the receipt
                    // discount.
                    bool jestPodatekOdRabatu = false;
                    string strRabat2 = "IAA";
                    if (rabaty.typ == 1 || rabaty.typ == 2)
                        jestPodatekOdRabatu = true;
                    else
                        jestPodatekOdRabatu = false;
                    if (jestPodatekOdRabatu)
                        strRabat2 += "1";
                    else
                        strRabat2 += "0";
                    strRabat2 += "\x1F";
                    if (rabaty.typ == 1 || rabaty.typ == 3)
                        strRabat2 = strRabat2 + string.Format("B{0}", rabaty.kwota.Replace('.', ','));
                    else
                        strRabat2 = strRabat2 + string.Format("C{0}", rabaty.procent.Replace('.', ','));
                    if (rabaty.opis != "") strRabat2 = strRabat2 + string.Format("{0}D{1}", '\x1F', rabaty.opis);

                    string strStawkaDlaRabatu = "";
                    // Here any non-zero stawkaVATDoRabatu adds the rate letter, computed the same
                    // way, so 1 gives A.
                    if (stawkaVATDoRabatu != 0)
                        strStawkaDlaRabatu = string.Format("{0}C{1}", '\x1E', (char)(65 + stawkaVATDoRabatu - 1));

                    zapiszRozkazExt(plikRozkazu, "LDS", new string[] { strRabat2 + strStawkaDlaRabatu });
                }

                // On an invoice the template lines come after the discount, so they end up at the
                // end of the last request.
                zapiszRozkazFormatki(typFaktura, listaDodatkow, plikRozkazu);

                // The send happens only if commands are waiting in the file; otherwise, as in
                // paragon, the result is that of the last earlier send.
                if (File.Exists(plikRozkazu))
                    errorCode = funkcja(plikRozkazu, plikOdpowiedzi);

                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(plikRozkazu);
                fileFunctions.skasujPlik(plikOdpowiedzi);
                koniecParagonu = true;
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////
        //test szuflady
        /////////////////////////////////////////////////////////////////////////////////////

        public static bool testSzuflady()
        {
            // Opens the cash drawer with a lone LDO command and reports whether the send
            // succeeded.
            string plikRozkazu = "";
            string plikOdpowiedzi = "";
            try
            {
                //otworzenie szuflady...
                plikRozkazu = fileFunctions.plikTymczasowy();
                plikOdpowiedzi = fileFunctions.plikTymczasowy();

                zapiszRozkaz(plikRozkazu, "LDO", null, null);
                errorCode = funkcja(plikRozkazu, plikOdpowiedzi);

                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(plikRozkazu);
                fileFunctions.skasujPlik(plikOdpowiedzi);
            }
        }


        /////////////////////////////////////////////////////////////////////////////////////
        //ew. wyciągnięcie odpowiedzi z drukarki dotyczącej kodu błędu
        /////////////////////////////////////////////////////////////////////////////////////

        public static string opisTekstowyBledu(string blad)
        {
            // Asks the printer to describe an error code with YER and returns the U field of the
            // response, or an empty string when the request fails. Like any other send, it
            // overwrites the shared errorCode.
            string plikRozkazu = "";
            string plikOdpowiedzi = "";
            try
            {
                plikRozkazu = fileFunctions.plikTymczasowy();
                plikOdpowiedzi = fileFunctions.plikTymczasowy();

                zapiszRozkaz(plikRozkazu, "YER", new string[] { "T" + blad }, null);
                errorCode = funkcja(plikRozkazu, plikOdpowiedzi);

                if (errorCode == 0)
                    return fileFunctions.pobierzWartoscKodu(plikOdpowiedzi, 'U');
                else
                    return "";
            }
            finally
            {
                fileFunctions.skasujPlik(plikRozkazu);
                fileFunctions.skasujPlik(plikOdpowiedzi);
            }
        }

        /// <summary>
        /// True only for typMeraPlus, typCube and typMeraOnline; it checks the connected printer
        /// type, not the pharmacy mode that drukarkaApteczna reports.
        /// </summary>
        public static bool toMozeBycDrukarkaApteczna()
        {
            return (podlaczonaDrukarka.typDrukarki == typMeraPlus
                || podlaczonaDrukarka.typDrukarki == typCube
                || podlaczonaDrukarka.typDrukarki == typMeraOnline);
        }

        /// <summary>
        /// The return value says whether the answer could be determined, and jestApteczna carries
        /// the answer. When comm.zetaLubD10() is true, the answer is false without querying the
        /// printer.
        /// </summary>
        public static bool drukarkaApteczna(out bool jestApteczna)
        {
            if (comm.zetaLubD10())
            {
                jestApteczna = false; //w Zecie i D10 jest tylko praktyka
                return true;
            }
            // getStatusByte(4) fills comm.wartoscStatusu; when it fails, both the result and
            // jestApteczna are false.
            if (getStatusByte(4)) //zapytanie wymaga drugiego bajtu statusu musimy to zrobić
            {
                // Bit 0x40000 set gives jestApteczna true; all other bits are ignored.
                if ((comm.wartoscStatusu & 0x40000u) == 0)//nieaptteczna
                {
                    jestApteczna = false;
                    return true;
                }
                else
                {
                    jestApteczna = true;
                    return true;
                }
            }
            else
            {
                jestApteczna = false;
                return false;
            }
        }

        /// <summary>
        /// Same pattern as drukarkaApteczna but with bit 0x20000, except that when
        /// comm.zetaLubD10() is true invoices are always reported as possible.
        /// </summary>
        public static bool mozeWystawicFakture(out bool mozeBycFaktura)
        {
            if (comm.zetaLubD10())
            {
                mozeBycFaktura = true; //w Zecie jest tylko praktyka
                return true;
            }

            if (getStatusByte(4))//zapytanie wymaga drugiego bajtu statusu musimy to zrobić
            {
                if ((comm.wartoscStatusu & 0x20000u) == 0)
                {
                    mozeBycFaktura = false;
                    return true;
                }
                else
                {
                    mozeBycFaktura = true;
                    return true;
                }
            }
            else
            {
                mozeBycFaktura = false;
                return false;
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////
        //test drukarki wymuszonej przez FP
        /////////////////////////////////////////////////////////////////////////////////////

        public static bool testParagonu(int typ, ref string blad, int numerWyswietlacza = -1)
        {
            // Runs the LPC command with type typ, for a display on typKasaWirtualnaAndroid3
            // printers when numerWyswietlacza is positive, and puts the printer's reported error
            // into blad. opEnd is false during the call and true afterwards.
            string plikRozkazu = "";
            string plikOdpowiedzi = "";
            opEnd = false;
            try
            {
                plikRozkazu = fileFunctions.plikTymczasowy();
                plikOdpowiedzi = fileFunctions.plikTymczasowy();

                if (numerWyswietlacza > 0 && (podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3))
                {
                    zapiszRozkaz(plikRozkazu, "LPC", new string[] { "A" + typ.ToString(), string.Format("Y{0}", numerWyswietlacza)}, null);
                }
                else
                {
                    zapiszRozkaz(plikRozkazu, "LPC", new string[] { "A" + typ.ToString() }, null);
                }
                errorCode = funkcja(plikRozkazu, plikOdpowiedzi);
                // On a failed send, blad keeps the value the caller passed in.
                if (errorCode == 0)
                {
                    // A B value of "" or "0" clears blad, and any other code is replaced by the
                    // printer's text for it. That lookup sends YER and overwrites errorCode, so
                    // the returned result then reflects the lookup request.
                    blad = fileFunctions.pobierzWartoscKodu(plikOdpowiedzi, 'B');
                    if (blad != "" && blad != "0")
                        blad = opisTekstowyBledu(blad);
                    else
                        blad = "";
                }

                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(plikRozkazu);
                fileFunctions.skasujPlik(plikOdpowiedzi);
                opEnd = true;
            }

        }

        /////////////////////////////////////////////////////////////////////////////////////
        //wygaszacz
        /////////////////////////////////////////////////////////////////////////////////////
        public static bool odczytWygaszacza(ref string linia1, ref string linia2)
        {
            // Reads the two screen saver lines with YVR and sets opEnd to true on exit. The
            // response value is trimmed and split on tabs; the first piece loses its first two
            // characters and the second piece its first character. A response with fewer than two
            // pieces, or a first piece that is too short, throws.
            string plikRozkazu = "";
            string plikOdpowiedzi = "";
            try
            {
                plikRozkazu = fileFunctions.plikTymczasowy();
                plikOdpowiedzi = fileFunctions.plikTymczasowy();

                zapiszRozkaz(plikRozkazu, "YVR", null, null);
                errorCode = funkcja(plikRozkazu, plikOdpowiedzi);

                if (errorCode == 0)
                {
                    string[] dane = fileFunctions.pobierzWartosc1(plikOdpowiedzi).Trim().Split('\x09');
                    linia1 = dane[0].Substring(2);
                    linia2 = dane[1].Substring(1);
                    return true;
                }
                else
                    return false;
            }
            finally
            {
                fileFunctions.skasujPlik(plikRozkazu);
                fileFunctions.skasujPlik(plikOdpowiedzi);
                opEnd = true;
            }
        }

        /// <summary>
        /// Writes both screen saver lines as one YVW argument. Example: "Hi" and "Bye" give "JAHi"
        /// + 0x1E + "BBye".
        /// </summary>
        public static bool zapisWygaszacza(string linia1, string linia2)
        {
            string plikRozkazu = "";
            string plikOdpowiedzi = "";
            try
            {
                plikRozkazu = fileFunctions.plikTymczasowy();
                plikOdpowiedzi = fileFunctions.plikTymczasowy();

                zapiszRozkaz(plikRozkazu, "YVW", new string[] { "JA" + linia1 + "\u001EB" + linia2 }, null);
                errorCode = funkcja(plikRozkazu, plikOdpowiedzi);

                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(plikRozkazu);
                fileFunctions.skasujPlik(plikOdpowiedzi);
                opEnd = true;
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////
        //drukowanie kopii ostatniego dokumentu
        /////////////////////////////////////////////////////////////////////////////////////
        public static bool drukujOstatniDokument(int typ)
        {
            // Reprints the last document: typ equal to typParagon sends YE and any other typ sends
            // YF. The transmission is reset and the timeout set to 60 before the send, and the
            // finally block resets again and restores the shared timeout value.
            string plikRozkazu = "";
            string plikOdpowiedzi = "";
            try
            {
                odinicjowanieTransmisji();
                fileFunctions.zapiszKonfig(60);//inaczej drukujemy w trybie z timeoutem dłuższym dla testów

                plikRozkazu = fileFunctions.plikTymczasowy();
                plikOdpowiedzi = fileFunctions.plikTymczasowy();

                // When tojestDrukarkaOnline() is true the command code is dPC, otherwise DPC; the
                // argument is the same either way.
                if (tojestDrukarkaOnline())
                {
                    zapiszRozkaz(plikRozkazu, "dPC", new string[] { "Y" + (typ == typParagon ? "E" : "F") }, null);
                }
                else
                {
                    zapiszRozkaz(plikRozkazu, "DPC", new string[] { "Y" + (typ == typParagon ? "E" : "F") }, null);
                }
                errorCode = funkcja(plikRozkazu, plikOdpowiedzi);

                return (errorCode == 0);
            }
            finally
            {
                odinicjowanieTransmisji();
                fileFunctions.zapiszKonfig(timeout);
                fileFunctions.skasujPlik(plikRozkazu);
                fileFunctions.skasujPlik(plikOdpowiedzi);
            }

        }
        /// <summary>
        /// Requests the last document with dPC plus a d argument on every printer kind, and on
        /// success reads its text into dane through pobierzDokument, under the same 60 timeout
        /// setting as the reprint.
        /// </summary>
        public static bool drukujOstatniDokumentPodglad(int typ,ref string dane)
        {
            string plikRozkazu = "";
            string plikOdpowiedzi = "";
            try
            {
                odinicjowanieTransmisji();
                fileFunctions.zapiszKonfig(60);//inaczej drukujemy w trybie z timeoutem dłuższym dla testów

                plikRozkazu = fileFunctions.plikTymczasowy();
                plikOdpowiedzi = fileFunctions.plikTymczasowy();
                
                zapiszRozkaz(plikRozkazu, "dPC", new string[] { "Y" + (typ == typParagon ? "E" : "F"), "d" }, null);
                errorCode = funkcja(plikRozkazu, plikOdpowiedzi);
                if (errorCode == 0)
                {
                    // pobierzDokument overwrites errorCode, so the returned result reflects the
                    // download as well.
                    pobierzDokument(ref dane);
                }

                return (errorCode == 0);
            }
            finally
            {
                odinicjowanieTransmisji();
                fileFunctions.zapiszKonfig(timeout);
                fileFunctions.skasujPlik(plikRozkazu);
                fileFunctions.skasujPlik(plikOdpowiedzi);
            }
        }

        /// <summary>
        /// Reprints stored documents in a range chosen by dataNumer. 0 selects A/B bounds and any
        /// other value C/D bounds, both filled from dataNumerOd and dataNumerDo. typWydruku adds a
        /// Z filter argument, and the call uses the same reset and 60 timeout setting as the other
        /// reprints.
        /// </summary>
        public static bool drukujKopieWgDatNumerow(byte dataNumer, string dataNumerOd, string dataNumerDo, byte typWydruku, string numerOd, string numerDo)
        {            
            string plikRozkazu = "";
            string plikOdpowiedzi = "";
            try
            {
                odinicjowanieTransmisji();

                fileFunctions.zapiszKonfig(60);//inaczej drukujemy w trybie z timeoutem dłuższym dla testów
                plikRozkazu = fileFunctions.plikTymczasowy();
                plikOdpowiedzi = fileFunctions.plikTymczasowy();

                string typyWydruku = "";
                // Values 0 to 4 map to ZA to ZE, and 5 to 7 add their own range from numerOd and
                // numerDo; 10 and any value not listed give an empty string. Example: 5 with "1"
                // and "9" gives "ZF1" + 0x1E + "G9".
                switch (typWydruku)
                {
                    case 10:
                        typyWydruku = "";
                        break;
                    case 0:
                        typyWydruku = "ZA";
                        break;
                    case 1:
                        typyWydruku = "ZB";
                        break;
                    case 2:
                        typyWydruku = "ZC";
                        break;
                    case 3:
                        typyWydruku = "ZD";
                        break;
                    case 4:
                        typyWydruku = "ZE";
                        break;
                    case 5:
                        typyWydruku = "ZF" + numerOd + "" + '\x1E' + "G" + numerDo;
                        break;
                    case 6:
                        typyWydruku = "ZH" + numerOd + "" + '\x1E' + "I" + numerDo;
                        break;
                    case 7:
                        typyWydruku = "ZJ" + numerOd + "" + '\x1E' + "K" + numerDo;
                        break;
                
                }
                // The range argument is identical for both command codes, and an empty typyWydruku
                // is still passed as a second argument.
                if (tojestDrukarkaOnline())
                {
                    zapiszRozkaz(plikRozkazu, "dPC",
                        new string[] { "Y" + (dataNumer == 0 ? "A" + dataNumerOd + "\u001EB"
                            + dataNumerDo : "C" + dataNumerOd + "\u001ED" + dataNumerDo), typyWydruku }, null);
                }
                else
                {
                    zapiszRozkaz(plikRozkazu, "DPC",
                        new string[] { "Y" + (dataNumer == 0 ? "A" + dataNumerOd + "\u001EB"
                            + dataNumerDo : "C" + dataNumerOd + "\u001ED" + dataNumerDo), typyWydruku }, null);
                }
                errorCode = funkcja(plikRozkazu, plikOdpowiedzi);

                return (errorCode == 0);
            }
            finally
            {
                odinicjowanieTransmisji();
                fileFunctions.zapiszKonfig(timeout);
                // timeout is the shared configured value that the 60 setting replaces only for
                // this call.
                fileFunctions.skasujPlik(plikRozkazu);
                fileFunctions.skasujPlik(plikOdpowiedzi);
            }
        }

        private static bool pobierzDokument(ref string dane)
        {
            string plikRozkazu = "";
            string plikOdpowiedzi = "";
            // Records whether the registry already keeps the port open, so the finally block
            // undoes only the setting this method forced on.
            bool retStat = rejestr.odczytRejestru("nieZamykajPortu") == "1";
            bool retOK = false;
            try
            {
                UstawieniePozostawiacOtwartyPortSzeregowy(true);

                plikRozkazu = fileFunctions.plikTymczasowy();
                plikOdpowiedzi = fileFunctions.plikTymczasowy();

                // Polls every 500 ms with getStatusByte(1) while bit 0x100000 of wartoscStatusu is
                // set. A failed status read returns false, and the finally block still restores
                // the port setting and deletes the files.
                do
                {
                    System.Threading.Thread.Sleep(500);
                    if (!getStatusByte(1))
                        return false;
                } while ((comm.wartoscStatusu & 0x100000) != 0);

                int dl = 40;
                string danePobrane = "";
                // The loop has no exit other than a non-zero errorCode, so every download ends
                // with a failed dCR send; the check after the loop decides whether that counts as
                // success.
                while (true)
                {
                    zapiszRozkaz(plikRozkazu, "dCR", null, null);

                    errorCode = funkcja(plikRozkazu, plikOdpowiedzi);
                    if (errorCode != 0)
                    {
                        break;
                    }
                    string[] lines = File.ReadAllLines(plikOdpowiedzi, constants.codePage);
                    string t = "";
                    bool t1 = false;
                    foreach (string linia in lines)
                    {
                        if (!linia.StartsWith("#"))
                        {
                            if (linia.StartsWith("$") || linia.StartsWith("\t"))
                            {
                                string tresc = linia.Substring(1).Trim();
                                if (tresc.StartsWith("I"))
                                    t = tresc.Substring(1);
                                else if (tresc.StartsWith("e"))
                                    t1 = true;
                            }
                        }
                    }

                    if (dl < t.Length)
                        dl = t.Length;
                    // "\n".PadLeft(dl + 1, '=') gives dl equals signs followed by a newline, e.g.
                    // 40 signs when dl is 40; no separator is added before the first collected
                    // text.
                    if (t1 && !string.IsNullOrEmpty(danePobrane))
                        danePobrane += "\n".PadLeft(dl + 1, '=');
                    danePobrane = danePobrane + t + "\n";
                }
                {
                    // If the last entry of constants.plikRaportu parses as 508 and text was
                    // collected, the failed final send counts as success. A missing or non-numeric
                    // entry is swallowed by the empty catch, and errorCode stays non-zero.
                    List<string> list = fileFunctions.pobierzWszystkie(constants.plikRaportu);
                    try
                    {
                        if (int.Parse(list[list.Count - 1]) == 508 && !string.IsNullOrEmpty(danePobrane))
                            errorCode = 0;
                    }
                    catch { }
                    // dane is set even on failure, holding whatever was collected.
                    dane = danePobrane;

                    retOK = (errorCode == 0);
                }
            }
            finally
            {
                if (!retStat)
                    UstawieniePozostawiacOtwartyPortSzeregowy(false);
                fileFunctions.skasujPlik(plikRozkazu);
                fileFunctions.skasujPlik(plikOdpowiedzi);
            }
            return retOK;
        }
    }
}
