using System.ComponentModel;

namespace FennoTo.etat_klassen
{
    /// <summary>
    /// Stellt einen Kostenstellenansatz des Haushalts dar
    /// </summary>
    public class kst_anzatz: Kostenstelle, INotifyPropertyChanged
    {
        /// <summary>
        /// Allocation of a cost centre within a fiscal year: the inherited cost-centre data plus
        /// the planned amount.
        /// </summary>
        decimal betrag;

        /// <summary>
        /// Separate from the base handler: inherited setters notify only base-event subscribers,
        /// Betrag notifies only subscribers of this class's event.
        /// </summary>
        PropertyChangedEventHandler nullhandler = delegate { };

        /// <summary>
        /// Konstruktor für Kostenstellenansatz
        /// </summary>
        /// <param name="_id">ID in der Datenbank</param>
        /// <param name="_bezeichnung">Bezeichnung der Kostenstelle</param>
        /// <param name="_veraltet">Zeigt an, ob die Kostenstelle veraltet ist</param>
        /// <param name="_id_gruppe">ID der Kostenstellengruppe</param>
        /// <param name="_betrag">Betrag des Ansatzes</param>
        public kst_anzatz(int _id, string _bezeichnung, bool _veraltet, int _id_gruppe, decimal _betrag)
            : base(_id, _bezeichnung, _veraltet, _id_gruppe)
        {
            betrag = _betrag;
        }


        /// <summary>
        /// Konstruktor für neuen Kostenstellenansatz
        /// </summary>
        /// <param name="_bezeichung">Bezeichnung der neuen Kostenstelle</param>
        /// <param name="_betrag">Betrag des Ansatzes</param>
        public kst_anzatz(string _bezeichung, decimal _betrag)
            : base(_bezeichung)
        {
            betrag = _betrag;
        }

        /// <summary>
        /// Betrag des Ansatzes
        /// </summary>
        public decimal Betrag
        {
            get { return betrag; }
            set {
                if (value != betrag)
                {
                    betrag = value;
                    nullhandler(this, new PropertyChangedEventArgs("Betrag"));
                    // Uses the inherited Changed setter because the base field is private.
                    Changed = true;
                }
            }
        }

        /// <summary>
        /// "new" hides the base event, so the handler a subscription reaches depends on the static
        /// type of the reference used to subscribe.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged
        {
            add { nullhandler += value; }
            remove { nullhandler -= value; }
        }

    }
}
