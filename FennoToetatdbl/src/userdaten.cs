/*
 * Manages the rows of tbl_user: listing, creation, flag updates, deletion, a name uniqueness check
 * and password handling. Passwords are passed to SQL only as pwhash.getpwhash results. A password
 * check therefore compares hashes in SQL by counting matching rows. New users get the hash of an
 * empty string, and changing a password replaces the stored hash for one ID.
 */
using System;
using System.Linq;
using FennoTo.etat_klassen;
using System.ComponentModel;
using System.Data.OleDb;
using FennoTo.hilfsmethoden;


namespace FennoTo.etat_dbl
{
    public static class userdaten
    {

        #region Methoden für User
        /// <summary>
        /// Gibt Liste der User zurück
        /// Achtung User sind kein FK in tbl_Aenderung 
        /// Änderung verbleiben in der DB wie sie sind!
        /// </summary>
        /// <returns></returns>
        public static BindingList<user> userliste()
        {
            BindingList<user> _liste = new BindingList<user>();
            string _sql = "SELECT ID, Benutzername, admin, etatsverwalten FROM tbl_user ORDER BY Benutzername";
            using OleDbConnection _con = einstellungen.con;
            OleDbCommand _cmd = new OleDbCommand(_sql, _con);
            _cmd.Connection.Open();
            OleDbDataReader _reader = _cmd.ExecuteReader();
            while (_reader.Read())
            {
                // The constructor takes the name before the ID, unlike the column order; admin and
                // etatsverwalten must not be NULL for the Boolean casts.
                user _user = new user(_reader[1].ToString(), (int)_reader[0], (Boolean)_reader[2], (Boolean)_reader[3]);
                _liste.Add(_user);
            }
            _cmd.Connection.Close();
            return _liste;
        }
        public static Boolean checkpwd(int userid, string pwd)
        {
            Boolean retu = false;
            string _sql = "SELECT COUNT(*) AS Anzahlgefunden FROM tbl_user WHERE (ID = ?) AND (pwhash = ?)";
            using OleDbConnection _con = einstellungen.con;
            OleDbCommand _cmd = new OleDbCommand(_sql, _con);
            OleDbParameter _par_1 = new OleDbParameter("ID", userid);
            OleDbParameter _par_2 = new OleDbParameter("pwhash", pwhash.getpwhash(pwd));
            _cmd.Parameters.Add(_par_1);
            _cmd.Parameters.Add(_par_2);
            _cmd.Connection.Open();
            // True only when exactly one row matches both the ID and the hash; a wrong password or
            // an unknown ID counts 0 and gives false.
            retu = ((int)_cmd.ExecuteScalar() == 1) ? true : false;
            _cmd.Connection.Close();
            return retu;
        }
        public static Boolean changepwd(int userid, string pwdneu)
        {
            Boolean retu = false;
            string _sql = "UPDATE tbl_user SET pwhash = ? WHERE (ID = ?)";
            using OleDbConnection _con = einstellungen.con;
            OleDbCommand _cmd = new OleDbCommand(_sql, _con);
            OleDbParameter _par_1 = new OleDbParameter("ID", userid);
            OleDbParameter _par_2 = new OleDbParameter("pwhash", pwhash.getpwhash(pwdneu));
            // The hash is added first because its placeholder in SET comes before the ID
            // placeholder in WHERE; OLE DB ignores the parameter names.
            _cmd.Parameters.Add(_par_2);
            _cmd.Parameters.Add(_par_1);
            _cmd.Connection.Open();
            // Returns false when no row has this ID, since 0 rows are then updated.
            retu = (_cmd.ExecuteNonQuery() == 1) ? true : false;
            _cmd.Connection.Close();
            return retu;
        }
        public static Boolean istpwleer(int userid)
        {
            Boolean retu = false;
            // Tests the length of the stored hash in SQL, not the password itself.
            string _sql = "SELECT LEN(pwhash) AS laenge FROM tbl_user WHERE (ID = ?)";
            using OleDbConnection _con = einstellungen.con;
            OleDbCommand _cmd = new OleDbCommand(_sql, _con);
            OleDbParameter _par_1 = new OleDbParameter("ID", userid);
            _cmd.Parameters.Add(_par_1);
            _cmd.Connection.Open();
            // The user must exist: with no row ExecuteScalar returns null, and unboxing that to
            // int throws; a NULL pwhash yields DBNull, which fails the cast as well.
            retu = ((int)_cmd.ExecuteScalar() == 0) ? true : false;
            _cmd.Connection.Close();
            return retu;
        }
        public static void createuser(user _benutzer)
        {
            string _sql = "INSERT INTO tbl_user (Benutzername, pwhash, admin, etatsverwalten) VALUES (?, ?, ?, ?)";
            using OleDbConnection _con = einstellungen.con;
            OleDbCommand _cmd = new OleDbCommand(_sql, _con);
            _cmd.Parameters.Add(new OleDbParameter("Benutzername", _benutzer.Username));
            // The stored hash comes from an empty password, and the account keeps it until
            // changepwd replaces it.
            _cmd.Parameters.Add(new OleDbParameter("pwhash", pwhash.getpwhash("")));
            _cmd.Parameters.Add(new OleDbParameter("admin", _benutzer.Admin));
            _cmd.Parameters.Add(new OleDbParameter("etatsverwalten", _benutzer.Kostenstellen_verw));
            _cmd.Connection.Open();
            _cmd.ExecuteNonQuery();
            _cmd.Connection.Close();
        }
        public static void updateuser(user _benutzer)
        {
            // Only the two flags change; the user name stays as stored.
            string _sql = "UPDATE tbl_user SET admin = ?,  etatsverwalten = ? where ID=?";
            using OleDbConnection _con = einstellungen.con;
            OleDbCommand _cmd = new OleDbCommand(_sql, _con);
            _cmd.Parameters.Add(new OleDbParameter("admin", _benutzer.Admin));
            _cmd.Parameters.Add(new OleDbParameter("etatsverwalten", _benutzer.Kostenstellen_verw));
            // The parameter name differs from the column, which does not matter because binding is
            // by position.
            _cmd.Parameters.Add(new OleDbParameter("userid", _benutzer.Userid));           
            _cmd.Connection.Open();
            _cmd.ExecuteNonQuery();
            _cmd.Connection.Close();
        }
        public static void deleteuser(user _benutzer)
        {
            string _sql = "delete from tbl_user where ID=?";
            using OleDbConnection _con = einstellungen.con;
            OleDbCommand _cmd = new OleDbCommand(_sql, _con);
            // Only this user row is removed; no related table is changed here.
            _cmd.Parameters.Add(new OleDbParameter("userid", _benutzer.Userid));           
            _cmd.Connection.Open();
            _cmd.ExecuteNonQuery();
            _cmd.Connection.Close();
        }
        public static Boolean username_isnew(String username)
        {
            Boolean retu = false;
            string _sql = "select count(*) as anzahl FROM tbl_user WHERE (Benutzername = ?)";
            using OleDbConnection _con = einstellungen.con;
            OleDbCommand _cmd = new OleDbCommand(_sql, _con);
            OleDbParameter _par_1 = new OleDbParameter("Benutzername", username);
            _cmd.Parameters.Add(_par_1);
            _cmd.Connection.Open();
            // True when no row has this exact Benutzername, so a caller can check a name before
            // calling createuser, which does no such check itself.
            retu = ((int)_cmd.ExecuteScalar() == 0) ? true : false;
            _cmd.Connection.Close();
            return retu;
        }

        #endregion

    }

}
