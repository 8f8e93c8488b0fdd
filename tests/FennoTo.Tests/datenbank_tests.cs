/*
 * These xUnit tests run the data classes against a test database and check what each one stores
 * and reads back. Each test starts from testdatenbank.neu, except the update test, which uses
 * testdatenbank.erstellen. The tests check the update to version 3, the CRUD paths for cost
 * centres, groups, booking types, bookings, budget years and users, and the Jet-like text
 * comparison. Raw SQL goes through testdatenbank.abfrage, whose result the assertions expect with
 * columns joined by "|" and rows by newlines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using FennoTo.etat_klassen;
using FennoTo.etat_dbl;
using Xunit;

namespace FennoTo.Tests
{
    public class datenbank_tests
    {
        [Fact]
        public void dbupdate_bringt_version_1_auf_version_3()
        {
            // The database is built at the old version here, so dbupdate has something to migrate.
            testdatenbank.erstellen();
            testdatenbank.abfrage("INSERT INTO tbl_kostenstellen (Bezeichnung) VALUES ('Labor')");

            dbupdate.update();

            // After the update the version row reads 3, and group 0 "Standard" with abbreviation
            // "St" exists.
            Assert.Equal("3", testdatenbank.abfrage("SELECT version FROM dbversion WHERE id=1"));
            Assert.Equal("0|Standard|St", testdatenbank.abfrage("SELECT * FROM tbl_kstgruppen"));
            // The assertion expects two cost centre rows, both moved into group 0, including the
            // 'Labor' row inserted before the update.
            Assert.Equal("0|0", testdatenbank.abfrage("SELECT id_gruppe FROM tbl_kostenstellen ORDER BY ID").Replace("\n", "|"));

            // A second update must change nothing and must not add the Standard group again.
            dbupdate.update();
            Assert.Equal("0|Standard|St", testdatenbank.abfrage("SELECT * FROM tbl_kstgruppen"));
        }

        [Fact]
        public void kostenstellen_anlegen_auflisten_aendern_loeschen()
        {
            testdatenbank.neu();
            kstgruppendaten.createkstgruppe(new Kstgruppe("Verwaltung", "Vw"));
            // The group list in einstellungen is refreshed so that the new group can be resolved
            // by its Id when the cost centres are read.
            einstellungen.Kstgruppenliste = kstgruppendaten.getkstgruppen();
            kostenstellendaten.createkostenstelle(new Kostenstelle("Zeta"));
            kostenstellendaten.createkostenstelle(new Kostenstelle("Alpha"));
            Kostenstelle zeta = kostenstellendaten.getkostenstellenliste().Single(k => k.Bezeichnung == "Zeta");

            zeta.Bezeichnung = "Zeta alt";
            zeta.Veraltet = true;
            zeta.Kstgruppen_id = 1;
            kostenstellendaten.updatekostenstelle(zeta);

            List<Kostenstelle> liste = kostenstellendaten.getkostenstellenliste();
            // "unbekannt" is the cost centre that a new database already holds. The assertion
            // fixes the whole order and the display format "Kürzel - Bezeichnung", with "
            // (veraltet)" added for outdated entries.
            Assert.Equal(new[] { "Vw - Zeta alt (veraltet)", "St - Alpha", "St - unbekannt" }, liste.Select(k => k.Bezeichnung_mit_Gruppe));

            einstellungen.Kostenstellenliste = liste;
            // The booking is created here so that the delete below has a reference to move.
            buchungsdaten.createbuchung(new Buchung("Papier", 10, zeta.Id, zeta, 1, einstellungen.getbuchungsart_from_id(1), false, DateTime.Today));
            kostenstellendaten.deletekostenstelle(zeta);

            Assert.DoesNotContain(kostenstellendaten.getkostenstellenliste(), k => k.Id == zeta.Id);
            // Deleting a cost centre moves its bookings to cost centre 0 rather than deleting
            // them.
            Assert.Equal(0, buchungsdaten.getbuchungsliste().Single().Id_kostenstelle);

            // Eine von Hand angelegte Zeile ohne Gruppe bricht das Lesen ab, sperrt aber nichts
            testdatenbank.abfrage("INSERT INTO tbl_kostenstellen (Bezeichnung) VALUES ('ohne Gruppe')");
            // A NULL id_gruppe cannot be cast, so reading the list fails on such a row.
            Assert.Throws<InvalidCastException>(() => kostenstellendaten.getkostenstellenliste());
            testdatenbank.abfrage("UPDATE tbl_kostenstellen SET id_gruppe = 0 WHERE id_gruppe IS NULL");
            Assert.Contains(kostenstellendaten.getkostenstellenliste(), k => k.Bezeichnung == "ohne Gruppe");
        }

        [Fact]
        public void text_wie_jet_ohne_gross_klein_und_umlaute_bei_grundbuchstaben()
        {
            testdatenbank.neu();
            foreach (string name in new[] { "Werkstatt", "labor", "Ärzte", "Apotheke" })
            {
                kostenstellendaten.createkostenstelle(new Kostenstelle(name));
            }

            // "Ärzte" sorts next to "Apotheke" and "labor" among the capitalised names. This holds
            // only if case is ignored and umlauts compare with their base letters.
            Assert.Equal(new[] { "Apotheke", "Ärzte", "labor", "unbekannt", "Werkstatt" }, kostenstellendaten.getkostenstellenliste().Select(k => k.Bezeichnung));
            // "admin" already exists, so the uppercase spelling must count as taken.
            Assert.False(userdaten.username_isnew("ADMIN"));
        }

        [Fact]
        public void kstgruppen_anlegen_aendern_loeschen()
        {
            testdatenbank.neu();
            kstgruppendaten.createkstgruppe(new Kstgruppe("Verwaltung", "Vw"));
            // Group 0 always exists, so the new group is the only one whose Id is not 0.
            Kstgruppe gruppe = kstgruppendaten.getkstgruppen().Single(g => g.Id != 0);
            gruppe.Bezeichnung = "Lehre";
            gruppe.Kuerzel = "Le";
            kstgruppendaten.updatekstgruppe(gruppe);

            Assert.Equal(new[] { "Le - Lehre", "St - Standard" }, kstgruppendaten.getkstgruppen().Select(g => g.Bezeichung_mit_Kuerzel));

            Kostenstelle kst = new Kostenstelle("Labor");
            kst.Kstgruppen_id = gruppe.Id;
            kostenstellendaten.createkostenstelle(kst);
            kstgruppendaten.deletekstgruppe(gruppe);

            Assert.Equal("St - Standard", kstgruppendaten.getkstgruppen().Single().Bezeichung_mit_Kuerzel);
            // Deleting a group moves its cost centres to group 0.
            Assert.All(kostenstellendaten.getkostenstellenliste(), k => Assert.Equal(0, k.Kstgruppen_id));
        }

        [Fact]
        public void buchungsarten_standard_aendern_loeschen()
        {
            testdatenbank.neu();
            // A new database has the booking type with Id 1 as the standard.
            Assert.Equal(1, einstellungen.Standard_buchungsart.Id);

            buchungsartdaten.createbuchungsart(new Buchungsart("Spende", true, true));
            List<Buchungsart> liste = buchungsartdaten.getbuchungsartliste();
            // Creating a new standard type must clear the old flag, or Single would find two.
            Buchungsart spende = liste.Single(b => b.Standard);
            Assert.Equal("Spende", spende.Bezeichnung);
            // The list read sets einstellungen.Standard_buchungsart to the same instance, not a
            // copy.
            Assert.Same(spende, einstellungen.Standard_buchungsart);

            spende.Bezeichnung = "Zuschuss";
            spende.Positiv = false;
            buchungsartdaten.updatebuchungsart(spende);
            // The expected text shows the sign prefix following Positiv and the standard suffix.
            Assert.Equal("(-) Zuschuss (Standard)", buchungsartdaten.getbuchungsartliste().Single(b => b.Id == spende.Id).ToString());

            buchungsartdaten.deletebuchungsart(spende);
            // After the delete only the two initial types, Ids 0 and 1, remain.
            Assert.Equal(new[] { 0, 1 }, buchungsartdaten.getbuchungsartliste().Select(b => b.Id));
        }

        [Fact]
        public void buchungen_anlegen_auflisten_aendern_loeschen()
        {
            testdatenbank.neu();
            Kostenstelle unbekannt = einstellungen.getkostenstelle_from_id(0);
            // Booking type 1 counts negatively. The 15:30 time is given so the test can check that
            // only the date is kept.
            buchungsdaten.createbuchung(new Buchung("Papier", 50, 0, unbekannt, 1, einstellungen.getbuchungsart_from_id(1), false, new DateTime(2024, 3, 1, 15, 30, 0)));
            buchungsdaten.createbuchung(new Buchung("Zuschuss", 200.5m, 0, unbekannt, 0, einstellungen.getbuchungsart_from_id(0), true, new DateTime(2024, 1, 15)));

            List<Buchung> liste = buchungsdaten.getbuchungsliste();
            // The expected order follows the booking dates, not the order of insertion.
            Assert.Equal(new[] { "Zuschuss", "Papier" }, liste.Select(b => b.Bezeichnung));
            Assert.Equal(new[] { 200.5m, -50m }, liste.Select(b => b.Wert));
            // Bookings point at the shared cost centre instance from einstellungen.
            Assert.Same(unbekannt, liste[1].Kostenstelle);
            Assert.Equal(new DateTime(2024, 3, 1), liste[1].Buchungsdatum);
            Assert.True(liste[0].Virtuell);

            // Only Betrag changes. Wert is derived from it with the sign of the booking type, so
            // 75 with type 1 gives -75.
            liste[1].Betrag = 75;
            buchungsdaten.updatebuchung(liste[1]);
            buchungsdaten.deletebuchung(liste[0]);

            Buchung papier = buchungsdaten.getbuchungsliste().Single();
            Assert.Equal(-75m, papier.Wert);
        }

        [Fact]
        public void haushaltsjahr_mit_ansaetzen_speichern()
        {
            testdatenbank.neu();
            kostenstellendaten.createkostenstelle(new Kostenstelle("Labor"));
            haushaltsjahr hhj = new haushaltsjahr(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Haushalt 2024");
            foreach (Kostenstelle kst in kostenstellendaten.getkostenstellenliste())
            {
                // Each cost centre, including "unbekannt", gets an estimate of 0.
                hhj.Kst_ansatz_liste.Add(new kst_anzatz(kst.Id, kst.Bezeichnung, kst.Veraltet, kst.Kstgruppen_id, 0));
            }
            hhj.Kst_ansatz_liste.Single(k => k.Bezeichnung == "Labor").Betrag = 1000;
            haushaltsjahrdaten.haushaltsjahrliste_speichern(new List<haushaltsjahr> { hhj });

            List<haushaltsjahr> jahre = haushaltsjahrdaten.gethaushaltsjahre();
            Assert.Equal("Haushalt 2024", jahre.Single().Bezeichnung);
            Assert.Equal(new[] { 1000m, 0m }, jahre[0].Kst_ansatz_liste.Select(k => k.Betrag));

            jahre[0].Kst_ansatz_liste[0].Betrag = 1250.75m;
            haushaltsjahrdaten.haushaltsjahrliste_speichern(jahre);

            Assert.Equal(1250.75m, haushaltsjahrdaten.gethaushaltsjahre()[0].Kst_ansatz_liste[0].Betrag);
            // Saving the same budget year twice updates its row, so tbl_Etat still has one row.
            Assert.Equal("1", testdatenbank.abfrage("SELECT COUNT(*) FROM tbl_Etat"));

            // Eine neue Kostenstelle erbt nicht den Ansatz einer gelöschten
            kostenstellendaten.deletekostenstelle(kostenstellendaten.getkostenstellenliste().Single(k => k.Bezeichnung == "Labor"));
            kostenstellendaten.createkostenstelle(new Kostenstelle("Chemie"));
            // The new cost centre starts at 0 and does not take over the deleted Labor's 1000.
            Assert.Equal(0m, haushaltsjahrdaten.gethaushaltsjahre()[0].Kst_ansatz_liste.Single(k => k.Bezeichnung == "Chemie").Betrag);
        }

        [Fact]
        public void user_anlegen_passwort_rechte_loeschen()
        {
            testdatenbank.neu();
            userdaten.createuser(new user(true, "hans", 0, false, false));
            BindingList<user> liste = userdaten.userliste();
            user hans = liste.Single(u => u.Username == "hans");
            // A new user has an empty password.
            Assert.True(userdaten.istpwleer(hans.Userid));
            Assert.False(userdaten.username_isnew("hans"));
            Assert.True(userdaten.username_isnew("otto"));

            Assert.True(userdaten.changepwd(hans.Userid, "geheim"));
            Assert.False(userdaten.istpwleer(hans.Userid));
            Assert.True(userdaten.checkpwd(hans.Userid, "geheim"));
            Assert.False(userdaten.checkpwd(hans.Userid, "falsch"));

            string eigenschaft = null;
            // The handler keeps the property name of the last ListChanged event. Setting
            // Kostenstellen_verw last means that name must be reported, which requires user to
            // raise change notifications.
            liste.ListChanged += (sender, e) => eigenschaft = e.PropertyDescriptor?.Name;
            hans.Admin = true;
            hans.Kostenstellen_verw = true;
            Assert.Equal("Kostenstellen_verw", eigenschaft);
            userdaten.updateuser(hans);
            user geaendert = userdaten.userliste().Single(u => u.Username == "hans");
            Assert.True(geaendert.Admin && geaendert.Kostenstellen_verw);

            userdaten.deleteuser(hans);
            // Only "admin" is left once hans is deleted.
            Assert.Equal(new[] { "admin" }, userdaten.userliste().Select(u => u.Username));
        }
    }
}
