/*
 * Builds a Simple MAPI message from the recipient addresses and attachment paths collected
 * beforehand, then passes it to MAPISendMail so the mail client opens a prefilled compose window.
 * AddAttachment and AddRecipientTo only append to two lists. SendMailPopup marshals each list into
 * an unmanaged array of structures, calls the native function, and then destroys and frees both
 * arrays whatever the outcome. A missing library, or any result other than success or user abort,
 * becomes an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace ZALVATIA
{
    /// <summary>
    /// Mail through the system's Simple MAPI (MAPI32.DLL, MAPISendMail): the mail client's own
    /// compose window opens with the recipients, attachments, subject and body filled in.
    /// Where there is no MAPI library or the client fails, SendMailPopup throws, so the caller
    /// can say the mail was not sent.
    /// </summary>
    public class MAPI
    {
        /// <summary>
        /// Field order and types follow the native message structure exactly under sequential
        /// layout; reordering or retyping any field would shift every later field that the native
        /// side reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        class MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        class MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }

        /// <summary>
        /// The message is a class, so it is marshalled as a pointer to the structure. Zero session
        /// and window handles are passed, and the native side handles logon itself when
        /// MAPI_LOGON_UI is set.
        /// </summary>
        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        static extern int MAPISendMail(IntPtr sess, IntPtr hwnd, MapiMessage message, int flg, int rsv);

        const int MAPI_LOGON_UI = 0x00000001;
        const int MAPI_DIALOG = 0x00000008;
        const int MAPI_TO = 1;
        const int SUCCESS_SUCCESS = 0;
        const int MAPI_USER_ABORT = 1;

        List<string> zalaczniki = new List<string>();
        List<string> odbiorcy = new List<string>();

        public void AddAttachment(string plik)
        {
            zalaczniki.Add(plik);
        }

        public void AddRecipientTo(string adres)
        {
            odbiorcy.Add(adres);
        }

        /// <summary>
        /// Opens the compose window. Closing it unsent counts as done; any other failure throws.
        /// </summary>
        public void SendMailPopup(string temat, string tresc)
        {
            MapiMessage msg = new MapiMessage();
            msg.subject = temat;
            msg.noteText = tresc;
            // Each recipient keeps the plain address as its display name and gets the "SMTP:"
            // prefix on its address. recipCount must equal the array length; an empty list gives a
            // zero pointer with count 0.
            msg.recips = tablica(odbiorcy, a => new MapiRecipDesc() { recipClass = MAPI_TO, name = a, address = "SMTP:" + a });
            msg.recipCount = odbiorcy.Count;
            // In Simple MAPI a position of -1 means the attachment is not placed inside the body
            // text. Only the file name part of the path is shown as the attachment name.
            msg.files = tablica(zalaczniki, p => new MapiFileDesc() { position = -1, path = p, name = Path.GetFileName(p) });
            msg.fileCount = zalaczniki.Count;
            int wynik;
            try
            {
                // The flags combine to 0x9: show a logon prompt if needed, and show the compose
                // dialog instead of sending silently.
                wynik = MAPISendMail(IntPtr.Zero, IntPtr.Zero, msg, MAPI_LOGON_UI | MAPI_DIALOG, 0);
            }
            catch (TypeLoadException)
            {
                // No MAPI32.DLL or no MAPISendMail in it: no mail client is installed.
                throw new Exception("Brak programu pocztowego (MAPI), poczta nie została wysłana");
            }
            finally
            {
                // These calls sit in finally so the unmanaged arrays are released even when the
                // call throws. They rely on the list counts being the same as when the arrays were
                // built.
                zwolnij<MapiRecipDesc>(msg.recips, odbiorcy.Count);
                zwolnij<MapiFileDesc>(msg.files, zalaczniki.Count);
            }
            // A result of MAPI_USER_ABORT (1) means the user closed the window without sending,
            // and it is treated as success.
            if (wynik != SUCCESS_SUCCESS && wynik != MAPI_USER_ABORT)
                throw new Exception("Nie można wysłać poczty (błąd MAPI " + wynik + ")");
        }

        /// <summary>
        /// Allocates one block of size × count bytes and writes each structure at offset i × size.
        /// With three recipients of size N, the block holds 3N bytes and the second entry starts at
        /// p + N. The false argument skips freeing old contents because the block is new. String
        /// fields are copied into unmanaged memory, which zwolnij later releases.
        /// </summary>
        static IntPtr tablica<T>(List<string> dane, Func<string, T> opis)
        {
            if (dane.Count == 0)
                return IntPtr.Zero;
            int rozmiar = Marshal.SizeOf(typeof(T));
            IntPtr p = Marshal.AllocHGlobal(rozmiar * dane.Count);
            for (int i = 0; i < dane.Count; i++)
                Marshal.StructureToPtr(opis(dane[i]), new IntPtr(p.ToInt64() + i * rozmiar), false);
            return p;
        }

        /// <summary>
        /// Calls DestroyStructure on each element to release its marshalled strings, then frees the
        /// whole block. A zero pointer from an empty list returns at once.
        /// </summary>
        static void zwolnij<T>(IntPtr p, int ile)
        {
            if (p == IntPtr.Zero)
                return;
            int rozmiar = Marshal.SizeOf(typeof(T));
            for (int i = 0; i < ile; i++)
                Marshal.DestroyStructure(new IntPtr(p.ToInt64() + i * rozmiar), typeof(T));
            Marshal.FreeHGlobal(p);
        }
    }
}
