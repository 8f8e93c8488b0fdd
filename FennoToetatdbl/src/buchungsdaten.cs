/*
 * Loads, inserts, updates and deletes bookings in tbl_Buchungen. The list is read in date order,
 * and each row's cost centre and booking type ids are resolved through einstellungen lookups, so
 * each Buchung carries both the raw id and the matching object. Writes take the ids from the
 * attached Kostenstelle and Buchungsart objects, store the date without its time part and pass the
 * amount as double. speichern chooses insert or update from Ist_neu and Changed.
 */
using System;
using System.Collections.Generic;
using FennoTo.etat_klassen;
using System.Data.OleDb;
using System.Windows.Forms;
using FennoTo.hilfsmethoden;

namespace FennoTo.etat_dbl
{
    /// <summary>
    /// Data access for bookings in tbl_Buchungen, listed by date.
    /// </summary>
    public static class buchungsdaten
    {
      
            #region methoden für die Buchungsliste
            public static List<Buchung> getbuchungsliste()
            {
            List<Buchung> _liste = new List<Buchung>();
            string _sql = @"SELECT ID, id_Kostenstelle, id_Buchungsart, Datum, virtuelle_Buchung, Bezeichnung, Betrag
                          FROM tbl_Buchungen ORDER BY Datum";
            using OleDbConnection _con = einstellungen.con;
            OleDbCommand _cmd = new OleDbCommand(_sql, _con);
            _cmd.Connection.Open();
            OleDbDataReader _reader = _cmd.ExecuteReader();

            while (_reader.Read())
            {
                // Reader indexes follow the SELECT: 0 ID, 1 id_Kostenstelle, 2 id_Buchungsart, 3
                // Datum, 4 virtuelle_Buchung, 5 Bezeichnung, 6 Betrag. The constructor takes them
                // in its own order, and Betrag must arrive as decimal or the cast throws.
                Buchung _buchung = new Buchung((int)_reader[0],
                                               _reader[5].ToString(),
                                               (decimal)_reader[6],
                                               (int)_reader[1],
                                               einstellungen.getkostenstelle_from_id((int)_reader[1]),
                                               (int)_reader[2],
                                                 einstellungen.getbuchungsart_from_id((int)_reader[2]),
                                                (Boolean)_reader[4],
                                               (DateTime)_reader[3]);
                _liste.Add(_buchung);
            }
                _cmd.Connection.Close();
                return _liste;
            }
            public static void createbuchung(Buchung _buchung)
            {
                string _sql = @"INSERT INTO tbl_Buchungen (id_Kostenstelle, id_Buchungsart, Datum, virtuelle_Buchung, Bezeichnung, Betrag)
                        VALUES (?, ?, ?, ?, ?, ?)";
                using OleDbConnection _con = einstellungen.con;
                OleDbCommand _cmd = new OleDbCommand(_sql, _con);
                // Parameters bind by position to the ? placeholders, so their order must match the
                // column list; the ids are taken from Kostenstelle.Id and Buchungsart.Id of the
                // attached objects.
                _cmd.Parameters.Clear();
                _cmd.Parameters.AddWithValue("id_Kostenstelle",_buchung.Kostenstelle.Id);
                _cmd.Parameters.AddWithValue("id_Buchungsart", _buchung.Buchungsart.Id);
                // .Date drops the time, so a booking entered at 14:30 is stored at midnight of the
                // same day.
                _cmd.Parameters.AddWithValue("Datum", _buchung.Buchungsdatum.Date);
                _cmd.Parameters.AddWithValue("virtuelle_Buchung", _buchung.Virtuell);
                _cmd.Parameters.AddWithValue("Bezeichnung", _buchung.Bezeichnung);
                // The amount is written as double, although the list reads it back as decimal.
                _cmd.Parameters.AddWithValue("Betrag", (double)_buchung.Betrag);
                _cmd.Connection.Open();
                _cmd.ExecuteNonQuery();
                _cmd.Connection.Close();
            }
            public static void updatebuchung(Buchung _buchung)
            {
                string _sql = @"UPDATE tbl_Buchungen 
                        SET id_Kostenstelle = ?, id_Buchungsart = ?, Datum = ?, virtuelle_Buchung = ?, Bezeichnung = ?, Betrag = ?
                        WHERE (tbl_Buchungen.ID = ?)";
                using OleDbConnection _con = einstellungen.con;
                OleDbCommand _cmd = new OleDbCommand(_sql, _con);
                _cmd.Parameters.Clear();
                _cmd.Parameters.AddWithValue("id_Kostenstelle", _buchung.Kostenstelle.Id);
                _cmd.Parameters.AddWithValue("id_Buchungsart", _buchung.Buchungsart.Id);
                _cmd.Parameters.AddWithValue("Datum", _buchung.Buchungsdatum.Date);
                _cmd.Parameters.AddWithValue("virtuelle_Buchung", _buchung.Virtuell);
                _cmd.Parameters.AddWithValue("Bezeichnung", _buchung.Bezeichnung);
                _cmd.Parameters.AddWithValue("Betrag", (double)_buchung.Betrag);
                // ID is added last because the WHERE placeholder comes after the six SET
                // placeholders.
                _cmd.Parameters.AddWithValue("ID", _buchung.Id);
                _cmd.Connection.Open();
                _cmd.ExecuteNonQuery();
                _cmd.Connection.Close();
            }
            public static void deletebuchung(Buchung _buchung)
            {
                // Only the booking row with this Id is removed; no other table is touched here.
                string _sql = "DELETE FROM tbl_Buchungen WHERE (ID = ?)";
                using OleDbConnection _con = einstellungen.con;
                OleDbCommand _cmd = new OleDbCommand(_sql, _con);
                _cmd.Parameters.Clear();
                _cmd.Parameters.AddWithValue("ID", _buchung.Id);
                _cmd.Connection.Open();
                _cmd.ExecuteNonQuery();
                _cmd.Connection.Close();
            }
            public static void speichern(Buchung _buchung)
            {
                // New bookings are inserted regardless of Changed; existing ones are written only
                // when Changed is set.
                if (_buchung.Ist_neu)
                {
                    createbuchung(_buchung);
                }
                else
                {
                    if (_buchung.Changed)
                    {
                        updatebuchung(_buchung);
                    }
                }
            }
            #endregion
    }
}
