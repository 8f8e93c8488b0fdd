/*
 * Represents a budget year with a label, a start and end date and a list of cost-center budget
 * lines, and reports edits through INotifyPropertyChanged. Both constructors start with an empty
 * list. The constructor with an id marks the year as loaded and unchanged; the other leaves id at
 * 0 and marks the year as new and changed. The setters compare, raise the event, then set changed.
 * Changed and Istneu have no setter, so changed cannot be cleared from outside.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.ComponentModel;

namespace FennoTo.etat_klassen
{
    /// <summary>
    /// Beinhaltet die Informationen des Haushaltsjahrs und die jeweiligen Ansätze
    /// </summary>
    public class haushaltsjahr: INotifyPropertyChanged
    {
        bool istneu, changed;

        int id;

        string bezeichnung;

        DateTime beginn, ende;

        List<kst_anzatz> kst_ansatz_liste;

        /// <summary>
        /// Returns the label as it is, so the result is null if the year was built with a null
        /// label.
        /// </summary>
        public override string ToString()
        {
            return bezeichnung;
        }


        public bool Istneu
        {
            get { return istneu; }
        }



        public bool Changed
        {
            get { return changed; }
        }

        /// <summary>
        /// The empty delegate lets the setters invoke it without a null check, even when nobody has
        /// subscribed.
        /// </summary>
        PropertyChangedEventHandler nullhandler = delegate { };

        /// <summary>
        /// Konstruktor für Haushaltsjahr
        /// </summary>
        /// <param name="_id">ID des Jahres in der Datenbank</param>
        /// <param name="_beginn">der Beginn des Jahres</param>
        /// <param name="_ende">das Ende des Jahres</param>
        /// <param name="_bezeichnung">die Bezeichnung des Jahres (z. B. Haushalt 2016/17 oder 2012)</param>
        public haushaltsjahr(int _id, DateTime _beginn, DateTime _ende, string _bezeichnung)
        {
            id = _id;
            beginn = _beginn;
            ende = _ende;
            bezeichnung = _bezeichnung;
            kst_ansatz_liste = new List<kst_anzatz>();
            istneu = false;
            changed = false;

        }

        /// <summary>
        /// Konstruktor für ein neues Haushaltsjahr
        /// </summary>
        /// <param name="_beginn">der Beginn des Jahres</param>
        /// <param name="_ende">das Ende des Jahres</param>
        /// <param name="_bezeichnung">die Bezeichnung des Jahres (z. B. Haushalt 2016/17 oder 2012)</param>

        public haushaltsjahr(DateTime _beginn, DateTime _ende, string _bezeichnung)
        {
            beginn = _beginn;
            ende = _ende;
            bezeichnung = _bezeichnung;
            kst_ansatz_liste = new List<kst_anzatz>();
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
                // String != compares contents, so assigning an equal string held in a different
                // instance does nothing.
                if (value != bezeichnung)
                {
                    bezeichnung = value;
                    nullhandler(this, new PropertyChangedEventArgs("Bezeichnung"));
                    changed = true;
                }
            }
        }



        /// <summary>
        /// No check keeps Beginn before Ende; each date can be set on its own to any value, and
        /// setting the same value again raises no event.
        /// </summary>
        public DateTime Beginn
        {
            get { return beginn; }
            set
            {
                if (value != beginn)
                {
                    beginn = value;
                    nullhandler(this, new PropertyChangedEventArgs("Beginn"));
                    changed = true;
                }
            }
        }



        public DateTime Ende
        {
            get { return ende; }
            set
            {
                if (value != ende)
                {
                    ende = value;
                    nullhandler(this, new PropertyChangedEventArgs("Ende"));
                    changed = true;
                }
            }
        }



        /// <summary>
        /// Compares references: adding or removing entries in the current list raises no event and
        /// leaves changed alone. Only assigning a different list instance counts as a change.
        /// </summary>
        public List<kst_anzatz> Kst_ansatz_liste
        {
            get { return kst_ansatz_liste; }
            set
            {
                if (value != kst_ansatz_liste)
                {
                    kst_ansatz_liste = value;
                    nullhandler(this, new PropertyChangedEventArgs("Kst_ansatz_liste"));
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
