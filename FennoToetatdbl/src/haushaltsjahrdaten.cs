/*
 * Loads all fiscal years with one budget amount per cost centre, and saves edited years and
 * amounts back. Loading reads the cost centre list first, then the years ordered by Start and
 * Ende. It then runs one scalar query per year and cost centre pair on the same connection,
 * filling in zero where tbl_Etat has no row. Saving runs every statement in a single transaction.
 * New years are inserted and their generated ID is fetched at once for their amounts; existing
 * years are updated when changed. Each amount is inserted when new, or updated when changed, with
 * an insert as fallback when no row matched.
 */
using System;
using System.Collections.Generic;
using FennoTo.etat_klassen;
using System.Data.OleDb;
using System.Windows.Forms;

namespace FennoTo.etat_dbl
{
    public static class haushaltsjahrdaten
    {
        /// <summary>
        /// Every returned year gets exactly one kst_anzatz per cost centre, in the order of the
        /// cost centre list, whether or not tbl_Etat holds a row for it.
        /// </summary>
        static public List<haushaltsjahr> gethaushaltsjahre()
        {
            //Liste Kostenstellen als Vorlage für das Laden der Einzelnen Ansätze. Wenn nicht existent wird er aufgefüllt
            List<Kostenstelle> _kst_list = kostenstellendaten.getkostenstellenliste();
            List<haushaltsjahr> _hh_list = new List<haushaltsjahr>();
            string _sql = "SELECT ID, Bezeichnung, Start, Ende FROM tbl_Haushaltsjahr ORDER BY Start, Ende";
            using OleDbConnection _con = einstellungen.con;
            OleDbCommand _cmd = new OleDbCommand(_sql, _con);                   
            _cmd.Connection.Open();
            OleDbDataReader _reader = _cmd.ExecuteReader();
            while (_reader.Read())
            {
                //eine Klasse Haushaltsjahr 
                haushaltsjahr _hh = new haushaltsjahr((int)_reader[0], (DateTime)_reader[2], (DateTime)_reader[3], _reader[1].ToString());
                _hh_list.Add(_hh);
              
            }
            // The reader must be closed before the same connection runs another command; while it
            // is still open, the scalar queries below would fail.
            _reader.Close();
            // hier bekommen wir jetzt alle Haushaltsjahre geladen. Jetzt holen wir uns die ansätze zu denen:
            // alle Ansätze brauchen wir nicht da überhaupt kein Ansatz == kein Active => also wird aufgefüllt mit 0

            _sql = "SELECT Summe FROM tbl_Etat WHERE (id_Haushaltsjahr = ?) AND (id_kostenstelle = ?)";
            // The command object is reused with new text and keeps its open connection. Example: 3
            // years and 10 cost centres give 30 scalar queries.
            _cmd.CommandText = _sql;
            object _wert;
            decimal _summe;
            kst_anzatz _ka ;
          
            foreach (haushaltsjahr hhj in _hh_list)
            {
                // The list is cleared first, so its amounts come only from this load.
                hhj.Kst_ansatz_liste.Clear();
                foreach (Kostenstelle _kst in _kst_list)
                {
                    _cmd.Parameters.Clear();
                    _cmd.Parameters.AddWithValue("id_Haushaltsjahr", hhj.Id);
                    _cmd.Parameters.AddWithValue("id_kostenstelle", _kst.Id);
                    _wert = _cmd.ExecuteScalar();
                    // ExecuteScalar returns null when no row matches, and that becomes 0; a row
                    // whose Summe is NULL returns DBNull instead, so stored sums must not be NULL
                    // for the decimal cast.
                    if (_wert == null)     
                    {
                        _summe = 0;
                    }
                    else
                       
                    {
                        _summe = (decimal)_wert;
                       
                    }
                    _ka = new kst_anzatz(_kst.Id, _kst.Bezeichnung, _kst.Veraltet, _kst.Kstgruppen_id, _summe);
                    hhj.Kst_ansatz_liste.Add(_ka);

                }

            }
            _cmd.Connection.Close();
            // einfach zurückgeben 
            return _hh_list;


            
        }

        /// <summary>
        /// All statements run on one connection under one transaction; if any of them throws,
        /// Commit is not reached and nothing from this call is committed.
        /// </summary>
        public static void haushaltsjahrliste_speichern(List<haushaltsjahr> hhjliste)
        {
            string _sql_create_hhj = "INSERT INTO tbl_Haushaltsjahr (Bezeichnung, Start, Ende) VALUES (?, ?, ?)";
            string _sql_update_hhj = "UPDATE tbl_Haushaltsjahr SET Bezeichnung = ?, Start = ?, Ende = ? WHERE (tbl_Haushaltsjahr.ID = ?)";
            string _sql_create_etat = "INSERT INTO tbl_Etat (id_Haushaltsjahr, id_kostenstelle, Summe) VALUES (?, ?, ?)";
            string _sql_update_etat = "UPDATE tbl_Etat SET Summe = ? WHERE (tbl_Etat.id_Haushaltsjahr = ?) AND (tbl_Etat.id_kostenstelle = ?)";
            using OleDbConnection _con = einstellungen.con;
            _con.Open();
            OleDbCommand _cmd = _con.CreateCommand();
            // Every command on a connection with an open transaction must have that transaction
            // assigned, so it is set once on the reused command.
            OleDbTransaction _tran = _con.BeginTransaction();
            _cmd.Transaction = _tran;
            int _hhjid;
            foreach (haushaltsjahr _hh in hhjliste)
            {
                if (_hh.Istneu)
                {
                    _cmd.CommandText = _sql_create_hhj;
                    _cmd.Parameters.Clear();
                    _cmd.Parameters.AddWithValue("Bezeichnung", _hh.Bezeichnung);
                    _cmd.Parameters.AddWithValue("Start", _hh.Beginn.Date);
                    _cmd.Parameters.AddWithValue("Ende", _hh.Ende.Date);
                    _cmd.ExecuteNonQuery();
                    _cmd.Parameters.Clear();
                    // @@Identity gives the last autonumber generated on this connection, so it
                    // must run directly after the INSERT and before any other insert; its value
                    // becomes the foreign key for this year's amounts.
                    _cmd.CommandText = "Select @@Identity";
                    _hhjid = (int)_cmd.ExecuteScalar();
                    foreach (kst_anzatz _kst in _hh.Kst_ansatz_liste)
                    {
                        // An amount that is neither new nor changed is skipped.
                        if (_kst.Ist_neu)
                        {
                            _cmd.CommandText = _sql_create_etat;
                            _cmd.Parameters.Clear();
                            _cmd.Parameters.AddWithValue("id_Haushaltsjahr", _hhjid);
                            _cmd.Parameters.AddWithValue("id_kostenstelle", _kst.Id);
                            _cmd.Parameters.AddWithValue("Summe", (double)_kst.Betrag);
                            _cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            // For a new year no tbl_Etat rows exist yet, so this update affects 0
                            // rows and falls through to the insert below.
                            if (_kst.Changed)
                            {
                                _cmd.CommandText = _sql_update_etat;
                                _cmd.Parameters.Clear();
                                _cmd.Parameters.AddWithValue("Summe", (double)_kst.Betrag);
                                _cmd.Parameters.AddWithValue("id_Haushaltsjahr", _hhjid);
                                _cmd.Parameters.AddWithValue("id_kostenstelle", _kst.Id);
                                // ExecuteNonQuery returns the number of rows updated; 0 means the
                                // year and cost centre pair has no row yet.
                                int _anzahlcreate = _cmd.ExecuteNonQuery();
                                // wenn update nicht gefunden wird dan Create!!
                                if (_anzahlcreate == 0)
                                {
                                    _cmd.CommandText = _sql_create_etat;
                                    _cmd.Parameters.Clear();
                                    _cmd.Parameters.AddWithValue("id_Haushaltsjahr", _hhjid);
                                    _cmd.Parameters.AddWithValue("id_kostenstelle", _kst.Id);
                                    _cmd.Parameters.AddWithValue("Summe", (double)_kst.Betrag);
                                    _cmd.ExecuteNonQuery();
                                }

                            }
                        }

                    }

                }
                else
                {
                    // The year row is written only when Changed, but its amounts below are
                    // processed either way, so edited amounts are saved even for an unchanged
                    // year.
                    if (_hh.Changed)
                    {
                        _cmd.CommandText = _sql_update_hhj;
                        _cmd.Parameters.Clear();
                        _cmd.Parameters.AddWithValue("Bezeichnung", _hh.Bezeichnung);
                        _cmd.Parameters.AddWithValue("Start", _hh.Beginn.Date);
                        _cmd.Parameters.AddWithValue("Ende", _hh.Ende.Date);
                        _cmd.Parameters.AddWithValue("ID", _hh.Id);
                        _cmd.ExecuteNonQuery();
                    }
                    // hier wirds ziemlich gemein!!!
                    foreach (kst_anzatz _kst in _hh.Kst_ansatz_liste)
                    {
                        // Same handling as for new years, but keyed by the year's existing Id.
                        if (_kst.Ist_neu)
                        {
                            _cmd.CommandText = _sql_create_etat;
                            _cmd.Parameters.Clear();
                            _cmd.Parameters.AddWithValue("id_Haushaltsjahr", _hh.Id);
                            _cmd.Parameters.AddWithValue("id_kostenstelle", _kst.Id);
                            _cmd.Parameters.AddWithValue("Summe", (double)_kst.Betrag);
                            _cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            if (_kst.Changed)
                            {
                                _cmd.CommandText = _sql_update_etat;
                                _cmd.Parameters.Clear();
                                // Parameter order follows the statement: Summe for SET first, then
                                // year and cost centre for WHERE.
                                _cmd.Parameters.AddWithValue("Summe", (double)_kst.Betrag);
                                _cmd.Parameters.AddWithValue("id_Haushaltsjahr", _hh.Id);
                                _cmd.Parameters.AddWithValue("id_kostenstelle", _kst.Id);
                                int _anzahlcreate = _cmd.ExecuteNonQuery();
                                // wenn update nicht gefunden wird dan Create!!
                                if (_anzahlcreate == 0)
                                {
                                    _cmd.CommandText = _sql_create_etat;
                                    _cmd.Parameters.Clear();
                                    _cmd.Parameters.AddWithValue("id_Haushaltsjahr", _hh.Id);
                                    _cmd.Parameters.AddWithValue("id_kostenstelle", _kst.Id);
                                    _cmd.Parameters.AddWithValue("Summe", (double)_kst.Betrag);
                                    _cmd.ExecuteNonQuery();
                                }

                            }
                        }        
                       
                    }
                
                }
            }
           
            // Commit runs only after every year and amount has been written; the Istneu, Ist_neu
            // and Changed flags are not reset here.
            _tran.Commit() ;
            _con.Close();
        }

    }
    
}
