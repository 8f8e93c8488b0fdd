/*
 * Holds program-wide state in static fields: the loaded booking types, cost centers and
 * cost-center groups, the default booking type, the program and database paths, the license and
 * the current user. Lookups by id scan these lists, and Kostenstelle resolves its group through
 * getkstgruppe_from_id. Progpfad must be set before the database path is read or written, and
 * Dbpfad must be set before a connection is requested.
 */
using System;
using System.Collections.Generic;
using FennoTo.hilfsmethoden;
using System.Data.OleDb;

namespace FennoTo.etat_klassen
{
    /// <summary>
    /// enthält die Einstellungen des Programmes
    /// </summary>
    public static class einstellungen
    {
        static Buchungsart standard_buchungsart;

        static string progpfad, dbpfad;

        static lizenz lizenz;

        static user benutzer;

        /// <summary>
        /// The lists start empty rather than null, so lookups made before loading return null
        /// instead of throwing.
        /// </summary>
        static List<Buchungsart> buchungsartliste = new List<Buchungsart>();
        static List<Kostenstelle> kostenstellenliste = new List<Kostenstelle>();
        static List<Kstgruppe> kstgruppenliste = new List<Kstgruppe>();

        /// <summary>
        /// The setter replaces the list instance; code that still holds the previous list keeps
        /// reading the old contents.
        /// </summary>
        public static List<Buchungsart> Buchungsartliste
        {
            get { return einstellungen.buchungsartliste; }
            set { einstellungen.buchungsartliste = value; }
        }



        public static List<Kostenstelle> Kostenstellenliste
        {
            get { return einstellungen.kostenstellenliste; }
            set { einstellungen.kostenstellenliste = value; }
        }



        public static List<Kstgruppe> Kstgruppenliste
        {
            get { return einstellungen.kstgruppenliste; }
            set { einstellungen.kstgruppenliste = value; }
        }



        public static Buchungsart Standard_buchungsart
        {
            get { return einstellungen.standard_buchungsart; }
            set { einstellungen.standard_buchungsart = value; }
        }



        public static string Progpfad
        {
            get { return einstellungen.progpfad; }
            set { einstellungen.progpfad = value; }
        }



        public static string Dbpfad
        {
            get { return einstellungen.dbpfad; }
            set { einstellungen.dbpfad = value; }
        }

        /// <summary>
        /// Builds a predicate that captures ID; List.Find returns the first element that matches,
        /// or null if none does.
        /// </summary>
        static Predicate<Buchungsart> ByID(int ID)
        {
            return delegate(Buchungsart buchungsart)
            {
                return (buchungsart.Id == ID);
            };
        }

        /// <summary>
        /// If ids are duplicated, the element that comes first in the list wins.
        /// </summary>
        public static Buchungsart getbuchungsart_from_id(int _id)
        {
            return buchungsartliste.Find(ByID(_id));
        }

        static Predicate<Kostenstelle> KByID(int ID)
        {
            return delegate(Kostenstelle kst)
            {
                return (kst.Id == ID);
            };
        }

        public static Kostenstelle getkostenstelle_from_id(int _id)
        {
            return kostenstellenliste.Find(KByID(_id));
        }

        static Predicate<Kstgruppe> KGByID(int ID)
        {
            return delegate(Kstgruppe kstg)
            {
                return (kstg.Id == ID);
            };
        }

        public static Kstgruppe getkstgruppe_from_id(int _id)
        {
            return kstgruppenliste.Find(KGByID(_id));
        }


        public static void dbpfadlesen()
        {
            // The file name is appended after a backslash, so with Progpfad "C:\Etat" the file
            // read is "C:\Etat\dbpfad.xml".
            dbpfad = settingsxml.text_einlesen(Progpfad + "\\dbpfad.xml").ToString();
        }


        public static void dbpfadschreiben()
        {
            settingsxml.text_speichern(progpfad + "\\dbpfad.xml", dbpfad);
        }

        
        /// <summary>
        /// Each read builds a new, unopened OleDbConnection to etat-db.mdb inside Dbpfad through
        /// the Jet 4.0 provider; the caller must open and dispose it.
        /// </summary>
        public static OleDbConnection con
        {
            get
            {
                string connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password='DB_PASSWORD_PLACEHOLDER';",
                    dbpfad + "\\etat-db.mdb");
                return new OleDbConnection(connectionString);
            }
        }

        public static lizenz Lizenz { get => lizenz; set => lizenz = value; }

        public static user Benutzer { get => benutzer; set => benutzer = value; }
        
    }
}
