using System;
using System.IO;
using System.Linq;
using Adatbazis;
using Xunit;

namespace Ber.Tests
{
    public class EFOImportTeszt : TesztAdatbazis
    {
        const string Fejlec = "Adószám;Név;Születési név;Neme;Adóazonosító;TAJ;Állampolgárság;Anyja neve;Születési hely;Születési idő;Jelleg;Kezdet;Vég;Napok;Bér\n";

        static string Allomany(string sorok)
        {
            string f = Path.Combine(Path.GetTempPath(), "efo_" + Guid.NewGuid() + ".csv");
            File.WriteAllText(f, Fejlec + sorok);
            return f;
        }

        [Fact]
        public void EFOImportAHibasSorokatJelziAJokatFelveszi()
        {
            string f = Allomany(
                "12345676243;Kiss Béla;Kiss Béla;1;8432641235;123456788;magyar;Nagy Mária;Szeged;1985.06.15;06;október 5.;október 5.;1;10000\n" +
                "12345676243;dr. Fekete Anna Mária;Fehér Anna;2;8449584566;\"=\"\"876543212\"\"\";Románia;Kovács Ilona;Arad;1990.02.03;03;szeptember 1;September 3;3;36000\n" +
                "12345676243;Rossz Adó;Rossz Adó;1;8432641236;111222337;magyar;Rossz Anna;Pécs;1985.06.15;06;október 6;október 6;1;10000\n" +
                "99999999999;Más Cég;Más Cég;1;8376201115;555444333;magyar;Más Anna;Győr;1970.01.01;06;október 6;október 6;1;10000\n");
            var olvaso = new EFOCSVOlvaso(f);
            var sorok = olvaso.Beolvas(f);

            Assert.Equal(4, sorok.Count);
            Assert.Null(sorok[0].FeldolgozasiEredmeny);
            Assert.Null(sorok[1].FeldolgozasiEredmeny);
            Assert.Equal("Hibás adóazonosító. ", sorok[2].FeldolgozasiEredmeny);
            Assert.Equal("A megadott adószám nem ehhez a vállalathoz tartozik. ", sorok[3].FeldolgozasiEredmeny);
            Assert.Equal(2, olvaso.UjSzemelyekSzama);
            Assert.Equal("642", sorok[1].Allampolgarsag);
            Assert.Equal(new DateTime(2020, 9, 3), sorok[1].VegDatum);

            using (var foForm = new FoForm())
                Assert.Equal(2, foForm.EFOSzemelyekFelvetele(olvaso, sorok));

            using (var db = new DbForintBer(Kapcsolat))
            {
                var uj = db.SZEMELY.Where(s => s.SZEMAZON > 5).OrderBy(s => s.SZEMAZON).ToList();
                Assert.Equal(new[] { "Kiss", "Fekete" }, uj.Select(s => s.VEZNEV));
                Assert.Equal("dr.", uj[1].TITULUS);
                Assert.Equal("Anna Mária", uj[1].UTONEV);
                Assert.Equal(new DateTime(1985, 6, 15), uj[0].SZULIDO);
                Assert.Equal("876543212", uj[1].TAJ);
                Assert.False(uj[1].NEME);
            }
        }

        [Fact]
        public void EFOSorokEllenorzesei()
        {
            string f = Allomany(
                "12345676243;Kiss;Kiss Béla;1;8432641235;123456789;magyar;Nagy Mária;Szeged;1985.06.15;05;október 5;október 5;1;10000\n" +
                "12345676243; ;Kiss Béla;1;8432641235;123456788;magyar;Nagy Mária;Szeged;1985.06.15;07;október 5;október 5;1;10000\n" +
                "12345676243;Kiss Béla;Kiss Béla;1;843264123;;magyar;Nagy Mária;Szeged;1985.06.15;04;október 33;október 5;1;10000\n" +
                "12345676243;Kiss Béla;Kiss Béla;1;8432641235\n");
            var sorok = new EFOCSVOlvaso(f).Beolvas(f);

            Assert.Equal("Nincs utónév. Hibás TAJ-szám. ", sorok[0].FeldolgozasiEredmeny);
            Assert.Equal(Allando.FoglalkoztatasModja.TurisztIdeny8, sorok[0].FoglalkoztatasModja);
            Assert.Equal("Nincs családi név. Nincs utónév. ", sorok[1].FeldolgozasiEredmeny);
            Assert.Equal(Allando.FoglalkoztatasModja.FilmipariStatiszta9, sorok[1].FoglalkoztatasModja);
            Assert.Equal("Hibás adóazonosító. Hibás foglalkoztatás jele mező. Hibás vagy hiányzó kezdő dátum. ", sorok[2].FeldolgozasiEredmeny);
            Assert.Equal("Nem feldolgozható vagy hiányzó adatmezők. ", sorok[3].FeldolgozasiEredmeny);
        }
    }
}
