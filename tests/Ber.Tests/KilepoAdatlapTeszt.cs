using System.IO;
using System.Linq;
using Adatbazis;
using ClassExtensions;
using Xunit;

namespace Ber.Tests
{
    public class KilepoAdatlapTeszt : TesztAdatbazis
    {
        static JOGVISZONY Jogviszony(int azon) => DB.Jogviszonyok().First(j => j.JOGAZON == azon);

        /// <summary>
        /// Szamol runs before Letrehoz; the asserts read Mezok only after both have run.
        /// </summary>
        static KilepoAdatlapRiport Szamol(int jogazon)
        {
            var r = new KilepoAdatlapRiport(new System.Collections.Generic.List<int> { jogazon });
            r.Szamol(false);
            r.Letrehoz();
            return r;
        }

        [Fact]
        public void KilepoAdatlapAKilepettDolgozoEviOsszegeivelIrodikRTFbe()
        {
            string utvonal;
            using (var f = new FoForm())
                utvonal = f.KilepoAdatlap(Jogviszony(4));

            string rtf = File.ReadAllText(utvonal, System.Text.Encoding.GetEncoding(1250));
            Assert.StartsWith("{\\rtf1", rtf);
            // No "[[" may remain, so every marked placeholder in the template must have been
            // filled.
            Assert.DoesNotContain("[[", rtf);
            Assert.Contains("Minta Kft.", rtf);
            Assert.Contains("2020.06.30.", rtf);
            Assert.Contains("\\u243?", rtf); // "Tóth"
            Assert.Contains("1\\u160?650\\u160?000", rtf);

            var r = Szamol(4);
            Assert.Equal(1650000m.toStringHu(), r.Mezok["1-D"]);
            Assert.Equal(243000m.toStringHu(), r.Mezok["65-B"]);
            Assert.Equal(1670000m.toStringHu(), r.Mezok["18-D"]);
            Assert.Equal(370000m.toStringHu(), r.Mezok["IV_1-A"]);
            Assert.Equal(64700m.toStringHu(), r.Mezok["IV_1-B"]);
            Assert.Equal(42500m.toStringHu(), r.Mezok["IV_1-D"]);
            Assert.Equal(1620000m.toStringHu(), r.Mezok["IV_13-A"]);
            Assert.Equal(277200m.toStringHu(), r.Mezok["IV_13-B"]);
            Assert.Equal("I", r.Mezok["KORABBI_JOV"]);
            Assert.Equal("Ingatlan bérbeadás", r.Mezok["175-A"]);
            Assert.Equal("Béren kívüli juttatások összege jogcímenként:\nÉtkezési utalvány             :" + 20000m.toStringHu(12) + "\n"
                         + "nyugdíjjárulék alap:" + 1580000m.toStringHu(0, 0) + "   egészségbiztosítási járulék alap:" + 1580000m.toStringHu(0, 0) + "\n",
                         r.Mezok["FELJEGYZESEK"]);
        }

        [Fact]
        public void NullaOsszegekNullakentJelennekMeg()
        {
            var r = Szamol(2);
            // Summed lines show "0" when the sum is zero, while lines such as 2-D and 8-B stay
            // empty.
            Assert.Equal("0", r.Mezok["1-D"]);
            Assert.Equal("0", r.Mezok["18-D"]);
            Assert.Equal("0", r.Mezok["65-B"]);
            Assert.Equal("", r.Mezok["2-D"]);
            Assert.Equal("", r.Mezok["8-B"]);
        }

        [Fact]
        public void KoltsegteritesSorokEsTobbfeleForrasadosJovedelem()
        {
            var sz = Jogviszony(4).SZAMFEJT.First(s => s.IDOSZAK == 5);
            var jutalom = DB.DbForintBer.EGYEBJUT.Find(2);
            sz.SZEJUT.Add(new SZEJUT { SZAMFEJT = sz, EGYEBJUT = jutalom, AdatlapSor = "2", OSSZEG = 30000, AdoAlap = 10000 });
            sz.SZEJUT.Add(new SZEJUT { SZAMFEJT = sz, EGYEBJUT = jutalom, AdatlapSor = "175", OSSZEG = 5000, AdoAlap = 5000 });

            var r = Szamol(4);
            // 2-D is 2-B minus 2-C: 50000 − 20000 = 30000.
            Assert.Equal(50000m.toStringHu(), r.Mezok["2-B"]);
            Assert.Equal(20000m.toStringHu(), r.Mezok["2-C"]);
            Assert.Equal(30000m.toStringHu(), r.Mezok["2-D"]);
            Assert.Equal("1", r.Mezok["2"]);
            Assert.Equal(1680000m.toStringHu(), r.Mezok["18-D"]);
            Assert.Equal("többféle", r.Mezok["175-A"]);
        }

        [Fact]
        public void ForrasadoSzamfejtesenkentEgyszerEgyfeleJovedelemEsSajatJoguMegosztas()
        {
            var jv = Jogviszony(5);
            jv.EltartottKedvMegosztasMod = 4;
            // The same income added to every payroll still counts as one kind, so 175-A keeps its
            // name.
            foreach (var sz in jv.SZAMFEJT)
                sz.SZEJUT.Add(new SZEJUT { SZAMFEJT = sz, EGYEBJUT = DB.DbForintBer.EGYEBJUT.Find(4), AdatlapSor = "175", OSSZEG = 10000, AdoAlap = 10000 });
            var okt = jv.SZAMFEJT.Single(s => s.IDOSZAK == 10);
            okt.SZEJUT.Add(new SZEJUT { SZAMFEJT = okt, EGYEBJUT = DB.DbForintBer.EGYEBJUT.Find(2), AdatlapSor = "165", OSSZEG = 30000, AdoAlap = 30000 });
            okt.SZEJUT.Add(new SZEJUT { SZAMFEJT = okt, EGYEBJUT = DB.DbForintBer.EGYEBJUT.Find(3), AdatlapSor = "165", OSSZEG = 20000, AdoAlap = 20000 });

            var r = Szamol(5);
            // 165-B adds both row-165 items: 30000 + 20000 = 50000.
            Assert.Equal(50000m.toStringHu(), r.Mezok["165-B"]);
            Assert.Equal(15000m.toStringHu(), r.Mezok["165-D"]);
            Assert.Equal(15000m.toStringHu(), r.Mezok["165-E"]);
            Assert.Equal("Osztalék", r.Mezok["175-A"]);
            Assert.Equal("1", r.Mezok["n"]);
        }
    }
}
