using System.ComponentModel;

namespace FennoTo.etat_klassen
{
    /// <summary>
    /// Cost centre. Its group is not held as an object but looked up by kstgruppen_id in
    /// einstellungen.Kstgruppenliste on every access.
    /// </summary>
    public class Kostenstelle : INotifyPropertyChanged
    {
        int id;

        string bezeichnung;

        bool ist_neu;

        bool veraltet;

        bool changed;

        int kstgruppen_id;

        /// <summary>
        /// Überschreibt die ToString()-Methode
        /// </summary>
        /// <returns>Bezeichnung der KSt</returns>
        public override string ToString()
        {
            // Requires a group with kstgruppen_id in Kstgruppenliste; otherwise
            // Kostenstellengruppe is null and reading Kuerzel throws.
            if (veraltet)
            {
                return Kostenstellengruppe.Kuerzel + " - " + bezeichnung + " (veraltet)";
            }
            else
            {
                return Kostenstellengruppe.Kuerzel + " - " + bezeichnung;
            }
            
        }
               

        public int Id
        {
            get { return id; }
        }

        /// <summary>
        /// Gibt die Bezeichnung mit der Gruppenbezeichnung zurück
        /// </summary>
        public string Bezeichnung_mit_Gruppe
        {
            get
            {
                if (veraltet)
                {
                    return Kostenstellengruppe.Kuerzel + " - " + bezeichnung + " (veraltet)";
                }
                else
                {
                    return Kostenstellengruppe.Kuerzel + " - " + bezeichnung;
                }
                
            }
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


        /// <summary>
        /// Resolved on each read, so it follows the current contents of Kstgruppenliste and is null
        /// for an id not in that list.
        /// </summary>
        public Kstgruppe Kostenstellengruppe
        {
            get { return einstellungen.getkstgruppe_from_id(kstgruppen_id); }
        }

        /// <summary>
        /// Zeigt an, ob es sich um einen neuen Datensatz handelt
        /// </summary>
        public bool Ist_neu
        {
            // Unlike the value setters, Ist_neu and Changed assign the flag directly without a
            // comparison or a notification, so Changed can be reset to false.
            get { return ist_neu; }
            set { ist_neu = value;}
        }


        /// <summary>
        /// Zeigt an, ob es sich um ein veraltetes Konto handelt, aus der Benutzung herausgenommen wurde
        /// </summary>
        public bool Veraltet
        {
            get
            {
                return veraltet;
            }
            set
            {
                // This setter marks changed before notifying, so a handler already sees Changed as
                // true; the other setters notify first.
                if (value != veraltet)
                {
                    veraltet = value;
                    changed = true;
                    nullhandler(this, new PropertyChangedEventArgs("Veraltet"));
                }
            }
        }

        /// <summary>
        /// Zeigt an, ob seit dem letzten Laden / Speichern Änderungen vorgenommen wurden
        /// </summary>
        public bool Changed
        {
            get { return changed; }
            set { changed = value; }
        }

        public int Kstgruppen_id
        {
            get { return kstgruppen_id; }
            set
            {
                if (value != kstgruppen_id)
                {
                    kstgruppen_id = value;
                    nullhandler(this, new PropertyChangedEventArgs("Kstgruppen_id"));
                    changed = true;
                }
            }
        }

        PropertyChangedEventHandler nullhandler = delegate { };

        /// <summary>
        /// Kontruktor für Kostenstelle
        /// </summary>
        /// <param name="_id">ID in der Datenbank</param>
        /// <param name="_bezeichnung">Bezeichnung der KSt</param>
        /// <param name="_veraltet">Zeigt, ob die KSt veraltet ist</param>
        /// <param name="_kstgruppen_id">ID der KSt-Gruppe</param>

        public Kostenstelle(int _id, string _bezeichnung,bool _veraltet, int _kstgruppen_id)
        {
            // Loaded record: starts unchanged and not new.
            ist_neu = false;
            id = _id;
            bezeichnung = _bezeichnung;
            veraltet = _veraltet;
            changed = false;
            kstgruppen_id = _kstgruppen_id;
        }

        /// <summary>
        /// Konstruktor für neue Kostenstellen
        /// </summary>
        /// <param name="_bezeichnung">Bezeichnung der neuen Kostenstelle</param>
        public Kostenstelle(string _bezeichnung)
        {
            // New cost centre: Id stays 0, kstgruppen_id is 0 until assigned, and veraltet is
            // false.
            ist_neu = true;
            bezeichnung = _bezeichnung;
            changed = true;
            kstgruppen_id = 0;
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { nullhandler += value; }
            remove { nullhandler -= value; }
        }
    }
}
