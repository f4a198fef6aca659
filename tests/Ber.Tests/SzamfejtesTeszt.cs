/*
 * Checks payroll calculation on the sample records. One test runs the main form's full calculation
 * and reads the saved relief and deduction fields plus the 08 return lines. The other tests call
 * SzamfejtesAlkalmazott.Szamol or read VanAnyak4gyermekKedv on a single record edited in memory.
 * Records come from DB.DbForintBer.SZAMFEJT.Find, so edits made before a run apply to the tracked
 * entity.
 */
using System;
using System.Linq;
using Adatbazis;
using Xunit;

namespace Ber.Tests
{
    public class SzamfejtesTeszt : TesztAdatbazis
    {
        static SZAMFEJT Sor(int azon) => DB.DbForintBer.SZAMFEJT.Find(azon);

        [Fact]
        public void SzamfejtesMenuAKedvezmenyeketEsALevonasokatSzamolja()
        {
            // Horváth László pályakezdő kedvezménye, ahogy az adatrögzítés tárolja
            var palyakezdo = Sor(6);
            // Sets record 6's starter relief in memory before the run. Afterwards it must keep a
            // 350000 base and the 31 Oct end date, owe zero social contribution tax and get no
            // changed-work-capacity relief.
            palyakezdo.Alatt25PalyakezdoKedvOsszeg = 54250;
            palyakezdo.SzochoKedv000SzazAlap = 350000;
            palyakezdo.SzochoKedvDatumtol = new DateTime(2020, 10, 1);
            palyakezdo.SzochoKedvDatumig = new DateTime(2020, 10, 31);
            palyakezdo.SzocHoOsszeg = 0;
            string[] bevallas;
            using (var f = new FoForm())
            {
                // The run must report 5. Bevallas08 returns a file path, which is read before the
                // form is disposed.
                Assert.Equal(5, f.SzamfejtesFuttatasa());
                bevallas = System.IO.File.ReadAllLines(f.Bevallas08());
            }

            using (var db = new DbForintBer(Kapcsolat))
            {
                // Worked example for record 2: relief 49910 is taken from the 62000 social
                // contribution tax, leaving 12090. Its 322000 base also fills the vocational
                // contribution and KIVA bases, with 38640 KIVA relief. The deductions of 30000 and
                // 2000 are expected in SZLEVONAZON order.
                var anna = db.SZAMFEJT.Find(2);
                Assert.Equal(49910m, anna.MegvaltozottMunkakepessegKedvOsszeg);
                Assert.Equal(322000m, anna.SzochoKedv000SzazAlap);
                Assert.Equal(new DateTime(2020, 10, 1), anna.SzochoKedvDatumtol);
                Assert.Equal(new DateTime(2020, 10, 31), anna.SzochoKedvDatumig);
                Assert.Equal(62000m - 49910m, anna.SzocHoOsszeg);
                Assert.Equal(322000m, anna.SzakkepzesiJarulekKedvAlap);
                Assert.Equal(38640m, anna.KIVAMegvaltozottMunkakepessegKedvOsszeg);
                Assert.Equal(322000m, anna.KIVAKedvAlap);
                Assert.Equal(new decimal?[] { 30000m, 2000m }, db.SZLEVON.Where(l => l.SZAMFAZON == 2).OrderBy(l => l.SZLEVONAZON).Select(l => l.TENYLEV).ToArray());

                var laszlo = db.SZAMFEJT.Find(6);
                Assert.Null(laszlo.MegvaltozottMunkakepessegKedvOsszeg);
                Assert.Equal(350000m, laszlo.SzochoKedv000SzazAlap);
                Assert.Equal(new DateTime(2020, 10, 31), laszlo.SzochoKedvDatumig);
                Assert.Null(laszlo.KIVAKedvAlap);
                Assert.Equal(0m, laszlo.SzocHoOsszeg);
            }
            // The return file must contain the relief start line and the relief code line for tax
            // number 8412345678.
            Assert.Contains("M 8412345678;1;szocho_kedvezmeny_kezdet_jav;20201001", bevallas);
            Assert.Contains("M 8412345678;1;szocho_adokedvezmeny;06", bevallas);
        }

        [Theory]
        [InlineData("2020-09-30", null)]
        [InlineData(null, "2020-11-01")]
        public void IdoszakonKivuliMegvaltozottMunkakepessegNemAdKedvezmenyt(string ig, string tol)
        {
            // Each data row moves one end of the changed-work-capacity period off October: ending
            // on 30 Sep or starting on 1 Nov. Either way the relief fields stay null and the full
            // 62000 is charged.
            var sz = Sor(2);
            if (ig != null) sz.MegvaltozottMunkakepessegDatumig = DateTime.Parse(ig);
            if (tol != null) sz.MegvaltozottMunkakepessegDatumtol = DateTime.Parse(tol);
            new SzamfejtesAlkalmazott(sz).Szamol();
            Assert.Null(sz.MegvaltozottMunkakepessegKedvOsszeg);
            Assert.Null(sz.KIVAMegvaltozottMunkakepessegKedvOsszeg);
            Assert.Null(sz.SzochoKedv000SzazAlap);
            Assert.Equal(62000m, sz.SzocHoOsszeg);
        }

        [Fact]
        public void HataralattiAlapTeljesKedvezmenytKapHonapKozbeniKezdettel()
        {
            // Worked example: with the base lowered to 200000 and the period starting on 15 Oct,
            // the relief is 31000. That leaves the tax at 0, the start date stays 15 Oct and the
            // KIVA relief is 24000. The 10000 debt on the decision-based deduction is deducted in
            // full.
            var sz = Sor(2);
            sz.SzocHoAdoAlap = sz.OsszesBer = 200000;
            sz.MegvaltozottMunkakepessegDatumtol = new DateTime(2020, 10, 15);
            sz.SZLEVON.First(l => l.HatarozatSzam != null).TARTOZAS = 10000;
            new SzamfejtesAlkalmazott(sz).Szamol();
            Assert.Equal(31000m, sz.MegvaltozottMunkakepessegKedvOsszeg);
            Assert.Equal(0m, sz.SzocHoOsszeg);
            Assert.Equal(new DateTime(2020, 10, 15), sz.SzochoKedvDatumtol);
            Assert.Equal(24000m, sz.KIVAMegvaltozottMunkakepessegKedvOsszeg);
            Assert.Equal(10000m, sz.SZLEVON.First(l => l.HatarozatSzam != null).TENYLEV);
        }

        [Fact]
        public void NegyGyermekesAnyakKedvezmenye()
        {
            // Record 2 qualifies as loaded. A relief start in November removes it, and so does
            // setting the person's NEME to true.
            var sz = Sor(2);
            Assert.True(new SzamfejtesAlkalmazott(sz).VanAnyak4gyermekKedv);
            sz.Anya4GyermekKedvKezdete = new DateTime(2020, 11, 1);
            Assert.False(new SzamfejtesAlkalmazott(sz).VanAnyak4gyermekKedv);
            sz.Anya4GyermekKedvKezdete = null;
            sz.JOGVISZONY.SZEMELY.NEME = true;
            Assert.False(new SzamfejtesAlkalmazott(sz).VanAnyak4gyermekKedv);
        }
    }
}
