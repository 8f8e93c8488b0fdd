namespace FennoTo.etat_klassen
{
    /// <summary>
    /// Klasse, die einen kst_ansatz mit Buchungen und ergeben Rest beinhaltet
    /// </summary>
    public class kst_status
    {
        /// <summary>
        /// Wraps one allocation. Buchungen and Rest are plain stored values that this class never
        /// computes, so the caller must fill both.
        /// </summary>
        kst_anzatz ksta;

        double buchungen;

        double rest;

        public kst_status(kst_anzatz _ksta)
        {
            ksta = _ksta;
        }

        /// <summary>
        /// Der Name der Kostenstellengruppe
        /// </summary>
        public string KstGruppe
        {
            get
            {   //Gibt Bezeichnung der KStGruppe als Namen der KstGruppe an
                // Throws when the allocation's group id is not in einstellungen.Kstgruppenliste.
                return ksta.Kostenstellengruppe.Bezeichnung;
            }
        }

        /// <summary>
        /// Der Name der Kostenstelle
        /// </summary>
        public string Kst_Bezeichnung
        {
            get
            {
                return ksta.Bezeichnung;
            }
        }

        /// <summary>
        /// der Ansatz der Kostenstelle
        /// </summary>
        public double Kst_Ansatz
        {
            get
            {
                // Converts the decimal amount to double, which can lose precision for values with
                // many significant digits.
                return (double)ksta.Betrag;
            }
        }

        /// <summary>
        /// die Kostenstelle an sich
        /// </summary>
        public kst_anzatz Ksta
        {
            get
            {
                return ksta;
            }
        }

        /// <summary>
        /// der Wert der Buchungen
        /// </summary>
        public double Buchungen
        {
            get
            {
                return buchungen;
            }
            set
            {
                buchungen = value;
            }
        }

        /// <summary>
        /// der Wert des Rests, also des Ansatzes plus den Buchungen
        /// </summary>
        public double Rest
        {
            get
            {
                return rest;
            }
            set
            {
                rest = value;
            }
        }
    }
}
