/*
 * Keeps a rolling in-memory log and can mirror each entry to a text file; it also deletes files or
 * renames them to a backup. Every entry, including command entries and deletion errors, goes
 * through loguj, which is ruled by two static flags, and logowanieR matters only when logowanie is
 * set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DalriZa
{
    class fileFunctions
    {
        public static bool logowanie = false;
        public static bool logowanieR = false;

        const int wielkoscLoga = 500;

        public static String logFileName = "log.txt";
        public static String liniaEnterowa = "\n------------------------\n";
        public static List<String> logOperacji = new List<string>(200);

        public static void logujRozkaz(String s)
        {
            logOperacji.Add(liniaEnterowa);
            loguj("Rozkaz: " + s);
            logOperacji.Add(liniaEnterowa);
        }

        public static void loguj(String s)
        {
            logOperacji.Add(s);
            // Drops the oldest entries first, so the list is trimmed back to the cap after each
            // loguj call.
            while (logOperacji.Count > wielkoscLoga)
            {
                logOperacji.RemoveAt(0);
            }

            if (logowanie)
            {
                // File write errors are swallowed, so logging never interrupts the caller; the
                // entry still stays in memory.
                try
                {
                    System.IO.File.AppendAllText(logFileName, Form1.wersja + "/" + Form1.wersjaZDnia + "::" + DateTime.Now + ":\r\n" + s + "\r\n", Encoding.Default);
                    if (logowanieR)
                    {
                        System.IO.File.AppendAllText(logFileName, rejestr.zapamietaneDane(), Encoding.Default);
                    }
                }
                catch
                {
                    //ignoruj błąd
                }
            }
        }

        public static bool skasujPlik(string nTmp, bool backup)
        {
            try
            {
                if (System.IO.File.Exists(nTmp))
                {

                    // Setting only Archive clears ReadOnly, which would otherwise block the move
                    // or delete.
                    File.SetAttributes(nTmp, FileAttributes.Archive);
                    if (backup)
                    {
                        // File.Move fails if the target exists, so any old backup goes first:
                        // "a.txt" becomes "a.txt.bak".
                        skasujPlik(nTmp + ".bak", false);
                        File.Move(nTmp, nTmp + ".bak");
                    }
                    else
                    {
                        System.IO.File.Delete(nTmp);
                    }
                }
                // Also true when the file did not exist.
                return true;
            }
            catch (Exception e)
            {
                loguj(e.ToString());
                return false;
            }
        }
    }
}
