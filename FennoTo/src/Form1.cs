using System;
using System.Windows.Forms;
using FennoTo.etat_klassen;

namespace FennoTo
{
	public partial class Form1 : Form
	{
		public Form1()
		{
			InitializeComponent();

			// Nur ein User mit dem Recht "Kostenstellen verwalten" darf die Kostenstellen bearbeiten
			kostenstellenToolStripMenuItem.Enabled = einstellungen.Benutzer.Kostenstellen_verw;
		}

		private void kostenstellenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Frm_kostenstelle.frm_kostenstelle_bearbeiten frm_kst = new Frm_kostenstelle.frm_kostenstelle_bearbeiten();
			frm_kst.ShowDialog();
		}
	}
}
