using System;
using System.Data.OleDb;
using System.ComponentModel;

namespace FennoTo.etat_klassen
{
    /// <summary>
    /// Stellt eine Buchungsart der Datenbank dar
    /// </summary>
    public class Buchungsart : INotifyPropertyChanged
    {
        /// <summary>
        /// Marks the default booking type; nothing here clears it on other instances, so several
        /// can carry it at once.
        /// </summary>
        bool standard;
        int id;

        string bezeichnung;

        bool ist_neu, changed;

        bool positiv;

 
        /// <summary>
        /// Empty delegate, so the setters can invoke it without a null check.
        /// </summary>
        PropertyChangedEventHandler nullhandler = delegate { };

        public bool Standard
        {
            get { return standard; }
            set
            {
                if (value != standard)
                {
                    standard = value;
                    nullhandler(this, new PropertyChangedEventArgs("Standard"));
                    changed = true;
                }
            }
        }
        /// <summary>
        /// Gibt einen String der Bezeichnung zurück
        /// </summary>
        /// <returns>Bezeichnung</returns>
        public override string ToString()
        {
            // Builds the display text. Example: positive "Einnahme" marked standard gives "(+)
            // Einnahme (Standard)"; non-positive and not standard gives "(-) Einnahme".
            string s = string.Empty;

            if(standard)
            {
                s = " (Standard)";
            }
            if (positiv)
            {
                return "(+) " + bezeichnung + s;
            }
            else
            {
                return "(-) " + bezeichnung + s;
            }
            
        }


        public int Id
        {
            get { return id; }
        }



        public string Bezeichnung
        {
            get
            {
                return bezeichnung;
            }
            set
            {
                if (value != bezeichnung)
                {
                    bezeichnung = value;
                    nullhandler(this, new PropertyChangedEventArgs("Bezeichnung"));
                    changed = true;
                }
            }
        }



        public bool Ist_neu
        {
            get { return ist_neu; }
            // Ist_neu and Changed assign directly, with no comparison and no notification.
            set { ist_neu = value; }
        }



        public bool Changed
        {
            get { return changed; }
            set { changed = value; }
        }



        /// <summary>
        /// Decides the sign in Buchung.Wert, so changing it flips the value of every booking that
        /// holds this object.
        /// </summary>
        public bool Positiv
        {
            get { return positiv; }
            set
            {
                if (value != positiv)
                {
                    positiv = value;
                    nullhandler(this, new PropertyChangedEventArgs("Positiv"));
                    changed = true;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { nullhandler += value; }
            remove { nullhandler -= value; }
        }

        /// <summary>
        /// Konstruktor für einen Buchungsartfels der Datenbank
        /// </summary>
        /// <param name="_id">ID der Buchungsart</param>
        /// <param name="_bezeichnung">Bezeichnung der Buchungsart</param>
        /// <param name="_positiv">gibt an, ob die Buchungsart positiv ist</param>
        /// <param name="_standard">gibt an, ob die Buchungsart die standard-Buchungsart ist, die das Programm im Hintergrund nutzt</param>
        public Buchungsart(int _id, string _bezeichnung, bool _positiv, bool _standard)
        {
            // Loaded record: not new and unchanged.
            id = _id;
            bezeichnung = _bezeichnung;
            ist_neu = false;
            changed = false;
            positiv = _positiv;
            standard = _standard;
        }

        /// <summary>
        /// Konstuktor für eine neue Bucungsart
        /// </summary>
        /// <param name="_bezeichnung">Bezeichnung der Buchungsart</param>
        /// <param name="_positiv">gibt an, ob die Buchungsart positiv ist</param>
        /// <param name="_standard">gibt an, ob die Buchungsart die standard-Buchungsart ist, die das Programm im Hintergrund nutzt</param>
        public Buchungsart(string _bezeichnung, bool _positiv, bool _standard)
        {
            // New record: Id has no setter and stays 0.
            bezeichnung = _bezeichnung;
            ist_neu = true;
            changed = true;
            positiv = _positiv;
            standard = _standard;
        }
    }
}
