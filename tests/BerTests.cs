/*
 * Unit tests for the built-in and service-supplied form versions, for Szamfejtes's period filter
 * and its lookup of earlier entries, and for the XML round trip of the Minovel booking document.
 * The expected versions are keyed to Globalis.SzamfejtesiEvInt and the year before it, not to a
 * fixed year.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace Ber.Tests
{
    public class NyomtatvanyVerzioWrapperTests
    {
        /// <summary>
        /// Read once, when the class is first used, so every test here compares against the same
        /// year.
        /// </summary>
        private static readonly int Ev = Globalis.SzamfejtesiEvInt;

        [Fact]
        public void BeepitettVerziokIdeiEsTavalyiEvre()
        {
            NyomtatvanyVerzioWrapper wrapper = new NyomtatvanyVerzioWrapper();

            // N_NY has a built-in version for this year but none for last year, and a missing year
            // and name pair comes back as "0.0", not null.
            Assert.Equal("49.0", wrapper.LekerdezVerzio(Ev, NyomtatvanyVerzioWrapper.N_NY));
            Assert.Equal("2.0", wrapper.LekerdezVerzio(Ev - 1, NyomtatvanyVerzioWrapper.N_42E));
            Assert.Equal("0.0", wrapper.LekerdezVerzio(Ev - 1, NyomtatvanyVerzioWrapper.N_NY));
        }

        [Fact]
        public void SzervizListaFelulirHozzaadEsRegiEvetEldob()
        {
            NyomtatvanyVerzioWrapper wrapper = new NyomtatvanyVerzioWrapper();

            // The three entries test three cases: one overrides the built-in N_08 version for this
            // year, one adds a new name for last year, and one lies two years back.
            wrapper.ListaFeltoltes(new[]
            {
                new WCFServiceFS.NyomtatvanyVerziok { Ev = Ev, Nev = NyomtatvanyVerzioWrapper.N_08, Verzio = "5.1" },
                new WCFServiceFS.NyomtatvanyVerziok { Ev = Ev - 1, Nev = "UJ", Verzio = "3.0" },
                new WCFServiceFS.NyomtatvanyVerziok { Ev = Ev - 2, Nev = "REGI", Verzio = "1.0" },
            });

            Assert.Equal("5.1", wrapper.LekerdezVerzio(Ev, NyomtatvanyVerzioWrapper.N_08));
            Assert.Equal("3.0", wrapper.LekerdezVerzio(Ev - 1, "UJ"));
            // The entry two years back is dropped, so its lookup falls back to "0.0".
            Assert.Equal("0.0", wrapper.LekerdezVerzio(Ev - 2, "REGI"));
        }
    }

    public class SzamfejtesTests
    {
        [Fact]
        public void AzUdiSzuresAHonapokKozottiAktualisNemHokoziSorokatTartjaMeg()
        {
            Szamfejtes szamfejtes = new SzamfejtesAlkalmazott();
            // Narrows the range from the default 1–12 down to months 3 to 5.
            szamfejtes.Segito.MinKez = 3;
            szamfejtes.Segito.MaxVeg = 5;
            List<SZAMFEJT> sorok = new List<SZAMFEJT>
            {
                new SZAMFEJT { IDOSZAK = 2, AKTUALIS = true },
                new SZAMFEJT { IDOSZAK = 3, AKTUALIS = true },
                new SZAMFEJT { IDOSZAK = 4, AKTUALIS = false },
                new SZAMFEJT { IDOSZAK = 4, AKTUALIS = true, HOKOZI = true },
                new SZAMFEJT { IDOSZAK = 5, AKTUALIS = true },
                new SZAMFEJT { IDOSZAK = 6, AKTUALIS = true },
            };

            List<SZAMFEJT> eredmeny = szamfejtes.AzUdiSzures(sorok);

            // Row 0 (month 2) and row 5 (month 6) fall outside 3–5, row 2 is not current and row 3
            // is mid-month; only rows 1 and 4 remain, in input order.
            Assert.Equal(new[] { sorok[1], sorok[4] }, eredmeny);
        }

        [Fact]
        public void AzHoOpciokAzAzonosEgyebazKorabbiBejegyzeseitAdja()
        {
            Szamfejtes kap = new SzamfejtesAlkalmazott();
            kap.elkeszultEsztablak.SzejutLista.AddRange(new[]
            {
                new SZEJUT { ID = 1, EGYEBAZ = 7 },
                new SZEJUT { ID = 2, EGYEBAZ = 8 },
                new SZEJUT { ID = 3, EGYEBAZ = 7 },
                new SZEJUT { ID = 4, EGYEBAZ = 7 },
            });
            // The entry looked at is ID 3 with EGYEBAZ 7; the list searched belongs to kap, not to
            // the new instance the method is called on.
            SZEJUT szejut = kap.elkeszultEsztablak.SzejutLista[2];

            List<SZEJUT> eredmeny = new SzamfejtesAlkalmazott().AzHoOpciok(szejut, kap);

            // ID 1 is the only match: ID 2 has another EGYEBAZ, and ID 4, though EGYEBAZ 7, comes
            // after the entry looked at.
            Assert.Equal(new[] { kap.elkeszultEsztablak.SzejutLista[0] }, eredmeny);
        }
    }

    public class MinovelTests
    {
        [Fact]
        public void KonyvelesXmlbeIrvaEsVisszaolvasva()
        {
            Minovel.konyveles konyveles = new Minovel.konyveles
            {
                program = "Ber",
                felhasznalo = "teszt",
                bizonylat = new[] { new Minovel.konyvelesBizonylat(), new Minovel.konyvelesBizonylat() }
            };
            XmlSerializer serializer = new XmlSerializer(typeof(Minovel.konyveles));
            StringWriter writer = new StringWriter();

            serializer.Serialize(writer, konyveles);
            Minovel.konyveles visszaolvasott = (Minovel.konyveles)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal("Ber", visszaolvasott.program);
            Assert.Equal("teszt", visszaolvasott.felhasznalo);
            Assert.Equal(2, visszaolvasott.bizonylat.Length);
        }
    }
}
