using System;
using System.Diagnostics;
using System.IO;
using FennoTo.etat_klassen;
using FennoTo.etat_dbl;
using Xunit;

// Die Tests teilen den statischen Zustand von einstellungen
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FennoTo.Tests
{
    /// <summary>
    /// Frische Datenbank aus etat-db.sql in einem temporären Ordner
    /// </summary>
    static class testdatenbank
    {
        /// <summary>
        /// Legt die Datenbank in Version 1 an und setzt einstellungen.Dbpfad darauf
        /// </summary>
        public static void erstellen()
        {
            einstellungen.Dbpfad = ordner();
            abfrage(".read '" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "etat-db.sql") + "'");
        }

        /// <summary>
        /// Legt einen leeren temporären Ordner an
        /// </summary>
        public static string ordner()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fennoto-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// Wie Program: Datenbank aktualisieren und die Listen laden
        /// </summary>
        public static void neu()
        {
            erstellen();
            dbupdate.update();
            einstellungen.Buchungsartliste = buchungsartdaten.getbuchungsartliste();
            einstellungen.Kstgruppenliste = kstgruppendaten.getkstgruppen();
            einstellungen.Kostenstellenliste = kostenstellendaten.getkostenstellenliste();
        }

        /// <summary>
        /// Führt einen Befehl mit sqlite3 auf der Datenbank aus und gibt die Ausgabe zurück
        /// </summary>
        public static string abfrage(string befehl)
        {
            ProcessStartInfo info = new ProcessStartInfo("sqlite3", "\"" + Path.Combine(einstellungen.Dbpfad, "etat-db.mdb") + "\" \"" + befehl + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Process p = Process.Start(info);
            string ausgabe = p.StandardOutput.ReadToEnd().Trim();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            return ausgabe;
        }
    }
}
