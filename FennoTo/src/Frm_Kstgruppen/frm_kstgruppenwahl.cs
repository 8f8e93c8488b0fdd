using System.Windows.Forms;


namespace FennoTo.Frm_Kstgruppen
{
	public partial class frm_kstgruppenwahl : Form
	{
		public frm_kstgruppenwahl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Lässt eine Kostenstellengruppe aus einstellungen.Kstgruppenliste wählen
		/// </summary>
		/// <param name="aktuell">die bisherige Gruppe, die vorausgewählt ist</param>
		/// <returns>die gewählte Gruppe, bei Abbruch die bisherige</returns>
		public etat_klassen.Kstgruppe kstgruppe_aendern(etat_klassen.Kstgruppe aktuell)
		{
			lst_gruppen.DataSource = etat_klassen.einstellungen.Kstgruppenliste;
			lst_gruppen.DisplayMember = "Bezeichung_mit_Kuerzel";
			lst_gruppen.SelectedItem = aktuell;
			if (ShowDialog() != DialogResult.OK)
			{
				return aktuell;
			}
			return (etat_klassen.Kstgruppe)lst_gruppen.SelectedItem;
		}
	}
}
