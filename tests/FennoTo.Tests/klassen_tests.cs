/*
 * Checks that an Aenderung created without info text or user accepts both later through its
 * setters.
 */
using System;
using FennoTo.etat_klassen;
using Xunit;

namespace FennoTo.Tests
{
    public class klassen_tests
    {
        [Fact]
        public void aenderung_ohne_text_und_benutzer_bekommt_beides()
        {
            Aenderung aenderung = new Aenderung(DateTime.Today, null, null);
            user hans = new user("hans", 2, false, false);

            aenderung.Info = "Kostenstelle angelegt";
            aenderung.Benutzer = hans;

            Assert.Equal("Kostenstelle angelegt", aenderung.Info);
            // Same checks reference identity, not equal contents.
            Assert.Same(hans, aenderung.Benutzer);
        }
    }
}
