/*
 * Represents a cost-center group with a label and a short code; both are rendered as "code -
 * label", so kuerzel "A" and bezeichnung "Verwaltung" give "A - Verwaltung". Changed and Istneu
 * are read-only. Outside code can move changed to true only through the Bezeichnung and Kuerzel
 * setters, and it cannot reset it.
 */
using System.ComponentModel;

namespace FennoTo.etat_klassen
{
    /// <summary>
    /// Stellt eine Kostenstellengruppe des Haushalts dar
    /// </summary>
    public class Kstgruppe : INotifyPropertyChanged
    {
        bool istneu, changed;

        int id;

        string bezeichnung, kuerzel;

        public override string ToString()
        {
            return (kuerzel + " - " + bezeichnung);
        }


        public string Bezeichung_mit_Kuerzel
        {
            get { return kuerzel + " - " + bezeichnung; }
        }

        public bool Changed
        {
            get { return changed; }
        }


        public bool Istneu
        {
            get { return istneu; }
        }

        /// <summary>
        /// The empty delegate lets the setters invoke it without a null check; the PropertyChanged
        /// accessors add handlers to it and remove them from it.
        /// </summary>
        PropertyChangedEventHandler nullhandler = delegate { };

        /// <summary>
        /// Konsturktor für Kstgruppe
        /// </summary>
        /// <param name="_id">ID der Gruppe</param>
        /// <param name="_bezeichnung">Bezeichnung der Gruppe</param>
        /// <param name="_kuerzel">Kürzel der Gruppe, wird z. B. als Start der Kostenstellen-Bezeichung verwendet</param>
        public Kstgruppe(int _id, string _bezeichnung, string _kuerzel)
        {
            // Loaded groups keep changed at its default of false, because this constructor never
            // assigns it.
            id = _id;
            bezeichnung = _bezeichnung;
            kuerzel = _kuerzel;
            istneu = false;
        }

        /// <summary>
        /// Konstruktor für Datenbankeintrag
        /// </summary>
        public Kstgruppe(string _bezeichnung, string _kuerzel)
        {
            // id stays 0 for every group built this way, so lookups by id cannot tell such groups
            // apart and return whichever comes first in the list.
            kuerzel = _kuerzel;
            bezeichnung = _bezeichnung;
            istneu = true;
            changed = true;
        }

        public int Id
        {
            get { return id; }
        }



        public string Bezeichnung
        {
            get { return bezeichnung; }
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



        public string Kuerzel
        {
            get { return kuerzel; }
            set
            {
                if (value != kuerzel)
                {
                    kuerzel = value;
                    nullhandler(this, new PropertyChangedEventArgs("Kuerzel"));
                    changed = true;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { nullhandler += value; }
            remove { nullhandler -= value; }
        }
    }
}
