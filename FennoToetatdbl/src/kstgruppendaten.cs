/*
 * Reads and writes cost centre groups in tbl_kstgruppen, listed by name. Update and delete refuse
 * the group with ID 0 and show a message box instead. Deleting any other group moves its cost
 * centres in tbl_kostenstellen to group 0. speichern inserts new groups and updates existing ones
 * only when Changed.
 */
using System.Collections.Generic;
using System.Linq;
using FennoTo.etat_klassen;
using System.Windows.Forms;
using System.Data.OleDb;

namespace FennoTo.etat_dbl
{
    public static class kstgruppendaten
    {
        /// <summary>
        /// Inserts without a protection check; the new ID is assigned by the database and is not
        /// read back into the object.
        /// </summary>
        public static void createkstgruppe(Kstgruppe _kostenstelle)
        {
            string _sql = "INSERT INTO tbl_kstgruppen (Gruppenbezeichnung,kuerzel) VALUES (?,?)";
            using OleDbConnection _con = einstellungen.con;
            OleDbCommand _cmd = new OleDbCommand(_sql, _con);
            _cmd.Parameters.Clear();
            _cmd.Parameters.AddWithValue("Gruppenbezeichnung", _kostenstelle.Bezeichnung);
            _cmd.Parameters.AddWithValue("kuerzel", _kostenstelle.Kuerzel);
            _cmd.Connection.Open();
            _cmd.ExecuteNonQuery();
            _cmd.Connection.Close();
        }

        public static void updatekstgruppe(Kstgruppe _kostenstelle)
        {
            // ID 0 is the group named "Standard" in the message below; every other Id, negative
            // ones included, is updated.
            if (_kostenstelle.Id != 0)
            {
                string _sql = "UPDATE tbl_kstgruppen SET Gruppenbezeichnung = ?,kuerzel=? WHERE (tbl_kstgruppen.ID = ?)";
                using OleDbConnection _con = einstellungen.con;
                OleDbCommand _cmd = new OleDbCommand(_sql, _con);
                _cmd.Parameters.Clear();
                _cmd.Parameters.AddWithValue("Gruppenbezeichnung", _kostenstelle.Bezeichnung);
                _cmd.Parameters.AddWithValue("kuerzel", _kostenstelle.Kuerzel);
                _cmd.Parameters.AddWithValue("ID", _kostenstelle.Id);
                _cmd.Connection.Open();
                _cmd.ExecuteNonQuery();
                _cmd.Connection.Close();
            }
            else
            {
                 MessageBox.Show("Die Kostenstelle-Gruppe \"Standard\" darf nicht berbeitet werden!");
            }
        }

        public static void deletekstgruppe(Kstgruppe _kostenstelle)
        {
            // Same guard as for updates; group 0 is the target that the reassignment below relies
            // on.
            if (_kostenstelle.Id != 0)
            {
                string _sql = "DELETE FROM tbl_kstgruppen WHERE (tbl_kstgruppen.ID = ?)";
                using OleDbConnection _con = einstellungen.con;
                OleDbCommand _cmd = new OleDbCommand(_sql, _con);
                _cmd.Parameters.Clear();
                _cmd.Parameters.AddWithValue("ID", _kostenstelle.Id);
                _cmd.Connection.Open();
                // The group row is deleted first and its cost centres are moved afterwards, each
                // in its own statement without a transaction.
                _cmd.ExecuteNonQuery();
                // jetzt die Kostenstellen auf default wert wieder setzen damit nicht in der Luft hängen!
                _cmd.CommandText = "UPDATE tbl_kostenstellen SET id_gruppe = 0 WHERE (tbl_kostenstellen.id_gruppe = ?)";

                // The ID parameter added for the DELETE is still in the collection and fills this
                // statement's only placeholder, so only the cost centres of this group are moved.
                _cmd.ExecuteNonQuery();
                _cmd.Connection.Close();
            }
            else
            {
                MessageBox.Show("Die Kostenstellen-Gruppe \"Standard\" darf nicht gelöscht werden!");
            }
        }

        public static void speichern(Kstgruppe _kostenstelle)
        {
            // An unchanged existing group causes no database access.
            if (_kostenstelle.Istneu)
            {
                createkstgruppe(_kostenstelle);
            }
            else
            {
                if (_kostenstelle.Changed)
                {
                    updatekstgruppe(_kostenstelle);
                }
            }
        }

        public static List<Kstgruppe> getkstgruppen()
        {
            List<Kstgruppe> _liste = new List<Kstgruppe>();
            // Gruppenbezeichnung and kuerzel are read with ToString, so a NULL value comes back as
            // an empty string.
            string _sql = "SELECT ID, Gruppenbezeichnung,kuerzel from tbl_kstgruppen order by  Gruppenbezeichnung asc";
            using OleDbConnection _con = einstellungen.con;
            OleDbCommand _cmd = new OleDbCommand(_sql, _con);
            _cmd.Connection.Open();
            OleDbDataReader _reader = _cmd.ExecuteReader();
            while (_reader.Read())
            {
                Kstgruppe _kst = new Kstgruppe((int)_reader[0], _reader[1].ToString(), _reader[2].ToString());
                _liste.Add(_kst);
            }
            _cmd.Connection.Close();
            return _liste;
        }
    }
}
