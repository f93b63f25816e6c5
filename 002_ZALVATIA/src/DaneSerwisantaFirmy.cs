/*
 * Keeps a shared, file-backed list of service technician records (NIP, name, permission number and
 * an extra uuid field) and persists it with BinaryFormatter. Loading replaces the whole list from
 * the file through a binder that admits only this type, its array and a List of it, then strips
 * spaces and dashes from each permission number. Add, remove and replace edit the in-memory list
 * and then rewrite the entire file. Equality compares trimmed NIP, name and permission number
 * only, so adding a record that matches an existing one changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ZALVATIA
{
    [Serializable]
    public class DaneSerwisantaFirmy
    {
        public string NIPFirmy = "";
        public string imieNazwisko = "";
        public string numerUprawnien = "";
        public string uuidDoWykreslenia = "";

        public const string plikZDanymiSerwisantow = "ofserv.lst";

        /// <summary>
        /// Shared by every method here; saving writes whatever this holds, so records already in
        /// the file are overwritten unless odczytListySerwisantow has loaded them first.
        /// </summary>
        public static List<DaneSerwisantaFirmy> listaSerwisantowFirmy = new List<DaneSerwisantaFirmy>();

        private sealed class ListaSerwisantowBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(DaneSerwisantaFirmy).FullName)
                    return typeof(DaneSerwisantaFirmy);

                if (typeName == typeof(DaneSerwisantaFirmy[]).FullName)
                    return typeof(DaneSerwisantaFirmy[]);

                // A closed generic type name looks like List`1[[ElementType, AssemblyName, ...]],
                // so matching only up to the comma after the element type accepts the list
                // whatever assembly version the file records.
                if (typeName.StartsWith(typeof(List<>).FullName + "[[" + typeof(DaneSerwisantaFirmy).FullName + ","))
                    return typeof(List<DaneSerwisantaFirmy>);

                // The exception is not caught here and reaches the caller of
                // odczytListySerwisantow.
                throw new SerializationException("Niedozwolony typ w pliku: " + typeName);
            }
        }

        public static void odczytListySerwisantow()
        {
            if (File.Exists(plikZDanymiSerwisantow))
            {
                // Resetting the attributes clears read-only, which FileStream would otherwise
                // refuse, since FileMode.Open without an explicit access mode opens for reading
                // and writing.
                File.SetAttributes(plikZDanymiSerwisantow, FileAttributes.Archive);

                using (Stream openFileStream = new FileStream(plikZDanymiSerwisantow, FileMode.Open))
                {
                    BinaryFormatter deserializer = new BinaryFormatter();
                    deserializer.Binder = new ListaSerwisantowBinder();
                    listaSerwisantowFirmy = (List<DaneSerwisantaFirmy>)deserializer.Deserialize(openFileStream);
                }
            }

            // Runs even when no file exists; for example "AB 12-3" becomes "AB123".
            for (int i = 0; i < listaSerwisantowFirmy.Count; i++)
                listaSerwisantowFirmy[i].numerUprawnien = listaSerwisantowFirmy[i].numerUprawnien.Replace(" ", "").Replace("-", "");
        }

        public static void zapisListySerwisantow()
        {
            // The old file is removed before FileMode.Create writes the full list again.
            fileFunctions.skasujPlik(plikZDanymiSerwisantow, true);

            using (Stream saveFileStream = new FileStream(plikZDanymiSerwisantow, FileMode.Create))
            {
                BinaryFormatter serializer = new BinaryFormatter();
                serializer.Serialize(saveFileStream, listaSerwisantowFirmy);
            }
        }

        public static void dodajSerwisanta(DaneSerwisantaFirmy dsf)
        {
            // Normalising before the duplicate check lets "AB-12" match a stored "AB12".
            dsf.numerUprawnien = dsf.numerUprawnien.Replace(" ", "").Replace("-", "");

            foreach (DaneSerwisantaFirmy dsf2 in listaSerwisantowFirmy)
                if (dsf2.Equals(dsf))
                    return;

            listaSerwisantowFirmy.Add(dsf);

            DaneSerwisantaFirmy.zapisListySerwisantow();
        }

        public static void usunSerwisanta(DaneSerwisantaFirmy dsf)
        {
            // Only the first equal record is removed; the file is rewritten even if nothing
            // matched.
            for (int i = 0; i < listaSerwisantowFirmy.Count; i++)
                if (listaSerwisantowFirmy[i].Equals(dsf))
                {
                    listaSerwisantowFirmy.RemoveAt(i);
                    break;
                }

            DaneSerwisantaFirmy.zapisListySerwisantow();
        }

        public static void usunSerwisanta(int index)
        {
            // An index at or beyond Count leaves both the list and the file untouched.
            if (index < listaSerwisantowFirmy.Count)
            {
                listaSerwisantowFirmy.RemoveAt(index);

                DaneSerwisantaFirmy.zapisListySerwisantow();
            }
        }

        /// <summary>
        /// The new record is stored as given, without the space and dash stripping that
        /// dodajSerwisanta applies.
        /// </summary>
        public static void zamienSerwisanta(DaneSerwisantaFirmy dsf, int index)
        {
            if (index < listaSerwisantowFirmy.Count)
            {
                listaSerwisantowFirmy[index] = dsf;

                DaneSerwisantaFirmy.zapisListySerwisantow();
            }
        }

        /// <summary>
        /// Comparison is ordinal and case-sensitive after trimming; uuidDoWykreslenia plays no
        /// part.
        /// </summary>
        private static Boolean teSameDane(DaneSerwisantaFirmy dsf1, DaneSerwisantaFirmy dsf2)
        {
            if (!dsf1.NIPFirmy.Trim().Equals(dsf2.NIPFirmy.Trim()))
                return false;

            if (!dsf1.imieNazwisko.Trim().Equals(dsf2.imieNazwisko.Trim()))
                return false;

            if (!dsf1.numerUprawnien.Trim().Equals(dsf2.numerUprawnien.Trim()))
                return false;

            return true;
        }

        public static bool operator ==(DaneSerwisantaFirmy dsf1, DaneSerwisantaFirmy dsf2)
        {
            return (DaneSerwisantaFirmy.teSameDane(dsf1, dsf2));
        }
        public static bool operator !=(DaneSerwisantaFirmy dsf1, DaneSerwisantaFirmy dsf2)
        {
            return (!DaneSerwisantaFirmy.teSameDane(dsf1, dsf2));
        }
        /// <summary>
        /// Delegates to the == operator, so Equals uses the same three-field rule.
        /// </summary>
        public override bool Equals(object obj)
        {
            DaneSerwisantaFirmy dsf2 = (DaneSerwisantaFirmy)obj;

            if (this == dsf2)
                return (true);

            return (false);
        }
    }
}
