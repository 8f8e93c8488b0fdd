using System.ComponentModel;

namespace FennoTo.etat_klassen
{
    /// <summary>
    /// Application user with rights flags. Unlike the other classes it keeps no changed flag and
    /// uses a plain event that stays null until something subscribes.
    /// </summary>
    public class user: INotifyPropertyChanged
    {
        //Ereignis, wenn sich daten ändern
        public event PropertyChangedEventHandler PropertyChanged;

        //Methode zum Auflösen des Ereignisses
        void NotifyPropertyChanged(string name)
        {
            // The event is null while nothing has subscribed, hence the check before raising it.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        bool istneu;

        string username;

        int userid;

        bool admin;

        bool kostenstellen_verw;

        /// <summary>
        /// Gibt an, ob der User schon einmal in der Datenbank existiert
        /// </summary>
        public bool Istneu
        {
            // Read-only, fixed by the constructor used.
            get { return istneu; }
        }

        /// <summary>
        /// Konstruktor für neueren User
        /// </summary>
        /// <param name="_istneu">Gibt an, ob es sich um einen neuen User handelt (ja/nein)</param>
        public user(bool _istneu)
        {
            // Only istneu is set; the name stays null, the id 0 and both rights false.
            istneu = _istneu;
        }

        /// <summary>
        /// Default-Konstruktor
        /// </summary>
        public user() { istneu = false; }

        /// <summary>
        /// Gesamter Konstruktor
        /// </summary>
        /// <param name="_istneu">Zeigt an, ob es sich um einen neuen User handelt (ja/nein)</param>
        /// <param name="_username">Der Username</param>
        /// <param name="_userid">Die UserID in der Datenbank</param>
        /// <param name="_admin">Zeigt an, ob der User ein Admin ist</param>
        /// <param name="_kst_verw">Zeigt an, ob der User Kostenstellen bearbeiten kann</param>
        public user(bool _istneu, string _username, int _userid, bool _admin, bool _kst_verw)
        {
            // Here istneu comes from the caller, unlike the four-argument overload, which always
            // sets false.
            istneu = _istneu;
            username = _username;
            userid = _userid;
            admin = _admin;
            kostenstellen_verw = _kst_verw;

        }

        /// <summary>
        /// Gesamter Konstruktor, wenn es sich um einen vorhandenen User handelt, also als false übergeben wird
        /// </summary>
        /// <param name="_username">Der Username</param>
        /// <param name="_userid">Die UserID in der Datenbank</param>
        /// <param name="_admin">Zeigt an, ob der User ein Admin ist</param>
        /// <param name="_kst_verw">Zeigt an, ob der User Kostenstellen bearbeiten kann</param>
        public user(string _username, int _userid, bool _admin, bool _kst_verw)
        {
            istneu = false;
            username = _username;
            userid = _userid;
            admin = _admin;
            kostenstellen_verw = _kst_verw;
        }

        public string Username
        {
            get { return username; }
            set
            {
                // The setters raise PropertyChanged only when the value actually differs.
                if (value != username)
                {
                    username = value;
                    NotifyPropertyChanged("Username");
                }
            }
        }

        public int Userid
        {
            get { return userid; }
            set
            {
                if (value != userid)
                {
                    userid = value;
                    NotifyPropertyChanged("Userid");
                }
            }
        }

        public bool Admin
        {
            get { return admin; }
            set
            {
                if (value != admin)
                {
                    admin = value;
                    NotifyPropertyChanged("Admin");
                }
            }
        }

        public bool Kostenstellen_verw
        {
            get { return kostenstellen_verw; }
            set
            {
                if (value != kostenstellen_verw)
                {
                    kostenstellen_verw = value;
                    NotifyPropertyChanged("Kostenstellen_verw");
                }
            }
        }
    }
}
