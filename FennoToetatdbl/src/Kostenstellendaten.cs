/*
 * Reads and writes cost-centre rows in tbl_kostenstellen through OLE DB commands with ?
 * placeholders. speichern chooses between insert and update from the object's Ist_neu and Changed
 * flags. Update and delete refuse the record with Id 0 and show a message box instead. Delete also
 * sets bookings that pointed at the removed row to 0. The list loader returns every row, sorted by
 * the alt flag descending and then by name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb; // für die OLEDB-Datenbanklasse
using System.Windows.Forms; // evtl. für Messagebox
using System.Drawing; // evtl. für Font

using FennoTo.etat_klassen;


namespace FennoTo.etat_dbl
{
    /// <summary>
    /// Each method opens its own connection from einstellungen.con and disposes it when it returns,
    /// also after an error.
    /// </summary>
    public static class kostenstellendaten
    {
        /// <summary>
        /// Fügt eine neue Kostenstelle ein
        /// </summary>
        /// <param name="_kostenstelle">Kostenstelle</param>
        public static void createkostenstelle(Kostenstelle _kostenstelle)
        {
            
                // ID is left out so the database assigns it; the generated value is not read back
                // into the object.
                string mysql = "INSERT INTO tbl_kostenstellen (Bezeichnung,id_gruppe) VALUES (?,?)";
                using OleDbConnection myoledbconnection = einstellungen.con;
                OleDbCommand myoledbcommand = new OleDbCommand(mysql, myoledbconnection);

                // Parameterliste leeren
                myoledbcommand.Parameters.Clear();

                // Parameter setzen
                myoledbcommand.Parameters.AddWithValue("Bezeichnung", _kostenstelle.Bezeichnung);
                // OLE DB binds ? placeholders by position, not by name, so the AddWithValue calls
                // must follow the order of the ? marks in the SQL.
                myoledbcommand.Parameters.AddWithValue("id_gruppe", _kostenstelle.Kstgruppen_id);

                //... und los
                myoledbcommand.Connection.Open();
                myoledbcommand.ExecuteNonQuery();
                myoledbcommand.Connection.Close();
            
        }

        /// <summary>
        /// Ändert eine Kostenstelle
        /// </summary>
        /// <param name="_kostenstelle">Kostenstelle</param>
        public static void updatekostenstelle(Kostenstelle _kostenstelle)
        {
            // Id 0 is the "unbekannt" cost centre that delete redirects bookings to, so it must
            // not be renamed, flagged as old or moved to another group.
            if (_kostenstelle.Id != 0)
            {
                string mysql = "UPDATE tbl_kostenstellen SET Bezeichnung = ?, alt=?, id_gruppe=? WHERE (tbl_kostenstellen.ID = ?)";
                using OleDbConnection myoledbconnection = einstellungen.con;
                OleDbCommand myoledbcommand = new OleDbCommand(mysql, myoledbconnection);

                // Parameterliste leeren
                myoledbcommand.Parameters.Clear();

                // Parameter setzen

                myoledbcommand.Parameters.AddWithValue("Bezeichnung", _kostenstelle.Bezeichnung);
                myoledbcommand.Parameters.AddWithValue("alt", _kostenstelle.Veraltet);
                myoledbcommand.Parameters.AddWithValue("id_gruppe", _kostenstelle.Kstgruppen_id);
                // ID is added last because it fills the fourth ?, the one in the WHERE clause.
                myoledbcommand.Parameters.AddWithValue("ID", _kostenstelle.Id);
                //... und los
                myoledbcommand.Connection.Open();
                myoledbcommand.ExecuteNonQuery();
                myoledbcommand.Connection.Close();
            }
            else
            {
                MessageBox.Show("Die Kostenstelle \"unbekannt\" darf nicht berbeitet werden!");
            }
        }

        /// <summary>
        /// Löscht eine Kostenstelle und entfernt die KST-Verweise in der Buchungstabelle
        /// </summary>
        /// <param name="_kostenstelle">Kostenstelle</param>
        public static void deletekostenstelle(Kostenstelle _kostenstelle)
        {
            if (_kostenstelle.Id != 0)
            {
                string mysql = "DELETE FROM tbl_kostenstellen WHERE (tbl_kostenstellen.ID = ?)";
                using OleDbConnection myoledbconnection = einstellungen.con;
                OleDbCommand myoledbcommand = new OleDbCommand(mysql, myoledbconnection);

                // Parameterliste leeren
                myoledbcommand.Parameters.Clear();

                // Parameter setzen
                myoledbcommand.Parameters.AddWithValue("ID", _kostenstelle.Id);

                // Kostenstelle löschen
                myoledbcommand.Connection.Open();
                myoledbcommand.ExecuteNonQuery();

                // KST-Verweise entfernen
                myoledbcommand.CommandText = "UPDATE tbl_Buchungen SET id_Kostenstelle = 0 WHERE (tbl_Buchungen.id_Kostenstelle = ?)";
                myoledbcommand.ExecuteNonQuery();

                myoledbcommand.Connection.Close();
            }
            else
            {
                MessageBox.Show("Die Kostenstelle \"unbekannt\" darf nicht gelöscht werden!");
            }
        }


        /// <summary>
        /// Speichert die Kostenstelle
        /// </summary>
        /// <param name="_kostenstelle"></param>
        public static void speichern(Kostenstelle _kostenstelle)
        {
            // A new object is always inserted; an existing one is written only when Changed is
            // set, so an unchanged object causes no database access.
            if (_kostenstelle.Ist_neu)
            {
                createkostenstelle(_kostenstelle);
            }
            else
            {
                // If update refuses Id 0, speichern does not report it to its caller; only the
                // message box appears.
                if (_kostenstelle.Changed)
                {
                    updatekostenstelle(_kostenstelle);
                }
            }
        }

        /// <summary>
        /// Liest die Kostenstellenliste aus der Datenbank
        /// </summary>
        /// <returns>List (of Kostenstellen)</returns>
        public static List<Kostenstelle> getkostenstellenliste()
        {
            List<Kostenstelle> kostenstellen = new List<Kostenstelle>();

            string sql = "SELECT ID, bezeichnung,alt, id_gruppe from tbl_kostenstellen order by alt desc, bezeichnung asc";
            using OleDbConnection myoledbconnection = einstellungen.con;
            OleDbCommand myoledbcommand = new OleDbCommand(sql, myoledbconnection);

            myoledbcommand.Connection.Open();
            OleDbDataReader mydatareader = myoledbcommand.ExecuteReader();
            while (mydatareader.Read())
            {
                // Columns are read by index in SELECT order, and the direct casts require non-NULL
                // ID, alt and id_gruppe values in every row.
                Kostenstelle temp_kostenstelle = new Kostenstelle(
                    (int)mydatareader[0],           // ID
                    mydatareader[1].ToString(),     // Bezeichnung
                    (bool)mydatareader[2],          // alt
                    (int)mydatareader[3]            // id_gruppe
                    );

                kostenstellen.Add(temp_kostenstelle);
            }
            myoledbcommand.Connection.Close();
            // An empty table gives an empty list, never null.
            return kostenstellen;
        }
    }
}
