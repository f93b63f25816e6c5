/*
 * Holds MainWnd's process-wide state: version strings, logging and connection flags, a shared menu
 * renderer, two integer-keyed lookup tables for actions and tooltip text, and the enum of function
 * codes. Every field is static, so all MainWnd instances and any other class read and write the
 * same values. Initial values are set once, when the type is first used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZALVATIA
{
    public partial class MainWnd : Okno
    {
        public static string wersja = "2.06o";
        public static string wersjaZDnia = "20.03.2024r.";
        public static bool logowanie = false;
        public static bool logowanieR = false;
        public static constants.ustawienia ustawienia;
        public static bool polaczonyZKasa = false;
        public static menuRenderer mr = new menuRenderer();
        /// <summary>
        /// Keys are plain ints. Adding a key that is already present through Add throws, while
        /// assigning through the indexer replaces the stored entry.
        /// </summary>
        public static Dictionary<int, Action<object>> methodList = new Dictionary<int, Action<object>>();
        public static Dictionary<int, string> toolTips = new Dictionary<int, string>();
        public static bool zmianaLayoutu = false;

        /// <summary>
        /// Stays null until some code assigns a MainWnd instance, so readers must check for null
        /// before using it.
        /// </summary>
        public static MainWnd obiektMain = null;
        public static string poleStatusu = "";
        public static bool checkRAM = true;
        /// <summary>
        /// Private, so only MainWnd code can create instances of this single-string delegate type.
        /// </summary>
        private delegate void ustawStatusDelegate(string txt);

        /// <summary>
        /// Members have no explicit values, so each takes its position: fHowDidIGetHere is 0,
        /// fConnect 1, fShutdown 2 and so on. Inserting or reordering members renumbers every later
        /// one, which changes the integer behind any value already cast or stored.
        /// </summary>
        public enum FunctionCodes
        {
            fHowDidIGetHere,
            fConnect,
            fShutdown,
            fReportFMView,
            fReportFMPrint,
            fReportDaily,
            fReportXDaily,
            fReportDescriptions,
            fReportBlockedItems,
            fPeriodicReports,
            fVat,
            fHeader,
            fGraphicHeader,
            fSettings,
            fDataExchange,
            fScreenSaver,
            fFooterLines,
            fIdent,
            fDisplayBitmaps,
            fSalePricingDelete,
            fClose,
            fPrinterState,
            fPrinterStatus,
            fDisplayTest,
            fPrinterTest,
            fFMTest,
            fDrawerTest,
            fReceiptExample,
            fInvoiceExample,
            fSaleView,
            fCounters,
            fFiskalize,
            fClockView,
            fClockSet,
            fReportClose,
            fSDCardInit,
            fSDCardClose,
            fSDCardPrintouts,
            fHelpOptions,
            fHelpCheckNewVersion,
            fHelpHelp,
            fHelpAbout,
            fnonFiscalForm,
            fAccessCode,
            fItemCheckPrintOut,
            fVisitTelnelix,
            fZetaScreenSaver,
            fShiftReport,
            fEJCardHistoryReport,
            fScreenSaverImages,
            fFullCut,
            fPartialCut,
            fPayInReport,
            fPayOutReport,
            fPaperFeedTest,
            fD10MenuPermissions,
            fOnlineFiscalData,
            fPingSerweraCPD,
            fOnlineServersAddress,
            fFiscalTest,
            fOnlineLogsSettings,
            fOnlineLogsRead,
            fnetTestDefault,
            fNetTestECR,
            fOnlineWifiUpdate,
            fCertsUpdate,
            fPrepareLogsToSP,
            fThermalRSSettings,
            fPrinterRestart,
            fSpecial,
            fProtectedMemoryConf,
            fSendDocuments,
            fRemoveToken,
            fNewBook,
            fBookList,
            fEKKRService,
            fIntervention,
            fKW3aDisplayTest,
            fEuroposConfiguration,
            feReceiptPrintReceipt,
            feReceiptPrintQRCode,
            feReceiptGetLink,
            fPrinterTypeChange,
            fVirtualPrinter,
            fDocumentsDownload,
            fFactoryService
        }

    }
}
