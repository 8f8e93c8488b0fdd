using System.Windows.Forms;
using FennoTo.etat_klassen;
using FennoTo.etat_dbl;

namespace FennoTo
{
	public partial class loginform : Form
	{
		public loginform()
		{
			InitializeComponent();

			cmb_benutzer.DataSource = userdaten.userliste();
			cmb_benutzer.DisplayMember = "Username";
		}

		/// <summary>
		/// Zeigt die Anmeldung an und prüft das Passwort des gewählten Users
		/// </summary>
		/// <returns>0 bei Abbruch, 1 bei falschem Passwort, 2 bei richtigem Passwort</returns>
		public int login()
		{
			if (ShowDialog() != DialogResult.OK)
			{
				return 0;
			}
			user benutzer = (user)cmb_benutzer.SelectedItem;
			if (!userdaten.checkpwd(benutzer.Userid, txt_passwort.Text))
			{
				return 1;
			}
			einstellungen.Benutzer = benutzer;
			return 2;
		}
	}
}
