using System.Windows.Forms;


namespace FennoTo.Frm_kostenstelle
{
	public partial class frm_kostenstelle_edit : Form
	{
		public frm_kostenstelle_edit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fragt die Bezeichnung einer neuen Kostenstelle ab
		/// </summary>
		/// <returns>die neue Kostenstelle, null bei Abbruch</returns>
		public etat_klassen.Kostenstelle frm_kostenstelle_neu()
		{
			this.Text = "Neue Kostenstelle";
			chk_veraltet.Visible = false;
			if (ShowDialog() != DialogResult.OK)
			{
				return null;
			}
			return new etat_klassen.Kostenstelle(txt_bezeichnung.Text);
		}

		/// <summary>
		/// Bearbeitet Bezeichnung und veraltet einer vorhandenen Kostenstelle
		/// </summary>
		/// <param name="kostenstelle">Kostenstelle</param>
		/// <returns>dieselbe Kostenstelle mit den neuen Werten, null bei Abbruch</returns>
		public etat_klassen.Kostenstelle frm_kostenstelle_alt(etat_klassen.Kostenstelle kostenstelle)
		{
			txt_bezeichnung.Text = kostenstelle.Bezeichnung;
			chk_veraltet.Checked = kostenstelle.Veraltet;
			if (ShowDialog() != DialogResult.OK)
			{
				return null;
			}
			kostenstelle.Bezeichnung = txt_bezeichnung.Text;
			kostenstelle.Veraltet = chk_veraltet.Checked;
			return kostenstelle;
		}
	}
}
