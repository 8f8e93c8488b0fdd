/*
 * Holds one change record (a timestamp, a user and an info text) and tracks whether it is new or
 * was edited after construction. The constructor with an id sets both flags to false. The
 * constructor without an id sets both to true and leaves id at 0. The setters mark the record as
 * changed only when the new value really differs from the stored one.
 */
using System;

namespace FennoTo.etat_klassen
{
    public class Aenderung
    {
        bool changed;

        int id;

        DateTime zeitpunkt;

        string info;

        user benutzer;

        bool ist_neu;

        public int Id
        {
            get { return id; }
        }



        public DateTime Zeitpunkt
        {
            get
            {
                return zeitpunkt;
            }
            set
            {
                if (!zeitpunkt.Equals(value))
                {
                    zeitpunkt = value;
                    changed = true;
                }
            }
        }



        public string Info
        {
            get
            {
                return info;
            }
            set
            {
                // The static object.Equals lets null on either side compare without throwing, so
                // assigning the same text twice leaves changed untouched.
                if (!Equals(info, value))
                {
                    info = value;
                    changed = true;
                }
            }
        }



        public user Benutzer
        {
            get
            {
                return benutzer;
            }
            set
            {
                // The user class shown has no Equals override, so this compares references: a
                // separate user instance with identical data still counts as a change.
                if (!Equals(benutzer, value))
                {
                    benutzer = value;
                    changed = true;
                }
            }
        }

        public Aenderung(int _id, DateTime _zeitpunkt, user _user, string _info)
        {
            changed = false;
            ist_neu = false;
            id = _id;
            zeitpunkt = _zeitpunkt;
            benutzer = _user;
            zeitpunkt = _zeitpunkt;
            info = _info;

        }

        public Aenderung(DateTime _zeitpunkt, user _user, string _info)
        {
            changed = true;
            ist_neu = true;
            zeitpunkt = _zeitpunkt;
            benutzer = _user;
            zeitpunkt = _zeitpunkt;
            info = _info;
        }

        public void speichern()
        {
            if (ist_neu)
            {

            }
            else if (changed)
            {
                
            }
        }

        public void loeschen()
        {

        }
    }
}
