/*
 * Reads and writes booking types in tbl_Buchungsarten, and keeps the standard flag on at most one
 * row when a standard type is saved. Loading the list also stores the flagged row in
 * einstellungen.Standard_buchungsart, so other code can read the default type from there. The rows
 * with IDs 0 and 1 are guarded against update and delete. Deleting any other type moves its
 * bookings to one of those two, chosen by its positiv flag. speichern picks insert or update from
 * the object's Ist_neu and Changed flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FennoTo.etat_klassen;
using System.Data.OleDb;
using System.Windows.Forms;

namespace FennoTo.etat_dbl
{
    /// <summary>
    /// Data access for booking types; every method opens its own connection from
    /// einstellungen.con and disposes it when it returns, also after an error.
    /// </summary>
    public static class buchungsartdaten
    {
        /// <summary>
        /// The reader indexes below follow the column order of the SELECT; positiv and standard
        /// must not be NULL, since a DBNull fails the Boolean casts.
        /// </summary>
        public static List<Buchungsart> getbuchungsartliste()
        {
            List<Buchungsart> _liste = new List<Buchungsart>();
            string _sql = "SELECT ID, Bezeichnung, positiv,standard  from tbl_Buchungsarten";
            using OleDbConnection _con = einstellungen.con;
            OleDbCommand _cmd = new OleDbCommand(_sql, _con);
            _cmd.Connection.Open();
            OleDbDataReader _reader = _cmd.ExecuteReader();
            while (_reader.Read())
            {
                Buchungsart _buchungsart = new Buchungsart((int)_reader[0], _reader[1].ToString(), (Boolean)_reader[2],(Boolean)_reader[3]);
                _liste.Add(_buchungsart);
                // If several rows carry the standard flag, each one overwrites the setting in
                // turn, so the last one read wins; with no flagged row the setting keeps its
                // previous value.
                if (_buchungsart.Standard)
                {
                    einstellungen.Standard_buchungsart = _buchungsart;
                }
            }
            _cmd.Connection.Close();
            return _liste;   
        }
        public static void createbuchungsart(Buchungsart _buchungsart)
        {
            string _sql = "INSERT INTO tbl_Buchungsarten (Bezeichnung, positiv, standard ) VALUES (?,?,?)";
            using OleDbConnection _con = einstellungen.con;
            OleDbCommand _cmd = new OleDbCommand(_sql, _con);
            _cmd.Connection.Open();
            // The flag is cleared on all existing rows before the INSERT runs, so the new row ends
            // up as the only standard one; reversing the order would clear the new row too.
            if (_buchungsart.Standard)
            {
                _cmd.CommandText = "UPDATE tbl_Buchungsarten SET standard = ? ";
                _cmd.Parameters.Clear();
                _cmd.Parameters.AddWithValue("standard", false);
                _cmd.ExecuteNonQuery();
                _cmd.CommandText = _sql;
            }
            // OLE DB binds ? placeholders by position, not by name, so parameters must be added in
            // the column order of the INSERT.
            _cmd.Parameters.Clear();
            _cmd.Parameters.AddWithValue("Bezeichnung", _buchungsart.Bezeichnung);
            _cmd.Parameters.AddWithValue("positiv", _buchungsart.Positiv);
            _cmd.Parameters.AddWithValue("standard", _buchungsart.Standard);
            _cmd.ExecuteNonQuery();
            _cmd.Connection.Close();
        }
        public static void updatebuchungsart(Buchungsart _buchungsart)
        {
            // IDs 0 and 1 are the two types named in the message below; only an Id of 2 or more
            // may be edited.
            if (_buchungsart.Id > 1)
            {
                string _sql = "UPDATE tbl_Buchungsarten SET Bezeichnung = ?,positiv=?, standard=?  WHERE (tbl_Buchungsarten.ID = ?)";
                using OleDbConnection _con = einstellungen.con;
                OleDbCommand _cmd = new OleDbCommand(_sql, _con);
                _cmd.Parameters.Clear();
                _cmd.Parameters.AddWithValue("Bezeichnung", _buchungsart.Bezeichnung);
                _cmd.Parameters.AddWithValue("positiv", _buchungsart.Positiv);
                _cmd.Parameters.AddWithValue("standard", _buchungsart.Standard);
                _cmd.Parameters.AddWithValue("ID", _buchungsart.Id);
                _cmd.Connection.Open();
                _cmd.ExecuteNonQuery();
               
              
                    // Runs after the row's own update and excludes it by Id, so a type saved as
                    // standard clears the flag everywhere else and keeps its own.
                    if (_buchungsart.Standard)
                    {
                        _cmd.CommandText = "UPDATE tbl_Buchungsarten SET standard = ? WHERE (NOT (tbl_Buchungsarten.ID = ?))";
                        _cmd.Parameters.Clear();
                        _cmd.Parameters.AddWithValue("standard", false);                      
                        _cmd.Parameters.AddWithValue("ID", _buchungsart.Id);
                        _cmd.ExecuteNonQuery();
                    }
              
              
                _cmd.Connection.Close();
            }
            else
            {
                MessageBox.Show("Die Buchungsarten \"Einnahme\" und \"Ausgabe\" dürfen nicht berbeitet werden!");
            }
        }
        public static void deletebuchungsart(Buchungsart _buchungsart)
        {
            if (_buchungsart.Id > 1)
            {
                string _sql = "SELECT COUNT(*) AS anzahl FROM tbl_Buchungen WHERE (id_Buchungsart = ?)";
                using OleDbConnection _con = einstellungen.con;
                OleDbCommand _cmd = new OleDbCommand(_sql, _con);
                _cmd.Parameters.Clear();
                _cmd.Parameters.AddWithValue("ID", _buchungsart.Id);
                _cmd.Connection.Open();
                // Counts the bookings still pointing at this type; with zero the confirmation is
                // skipped and _res stays Yes.
                int _anzahl = (int)_cmd.ExecuteScalar();
                DialogResult _res = DialogResult.Yes;
                if (_anzahl > 0)
                {
                    string _positiv;
                    if (_buchungsart.Positiv)
                    {
                        _positiv = "Einnahme";
                    }
                    else
                    {
                        _positiv = "Ausgabe";
                    }
                    // Example: a type with Positiv false that is used in 3 bookings shows 3 and
                    // "Ausgabe"; choosing No leaves both the type and its bookings untouched.
                    _res = MessageBox.Show(string.Format("Diese Buchungsart wird noch in insgesamt {0} Buchungen verwendet. Wenn Sie sie wirklich löschen werden alle diese Buchungen auf die Buchungsart \"{1}\" gesetzt. Wollen Sie das wirklich?", _anzahl.ToString(),_positiv), "Vorsicht!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                }
                if (_res == DialogResult.Yes)

                {
                    _sql = "DELETE FROM tbl_Buchungsarten WHERE (tbl_Buchungsarten.ID = ?)";
                    _cmd.CommandText = _sql;
                    _cmd.Parameters.Clear();
                    _cmd.Parameters.AddWithValue("ID", _buchungsart.Id);
                    _cmd.ExecuteNonQuery();
                    // The deleted row is already gone here, so this clears the flag on every
                    // remaining row except ID 0, and no new standard is chosen.
                    if (_buchungsart.Standard)
                    {
                        _cmd.CommandText = "UPDATE tbl_Buchungsarten SET standard = ? WHERE (NOT (tbl_Buchungsarten.ID = ?))";
                        _cmd.Parameters.Clear();
                        _cmd.Parameters.AddWithValue("standard", false);
                        _cmd.Parameters.AddWithValue("ID", 0);
                        _cmd.ExecuteNonQuery();
                    }
                    // Bookings of a positive type go to ID 0 and all others to ID 1, matching the
                    // name shown in the dialog; the statements run without a transaction, so each
                    // one stays applied even if a later one fails.
                    if (_buchungsart.Positiv)
                    {
                        _cmd.CommandText = "UPDATE tbl_Buchungen SET id_Buchungsart = 0 WHERE (tbl_Buchungen.id_Buchungsart = ?)";
                    }
                    else
                    {
                        _cmd.CommandText = "UPDATE tbl_Buchungen SET id_Buchungsart = 1 WHERE (tbl_Buchungen.id_Buchungsart = ?)";
                    }
                    _cmd.Parameters.Clear();
                    _cmd.Parameters.AddWithValue("ID", _buchungsart.Id);
                    _cmd.ExecuteNonQuery();
                }
                _cmd.Connection.Close();
            }
            else
            {
                MessageBox.Show("Die Buchungsarten \"Einnahme\" und \"Ausgabe\" dürfen nicht berbeitet werden!");
            }
        }
        /// <summary>
        /// An object that is neither new nor changed causes no database access.
        /// </summary>
        public static void speichern(Buchungsart _buchungsart)
        {
            if (_buchungsart.Ist_neu)
            {
                createbuchungsart(_buchungsart);
            }
            else
            {
                if (_buchungsart.Changed)
                {
                    updatebuchungsart(_buchungsart);
                }
            }
        }
    }
}
