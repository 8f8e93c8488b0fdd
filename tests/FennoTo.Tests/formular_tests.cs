/*
 * Drives the program's forms in-process. A modal dialog is operated by hooking an action onto its
 * Shown event with bedienen before the blocking call opens it, and steuerelement finds the
 * controls by name. One test instead starts the whole program under mono and answers its folder
 * dialog from outside. einstellungen is static and shared, so each test sets the user or builds a
 * fresh database itself.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using FennoTo.etat_klassen;
using FennoTo.Frm_kostenstelle;
using Xunit;

namespace FennoTo.Tests
{
    public class formular_tests
    {
        static T steuerelement<T>(Form frm, string name) where T : Control
        {
            // Searches nested containers too. It throws if no control has that name, or if the
            // control found is not a T.
            return (T)frm.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Bedient einen modalen Dialog, sobald er angezeigt wird
        /// </summary>
        static void bedienen(Form frm, Action aktion)
        {
            // This must be attached before the form is shown, because the handler only runs on a
            // later Shown event.
            frm.Shown += delegate { aktion(); };
        }

        static int anmelden(string passwort)
        {
            loginform frm = new loginform();
            bedienen(frm, delegate
            {
                steuerelement<TextBox>(frm, "txt_passwort").Text = passwort;
                steuerelement<Button>(frm, "btn_ok").PerformClick();
            });
            // The queued action fills in the password and clicks OK when the form is shown, and
            // login()'s result is passed through unchanged.
            return frm.login();
        }

        [Fact]
        public void login_admin_mit_leerem_passwort()
        {
            testdatenbank.neu();
            // Cleared so the next assertion proves that a failed login leaves no user set.
            einstellungen.Benutzer = null;

            Assert.Equal(1, anmelden("falsch"));
            Assert.Null(einstellungen.Benutzer);
            Assert.Equal(2, anmelden(""));
            Assert.Equal("admin", einstellungen.Benutzer.Username);
        }

        [Fact]
        public void start_ohne_datenbank_endet_bei_abbruch_der_ordnerwahl()
        {
            // Runs the built exe under mono, with a new, empty temporary folder as the working
            // directory.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FennoTo.exe") + "\"");
            info.WorkingDirectory = testdatenbank.ordner();
            info.UseShellExecute = false;
            Process fennoto = Process.Start(info);
            // Escape erst, wenn der Dialog seine Knöpfe zeigt; vorher geht die Taste verloren
            Process.Start("xdotool", "search --sync --onlyvisible --name \"^Cancel$\" search --sync --name \"Browse For Folder\" windowfocus --sync key Escape").WaitForExit();

            // Waits at most 20 seconds and kills a hung process so it does not outlive the test;
            // exit code 1 is expected.
            bool beendet = fennoto.WaitForExit(20000);
            if (!beendet) { fennoto.Kill(); }
            Assert.True(beendet);
            Assert.Equal(1, fennoto.ExitCode);
        }

        [Fact]
        public void kostenstellen_nur_mit_recht()
        {
            einstellungen.Benutzer = new user("hans", 2, false, false);
            Form1 frm = new Form1();
            MenuStrip menu = steuerelement<MenuStrip>(frm, "menuStrip1");

            Assert.False(menu.Items["kostenstellenToolStripMenuItem"].Enabled);
        }

        [Fact]
        public void kostenstellen_liste_zeigt_unbekannt()
        {
            testdatenbank.neu();
            frm_kostenstelle_bearbeiten frm = new frm_kostenstelle_bearbeiten();
            ListBox liste = steuerelement<ListBox>(frm, "listBox1");

            // Needs the lists loaded by testdatenbank.neu before the form is built.
            Assert.Equal("St - unbekannt", liste.GetItemText(liste.Items[0]));
        }

        [Fact]
        public void neue_kostenstelle_oder_abbruch()
        {
            frm_kostenstelle_edit frm = new frm_kostenstelle_edit();
            bedienen(frm, delegate
            {
                steuerelement<TextBox>(frm, "txt_bezeichnung").Text = "Labor";
                steuerelement<Button>(frm, "btn_ok").PerformClick();
            });
            Kostenstelle kst = frm.frm_kostenstelle_neu();
            Assert.Equal("Labor", kst.Bezeichnung);
            Assert.True(kst.Ist_neu);

            // The cancel case needs a new form, and cancelling must make frm_kostenstelle_neu
            // return null.
            frm = new frm_kostenstelle_edit();
            bedienen(frm, delegate { steuerelement<Button>(frm, "btn_abbrechen").PerformClick(); });
            Assert.Null(frm.frm_kostenstelle_neu());
        }
    }
}
