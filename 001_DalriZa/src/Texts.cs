/*
 * Maps a text key to the string the program shows in its menus, dialogs, messages and descriptions
 * of log record fields. getText first asks Texts_hun.getText when the static flag
 * Form1.jezykAngielski is false, and returns that answer if it is not null. Otherwise it looks the
 * key up in the English switch table that makes up most of the method. A key with no entry comes
 * back wrapped in question marks, so a missing text shows up on screen instead of raising an
 * exception. The class keeps no state of its own: the only shared value it reads is that flag, and
 * it reads it again on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalriZa
{
    /// <summary>
    /// A static lookup holder with getText as its only member and no fields, so creating an
    /// instance of Texts adds nothing that the static call does not already give.
    /// </summary>
    public class Texts
    {
        /// <summary>
        /// Returns the text for key nazwa. The key must match a case label exactly, including
        /// letter case and any spaces, so "Title" or "title " miss the "title" entry and come back
        /// as "?Title?" and "?title ?". The result depends on the key and on Form1.jezykAngielski
        /// at the moment of the call. Changing the flag affects only later calls and does not
        /// refresh text that callers have already put on controls.
        /// </summary>
        public static string getText(string nazwa)
        {
            // Every branch below either assigns tekst or returns at once, and the default branch
            // assigns too, so this empty starting value is never what the method returns.
            string tekst = "";
            // When the flag is false, the other table is consulted first. Only a null answer
            // counts as a miss; an empty string from Texts_hun.getText is returned as it is and is
            // not replaced by English.
            if (!Form1.jezykAngielski)
            {
                tekst = Texts_hun.getText(nazwa);
                // Example: flag false, key "title", Texts_hun.getText returns null. The if is
                // skipped, control falls into the switch below, and the English program title
                // comes back. A key missing from both tables ends in the default branch.
                if (tekst != null) return tekst;
            }

            // With the flag true, control comes straight here and the other table is never asked.
            // C# matches a string switch by ordinal equality, so the order of the case labels has
            // no effect on which one is chosen. A null key matches no case and lands in default.
            switch (nazwa)
            {
                // A framed line with a bar at each end. The spaces inside the bars belong to the
                // text, so rewording it without adjusting the padding changes the length of the
                // returned line.
                case "printoutInterrupted":
                    tekst = "|     !!!  Printout interrupted !!!      |";
                    break;
                case "dataReadCorrectly":
                    tekst = "Data read correctly";
                    break;
                // The value has a space on both sides. A caller can place it directly between an
                // amount and the text that follows, with no separators of its own.
                case "defaultCurrency":
                    tekst = " Ft ";
                    break;
                // Field keys have the form of a short upper-case code followed by "description". A
                // code with no case here, for example a tag not listed, gets the
                // "?code?description?"-style fallback from default rather than an error, so adding
                // a tag means adding a case.
                case "EITdescription":
                    tekst = "Type of other document";
                    break;
                case "EILdescription":
                    tekst = "Description of the type of the other document";
                    break;
                case "EDAdescription":
                    tekst = "Data indicated on the other document";
                    break;
                // ENM and EDA return the same sentence, but they are two independent cases.
                // Editing one leaves the other as it is, so both must be changed if they are to
                // stay alike.
                case "ENMdescription":
                    tekst = "Data indicated on the other document";
                    break;
                case "EVLdescription":
                    tekst = "Value of data indicated on the other document";
                    break;
                // PMS is a lone field text between the general field entries and the RSN reason
                // codes; like the others it is reached only by its exact key.
                case "PMSdescription":
                    tekst = "Sequence number of cash certificate";
                    break;
       
       

                // The RSN keys end in a code: 01 to 08 are deposits, 31 to 41 payments, 60 an
                // exchange, S0 to S8 cancellations and V1 to V3 returned goods. Codes in the gaps,
                // such as 09 or 42, have no case and return "?RSNdescription09?" or
                // "?RSNdescription42?". The suffix must match as written, so "RSNdescription1"
                // does not find the 01 entry.
                case "RSNdescription01":
                    tekst = "Cash deposit: entry of cash for exchange";
                    break;
                case "RSNdescription02":
                    tekst = "Cash deposit: cash collected by the cashier";
                    break;
                case "RSNdescription03":
                    tekst = "Cash deposit: fee collection";
                    break;
                case "RSNdescription04":
                    tekst = "Cash deposit: sale of lottery tickets";
                    break;
                case "RSNdescription05":
                    tekst = "Cash deposit: advance";
                    break;
                case "RSNdescription06":
                    tekst = "Cash deposit: cash deficit";
                    break;
                case "RSNdescription07":
                    tekst = "Cash deposit: tip";
                    break;
                case "RSNdescription08":
                    tekst = "Cash deposit: other deposit";
                    break;
                // Each reason text begins with its category word and a colon, such as "Payment:",
                // so the category is already part of the returned string and needs no separate
                // lookup.
                case "RSNdescription31":
                    tekst = "Payment: removal of excess cash";
                    break;
                case "RSNdescription32":
                    tekst = "Payment: deduction by the cashier";
                    break;
                case "RSNdescription33":
                    tekst = "Payment: removal of vouchers";
                    break;
                case "RSNdescription34":
                    tekst = "Payment: gift card redemption";
                    break;
                case "RSNdescription35":
                    tekst = "Payment: wage payment";
                    break;
                case "RSNdescription36":
                    tekst = "Payment: wage advance";
                    break;
                case "RSNdescription37":
                    tekst = "Payment: postal expenses";
                    break;
                case "RSNdescription38":
                    tekst = "Payment: other overhead expenses";
                    break;
                case "RSNdescription39":
                    tekst = "Payment: goods purchase";
                    break;
                case "RSNdescription40":
                    tekst = "Payment: deduction of closing total";
                    break;
                case "RSNdescription41":
                    tekst = "Payment: other payment";
                    break;
                // Code 60 has no category prefix, unlike the deposit, payment, cancellation and
                // return texts around it.
                case "RSNdescription60":
                    tekst = "Exchange of payment instruments";
                    break;
                // The S codes use a capital letter. "RSNdescriptions1" in lower case misses. S0 is
                // listed after S8, which does not matter because case order has no effect on
                // matching.
                case "RSNdescriptionS1":
                    tekst = "Cancellation: cancellation by the customer";
                    break;
                case "RSNdescriptionS2":
                    // The apostrophe in "operator’s" here and in the next entry is a typographic
                    // character, not the ASCII one. It is returned unchanged, so code that
                    // searches this text has to use the same character.
                    tekst = "Cancellation: operator’s error: erroneous entry";
                    break;
                case "RSNdescriptionS3":
                    tekst = "Cancellation: operator’s error: erroneous payment instrument entry";
                    break;
                case "RSNdescriptionS4":
                    tekst = "Cancellation: operator’s error: the product is not on stock";
                    break;
                case "RSNdescriptionS5":
                    tekst = "Cancellation: technical: issue of an erroneous certificate type";
                    break;
                case "RSNdescriptionS6":
                    tekst = "Cancellation: technical: failed use of a payment instrument";
                    break;
                case "RSNdescriptionS7":
                    tekst = "Cancellation: technical: erroneous customer data/erroneous entry";
                    break;
                case "RSNdescriptionS8":
                    tekst = "Cancellation: technical: mystery shopping";
                    break;
                case "RSNdescriptionS0":
                    tekst = "Cancellation: Other";
                    break;
                // Returned-goods reasons have three entries, V1 to V3. V4 or any other suffix
                // falls to the default branch.
                case "RSNdescriptionV1":
                    tekst = "Returning goods: faulty goods";
                    break;
                case "RSNdescriptionV2":
                    tekst = "Returning goods: customer cancels the purchase";
                    break;
                case "RSNdescriptionV3":
                    tekst = "Returning goods: Other";
                    break;




                // PBA, PRD and several later texts say amounts are in whole HUF. The text only
                // describes the field and does nothing to any value, so rounding or unit handling
                // has to happen where the value itself is formatted.
                case "PBAdescription":
                    tekst = "Change related to certificate, in whole HUF";
                    break;
                case "PRDdescription":
                    tekst = "Rounding difference in HUF";
                    break;
                case "NSZdescription":
                    tekst = "Number of the certificate";
                    break;
                case "IIDdescription":
                    tekst = "Invoice number";
                    break;
                case "ITLdescription":
                    tekst = "For all the items that are indicated on the certificate";
                    break;
                case "RNDdescription":
                    tekst = "The amount of rounding indicated on the certificate";
                    break;
                // TRA and RCV return identical text, as do DMT and DMF and also DRC and CRO
                // further down. Each pair is two separate cases that have to be kept in step by
                // hand.
                case "TRAdescription":
                    tekst = "Field used for dual business cash registers (transmission)";
                    break;
                case "RCVdescription":
                    tekst = "Field used for dual business cash registers (transmission)";
                    break;
                case "PNUdescription":
                    tekst = "Field used for cash registers used by two operators (number of twin document)";
                    break;
                case "VEDdescription":
                    tekst = "Data of the purchaser of the product";
                    break;
                case "SUMdescription":
                    tekst = "Total of the items included in the certificate";
                    break;
                case "NYLdescription":
                    tekst = "Individual buyer ID";
                    break;
                // The CTS text mentions the device clock. It names the source of the time stamp
                // for the reader and does not read or convert any time here.
                case "CTSdescription":
                    tekst = "Time stamp, the exact time when the certificate was closed according to the clock of the QUAMEMEX";
                    break;
                case "NAdescription":
                    tekst = "The name of the item indicated on the certificate";
                    break;
                case "PNdescription":
                    tekst = "Article number of the item";
                    break;
                case "UNdescription":
                    tekst = "The item’s unit price indicated on the certificate in HUF";
                    break;
                case "QYdescription":
                    tekst = "The quantity that is indicated on the certificate at the item";
                    break;
                case "IUdescription":
                    tekst = "The quantity unit that is indicated on the certificate at the item";
                    break;
                // This entry ends in a colon and a space, the shape of a prefix meant to be
                // followed by more text. The item kinds are separate keys, TYdescription1 to
                // TYdescription14. Numbering starts at 1, so TYdescription0 or TYdescription15
                // return the fallback. Any joining of prefix and kind happens outside this method.
                case "TYdescription":
                    tekst = "Nature of the particular item: ";
                    break;
                case "TYdescription1":
                    tekst = "sales";
                    break;
                case "TYdescription2":
                    tekst = "sales cancellation";
                    break;
                case "TYdescription3":
                    tekst = "discount";
                    break;
                case "TYdescription4":
                    tekst = "discount cancellation";
                    break;
                case "TYdescription5":
                    tekst = "non business policy discount";
                    break;
                case "TYdescription6":
                    tekst = "non business policy discount cancellation";
                    break;
                case "TYdescription7":
                    tekst = "surcharge";
                    break;
                case "TYdescription8":
                    tekst = "surcharge cancellation";
                    break;
                case "TYdescription9":
                    tekst = "packaging redemption";
                    break;
                case "TYdescription10":
                    tekst = "packaging reimbursement cancellation";
                    break;
                case "TYdescription11":
                    tekst = "returned goods";
                    break;
                case "TYdescription12":
                    tekst = "returned goods cancellation";
                    break;
                case "TYdescription13":
                    tekst = "deleted items";
                    break;
                case "TYdescription14":
                    tekst = "deleted items cancellation";
                    break;
                // SU, VC and RM continue the item-line field texts started by NA; the kind texts
                // numbered 1 to 14 sit between them and do not break the sequence, because case
                // order has no effect.
                case "SUdescription":
                    tekst = "The total value indicated on the certificate at the item, in HUF";
                    break;
                case "VCdescription":
                    tekst = "The mark of the sales register indicated on the certificate at the item";
                    break;
                case "RMdescription":
                    tekst = "A remark field for the item line";
                    break;
                case "FE2description":
                    tekst = "Bank card drawer balance modification in whole HUF";
                    break;
                case "FEEdescription":
                    tekst = "Modification of the health fund drawer balance in HUF, only for simplified invoices";
                    break;
                case "ASZdescription":
                    tekst = "Tax number";
                    break;
                // The base status text ends in a space, and the numbered status texts 0 to 2 are
                // wrapped in parentheses. Example: "Cash register status " joined with "(faulty)"
                // reads as one phrase with no separator added. A status code above 2 has no text
                // and returns the fallback.
                case "SSTdescription":
                    tekst = "Cash register status ";
                    break;
                case "SSTdescription0":
                    tekst = "(working and not blocked)";
                    break;
                case "SSTdescription1":
                    tekst = "(in blocked state)";
                    break;
                case "SSTdescription2":
                    tekst = "(faulty)";
                    break;
                case "SFLdescription":
                    tekst = "The free storage capacity of the SD card that operates within the QUAMEMEX unit (kB)";
                    break;
                case "SSGdescription":
                    tekst = "The network signal strength";
                    break;
                // The unit for the battery level is written into the text as "(%)". The same goes
                // for "(kB)" in SFL, so changing a unit means changing these strings.
                case "SACdescription":
                    tekst = "Charge level of battery, indicated with an integer, without leading zeros (%)";
                    break;
                case "SMTdescription":
                    tekst = "Exact time read from the GSM network";
                    break;
                // SCC describes a list field. This method returns only the description; splitting
                // or showing the error codes is left to whoever holds the value.
                case "SCCdescription":
                    tekst = "List of the internal codes of the errors that appeared in the cash register since the sending of the last STA record";
                    break;
                case "RSRdescription":
                    tekst = "Entry sequence number";
                    break;
                case "DTSdescription":
                    tekst = "Time stamp";
                    break;
                case "APNdescription":
                    tekst = "AP number of the cash register";
                    break;

                // TSZ stands apart from the surrounding device and event field texts; matching is
                // by key alone, so where it sits in the switch has no effect.
                case "TSZdescription":
                    tekst = "Number of operator";
                    break;

                case "LFNdescription":
                    tekst = "Log file sequence number";
                    break;
                case "THTdescription":
                    tekst = "Master number of the operator of the shop";
                    break;
                case "HSHdescription":
                    tekst = "Control code";
                    break;
                case "EVCdescription":
                    tekst = "Code of the event";
                    break;
                case "EVDdescription":
                    tekst = "Describing data of the event";
                    break;
                case "BSRdescription":
                    tekst = "Value of document counter";
                    break;
                case "DNOdescription":
                    tekst = "Sequence number of the opened fiscal day";
                    break;
                case "DRCdescription":
                    tekst = "Opening money stock data";
                    break;
                case "CPYdescription":
                    tekst = "Number of the copy of the document";
                    break;
                case "NAVdescription":
                    tekst = "NAV control code on the document";
                    break;
                case "ZQQdescription":
                    tekst = "Further data of the printed document";
                    break;
                case "CNCdescription":
                    tekst = "If the certificate is aborted, indication of the fact of aborting";
                    break;
                // FE1, FEV, CAM, CTY, CRA and CFT describe the payment and currency parts of a
                // record; CRA states that its rate is HUF per one unit of currency.
                case "FE1description":
                    tekst = "Forint cash in HUF";
                    break;
                case "FEVdescription":
                    tekst = "Data of the amount paid in currency";
                    break;
                case "CAMdescription":
                    tekst = "Amount of foreign currency";
                    break;
                case "CTYdescription":
                    tekst = "Currency type";
                    break;
                case "CRAdescription":
                    tekst = "Value (exchange rate) of one unit of the currency in HUF";
                    break;
                case "CFTdescription":
                    tekst = "Total currency amount in HUF";
                    break;
                case "FE3description":
                    tekst = "Opening stock in other payment instruments";
                    break;
                // FEN ends in a colon and a space, as do NET and PRV below, so the name of the
                // payment instrument or provider is expected to follow directly after the returned
                // text.
                case "FENdescription":
                    tekst = "Name of payment instrument: ";
                    break;
                case "FESdescription":
                    tekst = "Opening money stock as regards the payment instrument, in HUF";
                    break;
                // ODS, ODR, ODF and OSF all describe counters since the last switch-on. The phrase
                // is repeated in each string rather than shared, so a wording change has to be
                // made four times.
                case "ODSdescription":
                    tekst = "The number of bytes that had been sent by the modem since it has been switched on most recently";
                    break;
                case "ODRdescription":
                    tekst = "The number of bytes that have been received by the modem since it has been switched on most recently";
                    break;
                case "ODFdescription":
                    tekst = "Number of unsuccessful trials made for establishing the mobile data link since it has been switched on most recently";
                    break;
                case "OSFdescription":
                    tekst = "Number of unsuccessful trials made for establishing the SSL data channel since it has been switched on most recently";
                    break;
                case "NETdescription":
                    tekst = "Transmission technology used during the previous login: ";
                    break;
                case "PRVdescription":
                    tekst = "Physical mobile provider supplying the infrastructure used during the last login: ";
                    break;
                // This text uses typographic quotation marks around N and E, not ASCII ones. They
                // come back unchanged, so any comparison against this text has to use the same
                // characters.
                case "OCCdescription":
                    tekst = "Internal indicators of the QUAMEMEX, where ”N” identifies the internal measuring number, “E” means the value of the measured parameter";
                    break;
                case "WDNdescription":
                    tekst = "Consumption summary individual ID";
                    break;
                case "DTYdescription":
                    tekst = "QUAMEMEX manufacturer type name";
                    break;
                case "AEEdescription":
                    tekst = "QUAMEMEX hardware version";
                    break;
                case "DFWdescription":
                    tekst = "QUAMEMEX software version";
                    break;
                // The hash name in this description is only label text; no hashing or checking
                // happens here.
                case "DFHdescription":
                    tekst = "Verification code of the QUAMEMEX software (SHA256)";
                    break;
                case "DFTdescription":
                    tekst = "The QUAMEMEX latest update date";
                    break;
                case "DMTdescription":
                    tekst = "Type of the modem in the QUAMEMEX unit (read from the device)";
                    break;
                case "DMFdescription":
                    tekst = "Type of the modem in the QUAMEMEX unit (read from the device)";
                    break;
                case "DMEdescription":
                    tekst = "IMEI number of the modem in the QUAMEMEX unit (read from the device)";
                    break;
                case "DMSdescription":
                    tekst = "IMSI number of the SIM in the QUAMEMEX unit (read from the device)";
                    break;
                case "AKNdescription":
                    tekst = "Serial number of the battery";
                    break;

                // NAM through HSZ describe the parts of the operator's seat address, and TNA
                // through THH further down do the same for the premises of the cash register. The
                // two groups are separate keys even where their wording is close.
                case "NAMdescription":
                    tekst = "Name of operator";
                    break;
                case "IRSdescription":
                    tekst = "Post code of operator's seat";
                    break;
                case "TELdescription":
                    tekst = "Settlement of operator's seat";
                    break;
                case "KZTdescription":
                    tekst = "Name of public ares of operator's seat";
                    break;
                case "KZJdescription":
                    tekst = "Type of public area of operator's seat";
                    break;
                case "HSZdescription":
                    tekst = "House number of operator's seat";
                    break;
                // VAT describes the VAT table field. The analysis filter labels for VAT rate
                // further down are distinct keys with their own texts.
                case "VATdescription":
                    tekst = "Valid VAT table";
                    break;
                case "GSMdescription":
                    tekst = "Unique ID of the last used call";
                    break;
                case "TNAdescription":
                    tekst = "Name of the cash register site";
                    break;
                case "TZCdescription":
                    tekst = "Postal code of the premises of the cash register";
                    break;
                case "TCYdescription":
                    tekst = "Settlement of the premises of the cash register";
                    break;
                case "TKNdescription":
                    tekst = "Name of the public area of the premises of the cash register";
                    break;
                case "TKJdescription":
                    tekst = "Character of the public area of the premises of the cash register";
                    break;
                case "THHdescription":
                    tekst = "House number of the premises of the cash register";
                    break;
                case "DPHdescription":
                    tekst = "Type marking of the cash register, given by the hardware manufacturer";
                    break;
                case "DPVdescription":
                    tekst = "Hardware version of the cash register";
                    break;
                case "DPFdescription":
                    tekst = "The version number of the software running in the cash register";
                    break;
                case "DPSdescription":
                    tekst = "The verification code of the software in the cash register";
                    break;
                // VCC, MIS, COM and XMV describe setup, technician and version fields; the version
                // numbers themselves are not part of these texts.
                case "VCCdescription":
                    tekst = "Latest used set up code";
                    break;
                case "MISdescription":
                    tekst = "Certification number of the technician performing the latest intervention";
                    break;
                case "COMdescription":
                    tekst = "Communication Protocol Version number used by the cash register";
                    break;
                case "XMVdescription":
                    tekst = "Version number of the latest template, with which the log files generated by the cash register comply";
                    break;
                case "ORNdescription":
                    tekst = "Certificate number";
                    break;
                case "EPNdescription":
                    tekst = "Name of the health fund";
                    break;
                case "EPAdescription":
                    tekst = "Address of the health fund";
                    break;
                case "EPCdescription":
                    tekst = "Code of the health fund";
                    break;
                case "ERNdescription":
                    tekst = "Membership number of the customer (health fund ID)";
                    break;
                case "ECNdescription":
                    tekst = "Number of the health card";
                    break;
                case "FCNdescription":
                    tekst = "Fuel card number";
                    break;
                case "CIDdescription":
                    tekst = "Licensing ID number";
                    break;
                case "FRNdescription":
                    tekst = "Registration number";
                    break;
                case "SUVdescription":
                    tekst = "Certificate total in currency";
                    break;
                // ZSZ starts the daily-closing field texts. Those that mention whole HUF only say
                // so in words; no value is rounded here.
                case "ZSZdescription":
                    tekst = "The sequential number of closing";
                    break;
                case "GYFdescription":
                    tekst = "Summary of the sales registers of the daily turnover";
                    break;
                case "GYJdescription":
                    tekst = "Sales register sign";
                    break;
                case "NSFdescription":
                    tekst = "Daily sales total, as a gross amount, calculated in whole HUF";
                    break;
                case "NSHdescription":
                    tekst = "Daily surcharge total, as a gross amount, calculated in whole HUF";
                    break;
                case "NSSdescription":
                    tekst = "Daily reversed total, as a gross amount, calculated in whole HUF";
                    break;
                case "NSYdescription":
                    tekst = "Daily allowance total, as a gross amount, calculated in whole HUF";
                    break;
                case "NSVdescription":
                    tekst = "Daily returned goods total, as a gross amount, calculated in whole HUF";
                    break;
                // NDB, NNS, NES, NPB, NIR and NST are count fields. The word "Number" or "Total
                // number" in the text is the only hint that the value is a count and not an
                // amount.
                case "NDBdescription":
                    tekst = "Total number of daily receipts and simplified invoices";
                    break;
                case "NNSdescription":
                    tekst = "Number of daily receipts";
                    break;
                case "NESdescription":
                    tekst = "Number of daily simplified invoices";
                    break;
                case "NPBdescription":
                    tekst = "Number of daily cash certificates";
                    break;
                case "NIRdescription":
                    tekst = "Number of daily interruptions";
                    break;
                case "NSTdescription":
                    tekst = "Total number of daily reversed certificates";
                    break;
                case "STSdescription":
                    tekst = "Total value of the daily cancellation certificates, in whole HUF";
                    break;
                case "SGYdescription":
                    tekst = "Number of daily cancellation vouchers by sales register";
                    break;
                case "NSWdescription":
                    tekst = "Total number of daily returned goods certificates other than packaging";
                    break;
                case "VSSdescription":
                    tekst = "Value of the total daily returned goods certificates in whole HUF";
                    break;
                case "VGYdescription":
                    tekst = "Daily returned goods certificates by sales register";
                    break;
                case "GGYdescription":
                    tekst = "Total daily redemption of packaging by sales register";
                    break;
                case "GYEdescription":
                    tekst = "Total daily redemption of packaging in the particular sales register";
                    break;
                // The NSG text, "Cumulated turnover", comes right after the per-register packaging
                // totals. The switch groups nothing: each key is its own case.
                case "NSGdescription":
                    tekst = "Cumulated turnover";
                    break;
                case "CROdescription":
                    tekst = "Opening money stock data";
                    break;
                case "SELdescription":
                    tekst = "Balance of deposits and payments relating to sales, cancellation and returned goods by payment instrument";
                    break;
                case "CIOdescription":
                    tekst = "Daily balance of cash deposits and payments, not relating to sales";
                    break;
                case "CUSdescription":
                    tekst = "Current drawer content by payment instrument";
                    break;
                case "IRNdescription":
                    tekst = "Number of daily receipt interruptions";
                    break;
                case "IRVdescription":
                    tekst = "Total value of daily interrupted receipts";
                    break;
                case "NSDdescription":
                    tekst = "Daily number of items cancelled";
                    break;
                case "NSEdescription":
                    tekst = "Total value of items cancelled a day";
                    break;
                case "TIPdescription":
                    tekst = "Daily total value tip (waiter fee)";
                    break;
                case "INEdescription":
                    tekst = "Total certain special sales of the day";
                    break;
                case "INSdescription":
                    tekst = "Total cancelled certain special sales of the day";
                    break;
                case "INVdescription":
                    tekst = "Total daily returned goods related to invoiced sales";
                    break;
                // GSA, GSB and GSH describe the latitude, longitude and height fields. Only GSH
                // names a unit, metres, inside the string.
                case "GSAdescription":
                    tekst = "Geographic latitude of the cash register";
                    break;
                case "GSBdescription":
                    tekst = "Geographic longitude of the cash register";
                    break;
                case "GSHdescription":
                    tekst = "Height above sea level of the cash register in metres";
                    break;
                case "SBSdescription":
                    tekst = "Number of the cancellation certificate";
                    break;
                case "SBNdescription":
                    tekst = "Individual ID of the cancelled receipt, simplified invoice or returned goods certificate";
                    break;
                case "PCRdescription":
                    tekst = "The total of rounding difference relating to the cancellation voucher in HUF";
                    break;
                case "OLDdescription":
                    tekst = "The time, when changing the time takes place according to the old time";
                    break;
                case "NEWdescription":
                    tekst = "New time set";
                    break;
                // CHT starts with a lower-case letter, unlike the texts around it. It is returned
                // exactly as written.
                case "CHTdescription":
                    tekst = "if the system does not change the time discretely, but it accelerates or decelerates the time during a period, the duration of the transition in seconds";
                    break;
                // The CAS base text ends in a colon and a space. The methods are keys
                // CASdescription1 to CASdescription5; there is no CASdescription0, so a zero code
                // returns the fallback.
                case "CASdescription":
                    tekst = "Method of changing the time: ";
                    break;
                case "CASdescription1":
                    tekst = "GSM synchronisation";
                    break;
                case "CASdescription2":
                    tekst = "Intervention by the service";
                    break;
                case "CASdescription3":
                    tekst = "Modified by the operator";
                    break;
                case "CASdescription4":
                    tekst = "Synchronised with the PC clock for PC-based cash registers";
                    break;
                case "CASdescription5":
                    tekst = "Other automatic synchronisation";
                    break;
                case "VBSdescription":
                    tekst = "Number of the returned goods certificate";
                    break;
                // VDB names a literal code, "GJ", inside typographic quotes. The quotes are part
                // of the string and come back as they are.
                case "VDBdescription":
                    tekst = "Sequence number of the returned goods certificate or simplified invoice, “GJ” for packaging voucher";
                    break;
                // POS through VBN describe whole record types rather than single fields, but the
                // key pattern, code plus "description", is the same.
                case "POSdescription":
                    tekst = "Cash register (POS) geographic location";
                    break;
                case "CONdescription":
                    tekst = "Opening of the cash register certificate";
                    break;
                case "EDNdescription":
                    tekst = "Other document printing entry";
                    break;
                case "ESNdescription":
                    tekst = "Simplified invoice";
                    break;
                // Event texts use keys of the form EVT, a code, then "description". RST and BLS
                // exist only as numbered variants 1 and 2. The unnumbered keys EVTRSTdescription
                // and EVTBLSdescription have no case and return the fallback.
                case "EVTdescription":
                    tekst = "Other event";
                    break;
                case "EVTLCLdescription":
                    tekst = "Closed log file";
                    break;
                case "EVTCRIdescription":
                    tekst = "Switching on the cash register";
                    break;
                case "EVTCROdescription":
                    tekst = "Switching off the cash register";
                    break;
                case "EVTPOFdescription":
                    tekst = "Start working from battery";
                    break;
                case "EVTPINdescription":
                    tekst = "Start working dor extrernal power source";
                    break;
                case "EVTBDNdescription":
                    tekst = "QUAMEMEX own power source gets exhausted";
                    break;
                case "EVTRST1description":
                    tekst = "QUAMEMEX starts to operate again, after power source exhaustion";
                    break;
                case "EVTRST2description":
                    tekst = "QUAMEMEX restarts during operation";
                    break;
                case "EVTBLS1description":
                    tekst = "The cash register switches to blocked status of a detected error";
                    break;
                // This text starts with a space and sits in parentheses. Appended after the
                // EVTBLS1 text, it reads as one sentence with no separator added.
                case "EVTBLS2description":
                    tekst = " (initiated by NAV)";
                    break;
                case "EVTBLFdescription":
                    tekst = "The cash register blocked status is over";
                    break;
                case "EVTTRIdescription":
                    tekst = "Starting of the practice mode";
                    break;
                case "EVTMGOdescription":
                    tekst = "Sending message to NAV";
                    break;
                case "EVTMGIdescription":
                    tekst = "Receiving message form NAV";
                    break;
                case "EVTEURdescription":
                    tekst = "Setting up Euro operating mode";
                    break;
                // This text and EVTSCBdescription open a parenthesis after "expected end date:"
                // and do not close it, so the date and the closing bracket have to come from the
                // code that builds the final line.
                case "EVTSTBdescription":
                    tekst = "Starting suspended mode (expected end date:";
                    break;
                case "EVTSTFdescription":
                    tekst = "End of suspened mode";
                    break;
                case "EVTSCBdescription":
                    tekst = "Handover of the cash register to theservice center (expected end date:";
                    break;
                case "EVTSCFdescription":
                    tekst = "Taking back the cash register for the service centre";
                    break;
                // EVTYCH, EVTWDO and EVTWGC end in a colon with no trailing space. Unlike FEN or
                // NET, a value appended here needs its own leading space to be separated.
                case "EVTYCHdescription":
                    tekst = "Performing inspection. Cetificate number of the technician:";
                    break;
                case "EVTWDOdescription":
                    tekst = "Opening a consumption summary document. ID:";
                    break;
                case "EVTWGCdescription":
                    tekst = "Closing a consumption summary document. ID:";
                    break;
                // The texts are returned exactly as stored, spelling included. Any code comparing
                // against these strings has to use the same characters.
                case "EVTPRNdescription":
                    tekst = "Successful printing of the message form the NAV server";
                    break;
                case "FSNdescription":
                    tekst = "Consumption summary certificate";
                    break;
                case "INFdescription":
                    tekst = "Information entry";
                    break;
                case "IVNdescription":
                    tekst = "Document of certain special sales and cancelled goods and returned goods voucher";
                    break;
                case "LONdescription":
                    tekst = "Opening of the log file";
                    break;
                case "NFNdescription":
                    tekst = "Daily sales report";
                    break;
                case "NYNdescription":
                    tekst = "Receipt";
                    break;
                case "OPRdescription":
                    tekst = "Cash register traffic indicator";
                    break;
                case "PJNdescription":
                    tekst = "Till report";
                    break;
                case "PMNdescription":
                    tekst = "Cash certificate";
                    break;
                case "STAdescription":
                    tekst = "Cash register system status";
                    break;
                case "SZNdescription":
                    tekst = "Reversed certificate";
                    break;
                case "TUDdescription":
                    tekst = "Time adjustment";
                    break;
                case "VBNdescription":
                    tekst = "Returned goods certificate";
                    break;

                // From here on the keys are interface texts, not log field descriptions, but they
                // go through the same lookup and the same fallback.
                case "aboutInfotext":
                    tekst = "QUAMEMEX Log Viewer/Analyzer";
                    break;

                // There are two title keys. This method does not choose between them; the caller
                // asks for whichever one it wants.
                case "title":
                    tekst = "QUAMEMEX Log Viewer";
                    break;
                case "titledemo":
                    tekst = "QUAMEMEX Log Viewer demo";
                    break;

                // The ampersand in captions like this marks the access-key letter in Windows Forms
                // menus and buttons. It is part of the returned string, and a literal ampersand
                // would have to be written as two.
                case "fileMenu":
                    tekst = "&File";
                    break;
                case "choosePath":
                    tekst = "&Choose path";
                    break;
                case "settings":
                    tekst = "&Settings";
                    break;
                case "exitMenu":
                    tekst = "&Exit";
                    break;
                case "aboutMenu":
                    tekst = "&About...";
                    break;
                case "chooseFolderWithXML":
                    tekst = "Choose folder with log (xml) files...";
                    break;
                case "setFilterButton":
                    tekst = "Set filter";
                    break;
                case "removeFilterButton":
                    tekst = "Remove filter";
                    break;
                // error, info and question are single words. They are ordinary keys and follow the
                // same fallback rule as every other entry.
                case "error":
                    tekst = "Error";
                    break;
                case "info":
                    tekst = "Info";
                    break;
                case "question":
                    tekst = "Question";
                    break;
                // The marked letter differs between these two: O in "&OK", and A, not C, in
                // "C&ancel".
                case "settingsOK":
                    tekst = "&OK";
                    break;
                case "settingsCancel":
                    tekst = "C&ancel";
                    break;
                case "settingsColors":
                    tekst = "Colors";
                    break;
                case "settingslabelTagName":
                    tekst = "Tag name";
                    break;

                case "settingsResetButton":
                    tekst = "Reset";
                    break;
                case "settingsOpening":
                    tekst = "Opening";
                    break;
                // Key spelling varies among siblings: settingsRadioDontOpenAuto and
                // settingsRadioOpenLastPath use "Radio", but settingsradioOpenPath uses "radio".
                // Matching is case-sensitive, so each key must be requested exactly as written.
                case "settingsRadioDontOpenAuto":
                    tekst = "Don't open automatically";
                    break;
                case "settingsRadioOpenLastPath":
                    tekst = "Open last path";
                    break;
                case "settingsradioOpenPath":
                    tekst = "Open path...";
                    break;
                case "settingsImportExport":
                    tekst = "Import/Export settings";
                    break;
                case "settingsbuttonImport":
                    tekst = "Import";
                    break;
                case "settingsbuttonExport":
                    tekst = "Export";
                    break;
                // The key is spelled openSetingsFileTitle. Because matching is exact, a request
                // for "openSettingsFileTitle" returns "?openSettingsFileTitle?" and not this
                // title.
                case "openSetingsFileTitle":
                    tekst = "Open settings file";
                    break;
                case "saveSettingsFileTitle":
                    tekst = "Save settings file";
                    break;
                case "settingsRestored":
                    tekst = "Settings restored successfully";
                    break;
                case "settingsSaved":
                    tekst = "Settings saved successfully";
                    break;
                case "settingsLanguage":
                    tekst = "Language";
                    break;
                case "settingsActiveLanguageLabel":
                    tekst = "Active language";
                    break;
                case "settingsLanguageEnglish":
                    tekst = "English";
                    break;
                case "settingsLanguageHungarian":
                    tekst = "Hungarian";
                    break;

                // These two texts are complete messages ending in an exclamation mark, with no
                // placeholder, so nothing is inserted into them.
                case "choosePathError":
                    tekst = "Choose path!";
                    break;
                case "pathDoesntExistError":
                    tekst = "The chosen path doesn't exist!";
                    break;


                case "filterWindowTitle":
                    tekst = "Set filter";
                    break;
                case "filterWindowColumnTagName":
                    tekst = "Name";
                    break;
                case "filterWindowColumnShow":
                    tekst = "Show";
                    break;

                case "filterSetForAll":
                    tekst = "Set for all";
                    break;

                // The search texts come as separate keys. inLabelText returns "in", as
                // saleHistoryNoSaleIn does later. They are independent entries, so translating one
                // leaves the other unchanged.
                case "searchForTitle":
                    tekst = "Search for...";
                    break;
                case "inLabelText":
                    tekst = "in";
                    break;
                case "buttonPreviousText":
                    tekst = "&Previous";
                    break;
                case "buttonNextText":
                    tekst = "&Next";
                    break;

                case "enterTextError":
                    tekst = "Enter searched text";
                    break;
                case "textNotFound":
                    tekst = "Searched text wasn't found";
                    break;

                case "printButton":
                    tekst = "&Print";
                    break;
                // The version number in this message is part of the string. It is not built from
                // any variable, so if the version that is checked changes, this text has to be
                // edited by hand.
                case "incorrectVersionError":
                    tekst = "Incorrect data version (not 6)";
                    break;
                case "timeFilterLabel":
                    tekst = "Time filter";
                    break;
                case "timeFilterFromLabel":
                    tekst = "From";
                    break;
                case "timeFilterToLabel":
                    tekst = "To";
                    break;
                case "incorrectDates":
                    tekst = "Incorrect dates!";
                    break;

                // The access letter here is l, not C. "C&lear" leaves C free for other buttons on
                // the same form.
                case "clearDataButton":
                    tekst = "C&lear data";
                    break;
                case "headerTextName":
                    tekst = "Name";
                    break;
                case "headerTextTime":
                    tekst = "Time";
                    break;
                case "headerTextDescription":
                    tekst = "Description";
                    break;
                case "headerTextValue":
                    tekst = "Value";
                    break;
                case "menuAnalyze":
                    tekst = "&Analysis";
                    break;
                case "analyzeWindowTitle":
                    tekst = "Anylysis";
                    break;
                case "groupFilter":
                    tekst = "Filter";
                    break;

                // The analysis filter keys (filter...) and the read filter keys (readFilter...)
                // further down share several words but are separate entries, so each screen's
                // labels can differ.
                case "filterName":
                    tekst = "Name contains:";
                    break;
                case "filterVatRate":
                    tekst = "Vat rate";
                    break;
                case "filterGroupPeriod":
                    tekst = "Period";
                    break;
                case "filterPeriodAll":
                    tekst = "All";
                    break;
                case "filterPeriodDates":
                    tekst = "Dates";
                    break;
                case "filterPeriodNumbers":
                    tekst = "Numbers";
                    break;
                case "filterPeriodLabelFrom":
                    tekst = "From";
                    break;
                case "filterPeriodLabelTo":
                    tekst = "To";
                    break;
                case "filterPeriodButtonShow":
                    tekst = "&Show";
                    break;
                case "filterPeriodButtonReset":
                    tekst = "&Reset";
                    break;
                // Export hints follow one pattern, "Export to" plus a lower-case format name. A
                // new format needs its own key here.
                case "exportToXLSXHint":
                    tekst = "Export to xlsx";
                    break;
                case "exportToTXTHint":
                    tekst = "Export to txt";
                    break;
                case "exportToCSVHint":
                    tekst = "Export to csv";
                    break;
                case "exportToPDFHint":
                    tekst = "Export to pdf";
                    break;
                case "exportToHTMLHint":
                    tekst = "Export to html";
                    break;
                case "printHint":
                    tekst = "Print";
                    break;
                case "chartsHint":
                    tekst = "Charts";
                    break;
                case "datesList":
                    tekst = "Date";
                    break;
                case "dayNumberList":
                    tekst = "Day number";
                    break;
                case "tabArticles":
                    tekst = "Articles";
                    break;
                case "tabPackages":
                    tekst = "Packages";
                    break;
                case "tabAllArticles":
                    tekst = "All articles";
                    break;
                case "tabAllPackages":
                    tekst = "All packages";
                    break;
                // The tab header keys use an underscore after tabHeaderText, unlike the other keys
                // in the table, and must be requested with that underscore.
                case "tabHeaderText_Name":
                    tekst = "Name";
                    break;
                case "tabHeaderText_VatRate":
                    tekst = "Vat rate";
                    break;
                case "tabHeaderText_Quantity":
                    tekst = "Quantity";
                    break;
                case "tabHeaderText_Value":
                    tekst = "Value";
                    break;

                case "printViewerTitle":
                    tekst = "Print viewer";
                    break;
                case "noPrintoutsAvailable":
                    tekst = "No printouts available";
                    break;
                case "dayListTitle":
                    tekst = "Day list";
                    break;
                case "buttonGoTo":
                    tekst = "&Go to...";
                    break;

                // The export form captions carry access-key ampersands. exportType ends in a colon
                // and a space, so the chosen type can follow directly.
                case "exportFormTitle":
                    tekst = "Export data";
                    break;
                case "exportFormExportButton":
                    tekst = "E&xport";
                    break;
                case "exportType":
                    tekst = "Export type: ";
                    break;
                case "exportFormChosenDay":
                    tekst = "&Chosen day";
                    break;
                case "exportFormSaleDayByDay":
                    tekst = "&Sale day by day";
                    break;
                case "exportFormTotalSale":
                    tekst = "&Total sale";
                    break;
                case "exportFormPackagesDayByDay":
                    tekst = "&Packages day by day";
                    break;
                case "exportFormTotalPackages":
                    tekst = "T&otal packages";
                    break;
                case "exportFormReceiptLinesInChosenDay":
                    tekst = "&Receipt lines in chosen day";
                    break;
                case "exportFormReceiptLinesDayByDay":
                    tekst = "R&eceipt lines day by day";
                    break;
                case "exportFormReceiptLinesAltogether":
                    tekst = "&Receipt lines altogether";
                    break;
                case "exportFormCommentLabel":
                    tekst = "Comment:";
                    break;

                // readFilterVatRateNotActive is the only read-filter entry that describes a state
                // rather than a label.
                case "readFilter":
                    tekst = "Filter";
                    break;
                case "readFilterName":
                    tekst = "Name";
                    break;
                case "readFilterVatRate":
                    tekst = "Vat rate";
                    break;
                case "readFilterVatRateNotActive":
                    tekst = "Not active";
                    break;
                case "readFilterPeriod":
                    tekst = "Period";
                    break;
                case "readFilterAll":
                    tekst = "All";
                    break;
                case "readFilterDates":
                    tekst = "Dates";
                    break;
                case "readFilterNumbers":
                    tekst = "Numbers";
                    break;

                // The "\n" escapes put the reason on a second line of the returned text. This also
                // holds for pdfDllMissing, ionicDllMissing and the update messages below.
                case "excelDllMissing":
                    tekst = "Excelw.dll missing\nCannot export data.";
                    break;
                case "pdfDllMissing":
                    tekst = "Pdfw.dll missing\nCannot export data.";
                    break;
                case "dayStatistics":
                    tekst = "Day statistics";
                    break;
                case "exportErrorsDuringExport":
                    tekst = "Errors during writing file";
                    break;
                case "exportdataSavedSuccessfully":
                    tekst = "File saved successfully";
                    break;
                case "fileSaveTerminated":
                    tekst = "File save has been terminated";
                    break;
                // The quantity, value and receipt column headings are plain words with no
                // placeholders.
                case "totalQuantity":
                    tekst = "Total quantity";
                    break;
                case "totalValue":
                    tekst = "Total value";
                    break;
                case "receiptDate":
                    tekst = "Receipt date";
                    break;
                case "receiptTime":
                    tekst = "Receipt time";
                    break;
                case "receiptNumber":
                    tekst = "Receipt number";
                    break;
                case "receiptPrice":
                    tekst = "Price";
                    break;
                case "saleType":
                    tekst = "Sale type";
                    break;
                case "pluNumber":
                    tekst = "PLU";
                    break;
                case "page":
                    tekst = "Page";
                    break;
                // Chart menu captions each mark a different letter with the ampersand. The
                // marker's position changes which key selects the item, so moving it changes the
                // shortcut.
                case "chartMenuDayHourSale":
                    tekst = "&Hour sale in chosen day";
                    break;
                case "chartMenuWholePeriodSale":
                    tekst = "Sale in wh&ole period";
                    break;
                case "chartMenuDayHourReceipts":
                    tekst = "Hour rece&ipts quantity in chosen day";
                    break;
                case "chartMenuWholePeriodReceipts":
                    tekst = "Recei&pts quantity in whole period";
                    break;
                case "chartMenuDayBestsellers":
                    tekst = "&Bestsellers in chosen day";
                    break;
                case "chartMenuWholePeriodBestsellers":
                    tekst = "Be&stsellers in whole period";
                    break;
                case "chartMenuDayHourArticleHistory":
                    tekst = "Article sale &history in chosen day";
                    break;
                case "chartMenuWholePeriodArticleHistory":
                    tekst = "Ar&ticle sale history in whole period";
                    break;
                case "chartFormTitle":
                    tekst = "Sale analyzer";
                    break;
                case "chartFormLabelSelectText":
                    tekst = "!!! Check area to enlarge";
                    break;
                case "chartFormLabelTypeText":
                    tekst = "Type";
                    break;
                case "chartFormLabelStyleText":
                    tekst = "Style";
                    break;
                case "chartFormLabelColorText":
                    tekst = "Color";
                    break;
                case "chartFormCloseButtonText":
                    tekst = "&Close";
                    break;
                case "chartFormSaveToFileButtonText":
                    tekst = "S&ave to file";
                    break;
                // The 3D caption has a space before the ampersand. The space is returned too and
                // shifts the caption's start.
                case "chartForm3DCheckboxText":
                    tekst = " &3D";
                    break;
                case "chartFormLabelsCheckboxText":
                    tekst = "&Labels";
                    break;
                case "chartFormNoStyleText":
                    tekst = "None";
                    break;
                case "chartFormColumnType":
                    tekst = "Column";
                    break;
                case "chartFormPointType":
                    tekst = "Point";
                    break;
                case "chartFormLineType":
                    tekst = "Line";
                    break;
                case "chartFormSplineType":
                    tekst = "Spline";
                    break;
                case "chartFormBarType":
                    tekst = "Bar";
                    break;
                case "chartFormStackedAreaType":
                    tekst = "Stacked area";
                    break;
                case "chartFormSplineAreaType":
                    tekst = "Spline area";
                    break;
                case "chartFormPieType":
                    tekst = "Pie";
                    break;
                case "chartFormDoughnutType":
                    tekst = "Doughnut";
                    break;
                case "chartFormFileExport":
                    tekst = "File";
                    break;
                case "chartFormSaveFileTitle":
                    tekst = "Save file...";
                    break;
                case "chartFormFileSavedOK":
                    tekst = "Filed saved successfully";
                    break;
                // {0} is a composite-format placeholder. The caller has to pass the text through
                // string.Format with the file name as argument, or the braces appear literally.
                case "chartFileAlreadyExistsDelete":
                    tekst = "File {0} already exists. Do you want to delete it?";
                    break;
                case "chartErrorsOnFileWrite":
                    tekst = "Error saving file";
                    break;
                case "articleSaleHistory":
                    tekst = "Article sale history";
                    break;
                case "articleSaleHistoryDate":
                    tekst = "Date";
                    break;
                case "articleSaleHistoryQuantity":
                    tekst = "Quantity history";
                    break;
                case "articleSaleHistoryPrice":
                    tekst = "Price history";
                    break;
                case "noArticleError":
                    tekst = "Choose article on Sale or Total Sale tab";
                    break;
                case "saleHistoryNoSale":
                    tekst = "No sale history for this article";
                    break;
                case "saleHistoryNoSaleIn":
                    tekst = "in";
                    break;
                // Update-related texts begin here. checkForNewVersion and checkUpdateMenu both
                // mark C as the access letter.
                case "checkForNewVersion":
                    tekst = "&Check for new version automatically";
                    break;
                case "checkUpdateMenu":
                    tekst = "&Check update";
                    break;
                case "ionicDllMissing":
                    tekst = "Ionic.zip.dll missing\nCannot update program.";
                    break;
                // From this case onward each entry returns at once instead of assigning tekst and
                // breaking. The result is the same, because after the switch the method only
                // returns tekst.
                case "errorServerResponseError":
                    return "Server response error!";
                case "infoProgramUpToDate":
                    return "Your program is up-to-date";
                case "questionNewVersionPresent":
                    return "New version is available.\nDo you want to download it?";
                // This text and errorDecompressing end in a colon and a newline, so detail
                // appended after them starts on its own line.
                case "errorFTPConnection":
                    return "FTP connection error:\n";
                case "errorDecompressing":
                    return "Decompression error:\n";
                case "infoProgramReset":
                    return "Program is about to be restarted";
                case "statusDownloadingNewVersion":
                    return "Downloading update...";
                case "statusNewVersionDownloaded":
                    return "Update downloaded, need to restart...";
                // The port number is written into the message. It is not read from any setting, so
                // the text does not follow a change of port elsewhere.
                case "firewallError":
                    return "This error may be caused by a firewall (port 21 being blocked)\nUnblock port 21 or add program do exception list";
                // Ends in a colon and a space so that the version string can be appended directly.
                case "infoProgramHasBeenUpdatedNewVersion":
                    return "Program has been updated.\nCurrent version: ";
                case "chartFormLabelPaletteText":
                    return "Palette";
                case "buttonRestoreDefaultFilter":
                    return "Restore default filter";
                case "operationHasBeenBroken":
                    return "Operation has been interrupted";
                // The text begins with an asterisk and two spaces, so it lines up as a footnote
                // under a marked total wherever it is printed.
                case "inCaseOfDiscountInformation":
                    return "*  In case of a discount/surcharge, packages price will be included in the total sum of the discount/surcharge";
                // An unknown key comes back between question marks, e.g. "foo" gives "?foo?".
                // String concatenation treats null as empty, so a null key yields "??".
                default:
                    tekst = "?" + nazwa + "?";
                    break;
            }
            // Reached after every break, including the default one; the return-style cases above
            // leave earlier and never get here.
            return tekst;
        }
    }
}
