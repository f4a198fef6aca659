/*
 * Tests two reports against the seeded sample data: the main form's court-order report and the
 * other-payments certificate. Megjelenitett disposes each returned form and reads the text of its
 * only ReportViewer, and the assertions look for "Field: value" substrings in that text. Sorok
 * skips rendering: it takes the certificate's data sources directly and flattens the detail list
 * into "label=value" strings. Every test starts from the sample database that the base-class
 * constructor rebuilds.
 */
using System.Linq;
using System.Windows.Forms;
using Adatbazis;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Ber.Tests
{
    public class RiportTeszt : TesztAdatbazis
    {
        /// <summary>
        /// First throws if the sample data has no employment with this JOGAZON.
        /// </summary>
        static JOGVISZONY Jogviszony(int azon) => DB.Jogviszonyok().First(j => j.JOGAZON == azon);

        /// <summary>
        /// The using disposes the form passed in, so the caller must not touch it afterwards.
        /// Single throws unless exactly one ReportViewer is a direct child of the form.
        /// </summary>
        static string Megjelenitett(Form ablak)
        {
            using (ablak)
                return ablak.Controls.OfType<ReportViewer>().Single().Text;
        }

        [Fact]
        public void BirosagiVegzesRiportokAHatarozatokkalVagyANincsMondattal()
        {
            using (var f = new FoForm())
            {
                // Employment 1 is expected to show one debt with its decision number. Employment
                // 5, called with false, must show the "no deductible debt" sentence and no
                // HatarozatSzam field at all. Neither rendering may contain a "Hiba:" field.
                string mil = Megjelenitett(f.BirosagiVegzes(Jogviszony(1), true));
                Assert.Contains("Cegnev: Minta Kft.", mil, System.StringComparison.Ordinal);
                Assert.Contains("SzemelyNev: Kovács Anna", mil, System.StringComparison.Ordinal);
                Assert.Contains("CegAdoszam: 12345676-2-43", mil, System.StringComparison.Ordinal);
                Assert.Contains("TartozasokSzoveg: A foglalkoztatott bérét terhelő tartozások: 1 db", mil, System.StringComparison.Ordinal);
                Assert.Contains("BetegszabNap: 2", mil, System.StringComparison.Ordinal);
                Assert.Contains("HatarozatSzam: 12.Vh.123/2019/4", mil, System.StringComparison.Ordinal);
                Assert.DoesNotContain("Hiba:", mil, System.StringComparison.Ordinal);

                string tartozas = Megjelenitett(f.BirosagiVegzes(Jogviszony(5), false));
                Assert.Contains("SzemelyNev: Horváth László", tartozas, System.StringComparison.Ordinal);
                Assert.Contains("TartozasokSzoveg: A foglalkoztatott béréből jogerős határozat vagy jogszabály alapján levonandó tartozás nincs.", tartozas, System.StringComparison.Ordinal);
                Assert.DoesNotContain("HatarozatSzam:", tartozas, System.StringComparison.Ordinal);
                Assert.DoesNotContain("Hiba:", tartozas, System.StringComparison.Ordinal);
            }
        }

        /// <summary>
        /// Requires the data sources in exactly this order, DataSet then EgyebReszletek. It casts
        /// the second source's Value to the detail list, so the cast throws if the value has
        /// another type. Rows with a null Megnvezes are dropped before label and value are joined
        /// with '='.
        /// </summary>
        static string[] Sorok(int jogazon)
        {
            var forrasok = new EgyebKifizetesekIgazolas(jogazon).AdatForras();
            Assert.Equal(new[] { "DataSet", "EgyebReszletek" }, forrasok.Select(f => f.Name));
            return ((System.Collections.Generic.List<EgyebKifizetesekIgazolas.EgyebReszletek>)forrasok[1].Value)
                .Where(r => r.Megnvezes != null).Select(r => r.Megnvezes + "=" + r.Ertek).ToArray();
        }

        [Fact]
        public void EgyebKifizetesekIgazolasaJuttatasokkal()
        {
            // Adds an EGYEBJUT with id 4 worth 50000 to the in-memory period-10 payroll of
            // employment 5. The rendered report must then contain the "- ebből adóalap" sub-row,
            // and the rows must begin with "Jutalom=50000". Worked row: the 420000 base without
            // allowances minus the 20000 family allowance gives the 400000 combined tax base.
            var okt = Jogviszony(5).SZAMFEJT.Single(s => s.IDOSZAK == 10);
            okt.SZEJUT.Add(new SZEJUT { SZAMFEJT = okt, EGYEBJUT = DB.DbForintBer.EGYEBJUT.Find(4), OSSZEG = 50000, AdoAlap = 50000 });
            Assert.Contains("Megnvezes: - ebből adóalap", Megjelenitett(new EgyebKifizetesekIgazolas(5).Megjelenit()));
            Assert.Equal(new[] {
                "Jutalom=50000", "Külföldi napidíj=20000", "- ebből adóalap=8000", "Osztalék=150000",
                "Összevonandó SZJA-alap (kedvezmények nélkül)=420000", "- Családi kedvezmény=20000", "Összevonandó SZJA-alap=400000",
                "Összes levont SZJA-előleg=72500",
                "Nem összevonandó SZJA=15000", "-ebből ténylegesen levont adó=15000",
                "Nyugdíjjárulék alap=700000", "Nyugdíjjárulék=70000", "Egészségbiztosítási járulék alap=700000",
                "Egészségbiztosítási járulék=49000", "Szociális hozzájárulási adó (magánszemélyt terhelő)=0",
                "Osztalék kifizetés éve szerint=0", "2020. évre=100000" }, Sorok(5));
        }

        [Fact]
        public void EgyebKifizetesekIgazolasaJuttatasNelkul()
        {
            // Employment 1 has no benefits. Its rows start at a zero combined tax base, contain no
            // "- " sub-rows and end with the year row at 0.
            var sorok = Sorok(1);
            Assert.Equal("Összevonandó SZJA-alap=0", sorok[0]);
            Assert.DoesNotContain(sorok, s => s.StartsWith("- "));
            Assert.Equal("2020. évre=0", sorok.Last());
        }
    }
}
