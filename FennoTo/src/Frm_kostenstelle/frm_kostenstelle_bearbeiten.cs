/*
 * Shows the stored cost centres in a list box and lets the user create, edit, delete them or move
 * them to another group. Each action writes through etat_dbl.kostenstellendaten and then calls
 * Anzeige_aktualisieren, which loads the list again and binds it to the list box, so the display
 * shows the stored data. A mouse press on the list selects the item under the cursor, so the
 * context menu entries work on that item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace FennoTo.Frm_kostenstelle
{
	public partial class frm_kostenstelle_bearbeiten : Form
	{
		List<etat_klassen.Kostenstelle> kostenstellenliste = new List<etat_klassen.Kostenstelle>();
		public frm_kostenstelle_bearbeiten()
		{
			InitializeComponent();

			Anzeige_aktualisieren();
		}
		/// <summary>
		/// Setting a new DataSource rebinds the list box, so after each refresh SelectedItem is an
		/// object from the newly loaded list.
		/// </summary>
		private void Anzeige_aktualisieren()
		{
			kostenstellenliste = etat_dbl.kostenstellendaten.getkostenstellenliste();
			listBox1.DataSource = kostenstellenliste;
			listBox1.DisplayMember = "Bezeichnung_mit_Gruppe";
			listBox1.ValueMember = "Id";
			
		}

		/// <summary>
		/// The delete only runs when the user answers Yes; answering No leaves the data and the
		/// list unchanged.
		/// </summary>
		private void kostenstelleLöschenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult result = MessageBox.Show("Wollen Sie die ausgewählte Kostenstelle wirklich löschen?", "Vorsicht!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if(result == DialogResult.Yes)
			{
				etat_dbl.kostenstellendaten.deletekostenstelle((FennoTo.etat_klassen.Kostenstelle)listBox1.SelectedItem);
				kostenstellenliste = etat_dbl.kostenstellendaten.getkostenstellenliste();
			Anzeige_aktualisieren();
			}
			this.DialogResult = DialogResult.None;
		}

		private void btn_close_Click(object sender, EventArgs e)
		{
			this.Dispose();
		}

		/// <summary>
		/// The handler runs for any mouse button, so a right click selects the item before the
		/// context menu opens. IndexFromPoint returns ListBox.NoMatches (-1) below the last item,
		/// which clears the selection.
		/// </summary>
		private void listBox1_MouseDown(object sender, MouseEventArgs e)
		{
			ListBox Li = (ListBox)sender;
			Li.SelectedIndex = Li.IndexFromPoint(new Point(e.X, e.Y));
		}

		private void kostenstelleBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frm_kostenstelle_edit frm_ksted = new frm_kostenstelle_edit();
			etat_klassen.Kostenstelle altekostenstelle = (etat_klassen.Kostenstelle)listBox1.SelectedItem;

			// The edit dialog returns null when nothing should be saved, so the update is skipped.
			etat_klassen.Kostenstelle neuekostenstelle = frm_ksted.frm_kostenstelle_alt(altekostenstelle);
		
			if (neuekostenstelle != null)
			{
				etat_dbl.kostenstellendaten.updatekostenstelle(neuekostenstelle);
			}
		
			Anzeige_aktualisieren();
		}

		private void btn_new_kostenstelle_Click(object sender, EventArgs e)
		{
			frm_kostenstelle_edit frm_ksted = new frm_kostenstelle_edit();
			
			// As with editing, a null result means no new record is created.
			etat_klassen.Kostenstelle neuekostenstelle = frm_ksted.frm_kostenstelle_neu();
			if (neuekostenstelle != null)
			{
				etat_dbl.kostenstellendaten.createkostenstelle(neuekostenstelle);
			}
			Anzeige_aktualisieren();
		}

		private void kostenstellenGruppeÄndernToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FennoTo.Frm_Kstgruppen.frm_kstgruppenwahl kstgrfrm = new Frm_Kstgruppen.frm_kstgruppenwahl();
			etat_klassen.Kostenstelle altekostenstelle = (etat_klassen.Kostenstelle)listBox1.SelectedItem;
			// Without a selection there is no current group to pass to the chooser, so the handler
			// returns without doing anything.
			if (altekostenstelle == null) { return; }

			etat_klassen.Kstgruppe neuekostenstellengruppe = kstgrfrm.kstgruppe_aendern(altekostenstelle.Kostenstellengruppe);
			// The write only happens when the chosen group id differs from the stored one. If the
			// chooser returns the current group, nothing is saved.
			if (neuekostenstellengruppe.Id != altekostenstelle.Kstgruppen_id)
			{
				altekostenstelle.Kstgruppen_id = neuekostenstellengruppe.Id;
				etat_dbl.kostenstellendaten.updatekostenstelle(altekostenstelle);
			
			}
			Anzeige_aktualisieren();
		}

		
	}
}
