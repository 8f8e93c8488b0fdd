/*
 * Starts the application. It sets the program path, reads the database path, checks that
 * etat-db.mdb exists there, runs the database update, reads the licence key file and caches
 * booking types, cost centre groups and cost centres in einstellungen. It then runs the login loop
 * before opening Form1. The database path has to be settled before the update and the list loads,
 * which all read from it. Any exception is shown with its details and then thrown again.
 */
using System;
using System.Windows.Forms;
using FennoTo.etat_klassen;
using System.IO;
using FennoTo.etat_dbl;

namespace FennoTo
{
    static class Program
    {
        
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        
        [STAThread]
        static void Main()
        {
            try
            {
                FennoTo.etat_klassen.einstellungen.Progpfad = Application.StartupPath;
                etat_klassen.einstellungen.dbpfadlesen();

				pruefen_db_exisitiert();

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                etat_dbl.dbupdate.update();

				hilfsmethoden.lizenz tmplizenz = hilfsmethoden.lizenzdaten.keyfile_lesen(einstellungen.Progpfad);
                etat_klassen.einstellungen.Lizenz = tmplizenz;

                etat_klassen.einstellungen.Buchungsartliste = etat_dbl.buchungsartdaten.getbuchungsartliste();
                etat_klassen.einstellungen.Kstgruppenliste = etat_dbl.kstgruppendaten.getkstgruppen();
                etat_klassen.einstellungen.Kostenstellenliste = etat_dbl.kostenstellendaten.getkostenstellenliste();



                int pass_try = 0;
                bool pass = true;
                // When the licence is not valid, pass_try is set to 100, so the loop below never
                // runs and Form1 is not started.
                if (tmplizenz.Lizenzok == false) { pass = false; pass_try = 100; }

                // loginresult 0 ends without starting, 1 counts a wrong password, and 2 breaks out
                // with pass still true. For example, results 1, 1, 1 raise pass_try to 3 and set
                // pass to false. Any other value shows the login again without counting an
                // attempt.
                while (pass_try < 3)
                {
                    
                    loginform loginfrm = new loginform();
                    int loginresult = loginfrm.login();
                    
                    
                    if (loginresult == 0)
                    {
                        pass = false; break;
                    }
                    if (loginresult == 1)
                    {
                        pass_try++;
                        MessageBox.Show("Falsches Passwort!");
                        if (pass_try == 3) { pass = false; }
                    }
                    if (loginresult == 2)
                    {
                        break;
                    }
                }

                if (pass) { Application.Run(new Form1()); }
            }
            catch (Exception ex)
            {
               
                // The message joins the exception message, stack trace, inner message, source and
                // inner source; the plain throw keeps the original stack trace.
                MessageBox.Show(ex.Message+Environment.NewLine+ex.StackTrace+Environment.NewLine+(ex.InnerException != null ? ex.InnerException.Message : "")+Environment.NewLine+ex.Source+Environment.NewLine+(ex.InnerException != null ? ex.InnerException.Source : ""));
                throw;
                
            }
        }
		/// <summary>
		/// When etat-db.mdb is missing, the user picks a folder. It is saved as the new Dbpfad only
		/// if it contains the file. Cancelling, or a folder without the file, ends the process with
		/// exit code 1.
		/// </summary>
		private static void pruefen_db_exisitiert()
		{
			if (File.Exists(einstellungen.Dbpfad + "\\etat-db.mdb") == false)
			{
				FolderBrowserDialog fb = new FolderBrowserDialog();
				fb.SelectedPath = einstellungen.Dbpfad;
				if(fb.ShowDialog()== DialogResult.OK)
				{
					if (File.Exists(fb.SelectedPath + "\\etat-db.mdb"))
					{
						einstellungen.Dbpfad = fb.SelectedPath;
						einstellungen.dbpfadschreiben();
					}
					else
					{
						MessageBox.Show("Im ausgewählten Ordner wurde die Datenbank 'etat-db.mdb' nicht gefunden", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
						Environment.Exit(1);
					}
				}
				else
				{
					Environment.Exit(1);
				}
	
			}
		}
    }
}
