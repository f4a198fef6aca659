using System;
using System.IO;
using System.Linq;
using Adatbazis;
using Xunit;

namespace Ber.Tests
{
    public class Bevallas08Teszt : TesztAdatbazis
    {
        static Nyomtatvany08 Kitolt()
        {
            var ny = new Nyomtatvany08(2020, 10);
            ny.Kitolt();
            return ny;
        }

        static NyomtatvanyElemDictionary Lapok(Nyomtatvany08 ny, int szemazon) =>
            ny.szemelyek.Where(s => s.Key.SZEMAZON == szemazon).Select(s => s.Value).SingleOrDefault();

        [Fact]
        public void Bevallas08AzMLapokat10_12_13Kitolti()
        {
            string[] sorok;
            using (var f = new FoForm())
            {
                f.SzamfejtesFuttatasa();
                sorok = File.ReadAllLines(f.Bevallas08());
            }
            Assert.Contains("A;1;adoszam_01;12345676243", sorok);
            Assert.Contains("A;1;nev_01;Minta Kft.", sorok);
            // 12. lap: megváltozott munkaképességű
            Assert.Contains("M 8392145677;1;szocho_kedvezmeny_kezdet;20201001", sorok);
            Assert.Contains("M 8392145677;1;szocho_kedvezmeny_veg;20201031", sorok);
            Assert.Contains("M 8392145677;1;szocho_adoalap_kedv;400000", sorok);
            Assert.Contains("M 8392145677;1;szocho_22szaz_kedv_alap;322000", sorok);
            Assert.Contains("M 8392145677;1;szocho_22szaz_kedv_osszeg;49910", sorok);
            Assert.Contains("M 8392145677;1;szocho_figy_nem_vehet_alap;78000", sorok);
            Assert.Contains("M 8392145677;1;szocho_figy_nem_vehet_osszeg;12090", sorok);
            Assert.Contains("M 8392145677;1;szocho_adokedvezmeny;22", sorok);
            // 10. lap: EKHO
            Assert.Contains("M 8400661234;1;EKHO_munkaado_osszeg;77500", sorok);
            Assert.Contains("M 8400661234;1;EKHO_maganszemely_jovedelem;500000", sorok);
            Assert.Contains("M 8400661234;1;EKHO_maganszemely_SZJA_osszeg;75000", sorok);
            Assert.Contains("M 8400661234;1;ekho_ertekhatar_10;1", sorok);
            // 13. lap: egyszerűsített foglalkoztatás
            Assert.Contains("M 8456789012;1;egyszfog_jellege_00;06", sorok);
            Assert.Contains("M 8456789012;1;egyszfog_netto_osszeg_01;12000", sorok);
            Assert.Contains("M 8456789012;1;egyszfog_netto_osszeg_osszesen;22000", sorok);
            Assert.Contains("M 8456789012;1;egyszfog_kozteher_osszeg_osszesen;2000", sorok);
            // akire nem vonatkozik
            Assert.DoesNotContain(sorok, s => s.StartsWith("M 8412345678"));
            Assert.DoesNotContain(sorok, s => s.StartsWith("M 8392145677") && s.Contains("EKHO"));
        }

        [Fact]
        public void Lap12JavitottMezokkelHaMasKedvezmenyIsVan()
        {
            using (var f = new FoForm()) f.SzamfejtesFuttatasa();
            var sz = DB.DbForintBer.SZAMFEJT.Find(2);
            sz.Alatt25PalyakezdoKedvOsszeg = 0;
            var lap = Lapok(Kitolt(), 1);
            Assert.Equal("400000", lap["szocho_adoalap_kedv_jav"].Value);
            Assert.Equal("56350", lap["szocho_22szaz_kedv_osszeg_jav"].Value); // a javított mezők az év első havi kulcsával
            Assert.Equal("5650", lap["szocho_figy_nem_vehet_osszeg_jav"].Value);
            Assert.False(lap["szocho_adoalap_kedv"].KiVanToltve);
        }

        [Fact]
        public void Lap13Tizenhat_SoronkentUjLap()
        {
            var jv = DB.Jogviszonyok().First(j => j.JOGAZON == 3);
            var minta = jv.SZAMFEJT.First();
            for (int i = 0; i < 15; i++)
                jv.SZAMFEJT.Add(new SZAMFEJT { JOGVISZONY = jv, AKTUALIS = true, IDOSZAK = 10, FOGJEL = Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztatas6, FOGMOD = Allando.FoglalkoztatasModja.MezogazdIdeny7,
                    SzamfejtesKezdet = minta.SzamfejtesKezdet, SzamfejtesVeg = minta.SzamfejtesVeg, OsszesBer = 1000, LedolgozottNapokSzama = 1 });
            var lap = Lapok(Kitolt(), 3);
            Assert.Equal("03", lap.Elem(1, "egyszfog_jellege_14").Value);
            Assert.Equal("06", lap.Elem(1, "egyszfog_jellege_15").Value);
            Assert.Equal("12000", lap.Elem(2, "egyszfog_netto_osszeg_00").Value);
            Assert.Equal("8456789012", lap.Elem(2, "adoazonosito_jel_13").Value);
            Assert.False(lap.Elem(2, "egyszfog_jellege_01").KiVanToltve);
        }
    }
}
