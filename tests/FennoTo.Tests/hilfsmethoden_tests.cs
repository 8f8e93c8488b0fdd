/*
 * Checks that the database path round-trips through the settings file under Progpfad, that a
 * licence without a valid signature is refused, and how passwords are hashed.
 */
using System;
using System.IO;
using FennoTo.etat_klassen;
using FennoTo.hilfsmethoden;
using Xunit;

namespace FennoTo.Tests
{
    public class hilfsmethoden_tests
    {
        [Fact]
        public void dbpfad_wird_gespeichert_und_gelesen()
        {
            string ordner = testdatenbank.ordner();
            einstellungen.Progpfad = ordner;
            einstellungen.Dbpfad = "/daten/etat";
            einstellungen.dbpfadschreiben();
            // Cleared so the assertion can only pass if dbpfadlesen reads the value back.
            einstellungen.Dbpfad = null;

            einstellungen.dbpfadlesen();

            Assert.Equal("/daten/etat", einstellungen.Dbpfad);
        }

        [Fact]
        public void lizenz_ohne_gueltige_signatur_wird_abgelehnt()
        {
            string ordner = testdatenbank.ordner();
            // A fresh folder has no lizenz.key, so this covers the missing-file case.
            Assert.False(lizenzdaten.keyfile_lesen(ordner).Lizenzok);

            // The second line decodes as base64 but is no valid signature, so the refusal must
            // come from the signature check.
            File.WriteAllLines(Path.Combine(ordner, "lizenz.key"), new[] { "Lizenznehmer", Convert.ToBase64String(new byte[256]) });
            Assert.False(lizenzdaten.keyfile_lesen(ordner).Lizenzok);
        }

        [Fact]
        public void leeres_passwort_ergibt_leeren_hash()
        {
            Assert.Equal("", pwhash.getpwhash(""));
            string hash = pwhash.getpwhash("geheim");
            Assert.NotEqual("", hash);
            Assert.NotEqual("geheim", hash);
            Assert.Equal(hash, pwhash.getpwhash("geheim"));
        }
    }
}
