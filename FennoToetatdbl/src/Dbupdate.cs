/*
 * Upgrades the database schema in ascending steps, depending on the schema number stored in
 * dbversion. Each step ends by raising that number and committing its own transaction, so a
 * finished step is skipped on the next run.
 */
using System.Linq;
using System.Data.OleDb; // für die OLEDB-Datenbanklasse
using System.Windows.Forms; // evtl. für Messagebox
using FennoTo.etat_klassen;

namespace FennoTo.etat_dbl
{
    public static class dbupdate
    {

        public static void update()
        {
            using OleDbConnection con = einstellungen.con;
            con.Open();
            OleDbCommand olecmd = con.CreateCommand();
            OleDbTransaction tsx = con.BeginTransaction();
            olecmd.Transaction=tsx;
            olecmd.CommandText = "select version from dbversion where id=1";
            // The cast expects an integer column; if there is no row with id 1, ExecuteScalar
            // returns null and the cast throws.
            int version = (int) olecmd.ExecuteScalar();
            

            if (version <= 1)
            {
                olecmd.CommandText = "create table tbl_kstgruppen (ID AUTOINCREMENT NOT NULL PRIMARY KEY, Gruppenbezeichnung text(255) not null)";
                olecmd.ExecuteNonQuery();
                // Group 0 is inserted with an explicit ID so that the next UPDATE can assign every
                // existing cost centre to it.
                olecmd.CommandText = "INSERT INTO tbl_kstgruppen (ID, Gruppenbezeichnung) VALUES (0, 'Standard')";
                olecmd.ExecuteNonQuery();
                olecmd.CommandText = "ALTER table tbl_kostenstellen add column id_gruppe INT";
                olecmd.ExecuteNonQuery();
                olecmd.CommandText = "UPDATE tbl_kostenstellen SET id_gruppe = 0";
                olecmd.ExecuteNonQuery();
                olecmd.CommandText = "update dbversion set version = 2 where id=1";
                olecmd.ExecuteNonQuery();
                
                tsx.Commit();
                // The local version is not re-read, so a database at 1 goes straight on into the
                // next step under a fresh transaction.
                tsx = con.BeginTransaction();
                olecmd.Transaction = tsx;
            }
            if (version <= 2)
            {
                olecmd.CommandText = "ALTER table tbl_kstgruppen add column kuerzel text(255)";
                olecmd.ExecuteNonQuery();
                // The short code is the first two characters of the name; for example, 'Standard'
                // becomes 'St'.
                olecmd.CommandText = "UPDATE tbl_kstgruppen SET kuerzel =  LEFT(Gruppenbezeichnung, 2)";
                olecmd.ExecuteNonQuery();
                olecmd.CommandText = "update dbversion set version = 3 where id=1";
                olecmd.ExecuteNonQuery();

                tsx.Commit();
            }
            con.Close();
        }
    }
}
