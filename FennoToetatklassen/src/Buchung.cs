/*
 * Represents one booking with an amount, date, label, cost center and booking type, and reports
 * edits through INotifyPropertyChanged. Each setter first compares the new value with the stored
 * one, then raises PropertyChanged with the property name, then sets changed. Wert turns the
 * unsigned amount into a signed one based on the booking type. The constructor with an id is for
 * existing records, with ist_neu and changed false. The other constructor leaves id at 0 and marks
 * the booking as new and changed.
 */
using System;
using System.ComponentModel;

namespace FennoTo.etat_klassen
{
    public class Buchung: INotifyPropertyChanged
    {
        int id;

        decimal betrag;

        DateTime buchungsdatum;

        string bezeichnung;

        int id_kostenstelle;

        Kostenstelle kostenstelle;

        int id_buchungsart;

        Buchungsart buchungsart;

        bool virtuell;

        bool ist_neu;
        bool changed;

        /// <summary>
        /// Returns the signed amount: Betrag 50 with a Buchungsart whose Positiv is false yields
        /// -50, and with Positiv true yields 50. Reading it while buchungsart is null throws a
        /// NullReferenceException.
        /// </summary>
        public decimal Wert
        {
            get
            {
                if (buchungsart.Positiv)
                {
                    return betrag;
                }
                else
                {
                    return -1 * betrag;
                }
            }
        }

        public int Id
        {
            get { return id; }
        }



        public decimal Betrag
        {
            get
            {
                
                return betrag;
                
            }
            set
            {
                if (value != betrag)
                {
                    betrag = value;
                    // The event fires before changed is set, so a handler that reads Changed
                    // during the event still sees the old flag.
                    nullhandler(this, new PropertyChangedEventArgs("Betrag"));
                    changed = true;
                }
            }
        }


        public DateTime Buchungsdatum
        {
            get { return buchungsdatum; }
            set
            {
                if (value != buchungsdatum)
                {
                    buchungsdatum = value;
                    nullhandler(this, new PropertyChangedEventArgs("Buchungsdatum"));
                    changed = true;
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
        /// The id and the Kostenstelle object are stored separately, and no setter keeps them in
        /// step; setting one leaves the other as it was.
        /// </summary>
        public int Id_kostenstelle
        {
            get { return id_kostenstelle; }
            set
            {
                if (value != id_kostenstelle)
                {
                    id_kostenstelle = value;
                    nullhandler(this, new PropertyChangedEventArgs("Id_kostenstelle"));
                    changed = true;
                }               
            }
        }



        public Kostenstelle Kostenstelle
        {
            get { return kostenstelle; }
            set
            {
                // Kostenstelle defines no == operator, so this compares references: assigning a
                // different instance with the same data still raises the event and marks the
                // booking changed.
                if (value != kostenstelle)
                {
                    kostenstelle = value;
                    nullhandler(this, new PropertyChangedEventArgs("Kostenstelle"));
                    changed = true;
                }
            }
        }

        public int Id_buchungsart
        {
            get { return id_buchungsart; }
            set
            {
                if (value != id_buchungsart)
                {
                    id_buchungsart = value;
                    nullhandler(this, new PropertyChangedEventArgs("Id_buchungsart"));
                    changed = true;
                }
            }
        }



        public Buchungsart Buchungsart
        {
            get { return buchungsart; }
            set
            {
                if (value != buchungsart)
                {
                    buchungsart = value;
                    nullhandler(this, new PropertyChangedEventArgs("Buchungsart"));
                    changed = true;
                }
            }
        }



        public bool Virtuell
        {
            get { return virtuell; }
            set
            {
                if (value != virtuell)
                {
                    virtuell = value;
                    nullhandler(this, new PropertyChangedEventArgs("Virtuell"));
                    changed = true;
                }
            }
        }



        /// <summary>
        /// Setting Ist_neu also sets changed to true, like every other data setter.
        /// </summary>
        public bool Ist_neu
        {
            get { return ist_neu; }
            set
            {
                if (value != ist_neu)
                {
                    ist_neu = value;
                    nullhandler(this, new PropertyChangedEventArgs("Ist_neu"));
                    changed = true;
                }
            }
        }

        /// <summary>
        /// Only this setter can reset changed to false. The other setters write the field directly,
        /// so they raise no "Changed" event when they set it to true.
        /// </summary>
        public bool Changed
        {
            get { return changed; }
            set
            {
                if (value != changed)
                {
                    changed = value;
                    nullhandler(this, new PropertyChangedEventArgs("Changed"));
                }
            }
        }

        /// <summary>
        /// Starts as an empty delegate, so invoking it never needs a null check, even with no
        /// subscribers; the PropertyChanged accessors add handlers to this field and remove them
        /// from it.
        /// </summary>
        PropertyChangedEventHandler nullhandler = delegate { };

        public Buchung(int _id, string _bezeichnung, decimal _betrag, int _idkostenstelle, Kostenstelle _kostenstelle, int _idbuchungsart, Buchungsart _buchungsart, bool _virtuell, DateTime _datum)
        {
            id = _id;
            bezeichnung = _bezeichnung;
            betrag = _betrag;
            id_kostenstelle = _idkostenstelle;
            kostenstelle = _kostenstelle;
            id_buchungsart = _idbuchungsart;
            buchungsart = _buchungsart;
            virtuell = _virtuell;
            buchungsdatum = _datum;
            ist_neu = false;
            changed = false;
        }

        public Buchung(string _bezeichnung, decimal _betrag, int _idkostenstelle, Kostenstelle _kostenstelle, int _idbuchungsart, Buchungsart _buchungsart, bool _virtuell, DateTime _datum)
        {
            bezeichnung = _bezeichnung;
            betrag = _betrag;
            id_kostenstelle = _idkostenstelle;
            kostenstelle = _kostenstelle;
            id_buchungsart = _idbuchungsart;
            buchungsart = _buchungsart;
            virtuell = _virtuell;
            buchungsdatum = _datum;
            ist_neu = true;
            changed = true;
        }



        public event PropertyChangedEventHandler PropertyChanged
        {
            add { nullhandler += value; }
            remove { nullhandler -= value; }
        }
    }
}
