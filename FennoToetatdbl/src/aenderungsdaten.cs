/*
 * Static methods taking an Aenderung for create, update and delete; as written, each returns
 * immediately without reading or writing anything.
 */
using FennoTo.etat_klassen;
using System.Data.OleDb;
using System.Windows.Forms;

namespace FennoTo.etat_dbl
{
    public static class aenderungsdaten
    {
        public static void createaenderung(Aenderung _aenderung)
        {
        }

        public static void updateaenderung(Aenderung _aenderung)
        {
        }

        public static void deleteaenderung(Aenderung _aenderung)
        {
        }
    }
}
