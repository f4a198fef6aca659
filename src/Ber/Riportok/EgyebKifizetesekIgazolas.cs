/*
 * Produces the data for a certificate of other payments for one employment relationship: one
 * header row in "DataSet" and a label/value list in "EgyebReszletek". The list is built only from
 * payrolls with AKTUALIS set and HOKOZI clear. It runs in this order: totals per other-payment
 * type, then the combined SZJA base with its allowances, then the separate SZJA, then
 * contributions, then dividends. Empty rows act as separators. The order of the Add calls is the
 * row order handed to the report, so moving them changes the printed layout.
 */
namespace Ber
{
    using Adatbazis;
    using ClassExtensions;
    using Microsoft.Reporting.WinForms;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    public class EgyebKifizetesekIgazolas : RiportAlap
    {
        int JogAzon;

        public string Cegnev { get; set; }
        public string CegCim { get; set; }
        public string Adoszam { get; set; }
        public string SzemelyNev { get; set; }
        public string Adoazonosito { get; set; }
        public string Cim { get; set; }
        public string TAJ { get; set; }
        public string Kelt { get; set; }

        public string Datum { get; set; }

        /// <summary>
        /// One label/amount line; a default instance, with a null label and 0, serves as a blank
        /// separator row.
        /// </summary>
        public struct EgyebReszletek
        {
            public string Megnvezes { get; set; }
            public decimal Ertek { get; set; }
        }

        public EgyebKifizetesekIgazolas(int jogAzon)
        {
            JogAzon = jogAzon;
            DefinicioNev = "EgyebKifizetesekIgazolas.rdlc";
            AdatForrasNev = "DataSet";
        }

        public override List<ReportDataSource> AdatForras()
        {
            DB.AlaptablakSzamfejtesekFrissitese();

            ReportDataSource ReportDataSource1 = new ReportDataSource();
            ReportDataSource1.Name = AdatForrasNev;

           // Precondition: JogAzon must match a relationship, because the header row reads its
           // SZEMELY directly.
           var jogviszony = DB.DbForintBer.JOGVISZONY.FirstOrDefault(j => j.JOGAZON == JogAzon);
            List<object> dataSource1 = new List<object>();
            // Kelt is the city followed by ", ", or empty when HELYSEG is empty, so that Datum can
            // follow it.
            var A = new
            {
                Cegnev = DB.vallalat.VNEV,
                CegCim = Segedeszkoz.TeljesCim(DB.vallalat),
                Adoszam = Segedeszkoz.AdoszamFormazasa(DB.vallalat.ADOSZAM),
                SzemelyNev = Segedeszkoz.TeljesNev(jogviszony.SZEMELY, Segedeszkoz.NevTipus.Mostani),
                Adoazonosito = jogviszony.SZEMELY.ADOAZON,
                Cim = Segedeszkoz.TeljesCim(jogviszony.SZEMELY),
                TAJ = Segedeszkoz.TAJFormazas(jogviszony.SZEMELY.TAJ),
                Kelt = (DB.vallalat.HELYSEG != "") ? DB.vallalat.HELYSEG + ", " : "",
                Datum = Globalis.AktualisSzamfejtesiDatum.toStringSpecHu(true)
            };

            dataSource1.Add(A);

            ReportDataSource1.Value = dataSource1;

    
            ReportDataSource ReportDataSource2 = new ReportDataSource();
            ReportDataSource2.Name = "EgyebReszletek";

            List<EgyebReszletek> l = new List<EgyebReszletek>();
                
            // Groups the other-payment items by their EGYEBJUT type and sums each group. Where
            // KeziOsszeg or KeziAdoAlap is set, it takes the place of the computed value for that
            // item, e.g. items 1000 (Kezi 1200) and 500 give 1700. Groups are sorted by EGYEBNEV.
            foreach (var x in jogviszony.SZAMFEJT.Where(sz => sz.AKTUALIS && !sz.HOKOZI).SelectMany(s => s.SZEJUT).GroupBy(szej => szej.EGYEBJUT, (EGYEBJUT, sz) =>
            new
                {
                    Key = EGYEBJUT,
                    Osszeg = sz.Sum(szej=>szej.KeziOsszeg ?? szej.OSSZEG),
                    Adoalap = sz.Sum(szej => szej.KeziAdoAlap ?? szej.AdoAlap),
                }).OrderBy(s => s.Key.EGYEBNEV))
            {
                l.Add(new EgyebReszletek { Megnvezes = x.Key.EGYEBNEV, Ertek = x.Osszeg ?? 0 });
                // The extra tax-base row appears only for types whose LevonhatoEUR is non-null and
                // non-zero.
                if ((x.Key.LevonhatoEUR ?? 0) != 0)
                {
                    l.Add(new EgyebReszletek { Megnvezes = "- ebből adóalap", Ertek = x.Adoalap ?? 0 });
                }
            }

            

            l.Add(new EgyebReszletek { });

            // Same payroll filter as above, materialised once because many sums below enumerate
            // it.
            List<SZAMFEJT> szamfejt = jogviszony .SZAMFEJT.Where(sz => sz.AKTUALIS && !sz.HOKOZI).ToList();
            // Keeps items whose type uses Osszevon1, groups them by parent payroll and takes the
            // first of each group. Each payroll's figures therefore count once, e.g. a payroll
            // with three such items adds its SZJAAlap once, not three times.
            var szejutok = szamfejt.SelectMany(o => o.SZEJUT).Where(s => s.EGYEBJUT.SzamitasiMod == Allando.EgyebjutSzamitasiMod.Osszevon1).GroupBy(s => s.SZAMFEJT).Select(g => g.First());

            // The base without allowances is SZJAAlap with the three allowance values added back.
            var sz_osszevonando_SZJA_alap_kedv_nelkul = szejutok.Sum(s => s.SZAMFEJT.SZJAAlap + s.SZAMFEJT.Anya4GyermekSZJAKedvOsszeg + s.SZAMFEJT.HazasKedvezmenyErteke + s.SZAMFEJT.EltartottKedvezmenyErteke);
            var sz_Anya4GyermekSZJAKedvOsszeg = szejutok.Sum(s => s.SZAMFEJT.Anya4GyermekSZJAKedvOsszeg);
            var sz_EltartottKedvezmenyErteke = szejutok.Sum(s => s.SZAMFEJT.EltartottKedvezmenyErteke);
            var sz_HazasKedvezmenyErteke = szejutok.Sum(s => s.SZAMFEJT.HazasKedvezmenyErteke);

            EgyebReszletek er = new EgyebReszletek();
            er.Megnvezes = "Összevonandó SZJA-alap (kedvezmények nélkül)";
            er.Ertek = sz_osszevonando_SZJA_alap_kedv_nelkul ?? 0;

            // This row is added only when at least one allowance is positive; otherwise only the
            // plain base row below appears.
            if (sz_HazasKedvezmenyErteke>0 || sz_EltartottKedvezmenyErteke>0 || sz_Anya4GyermekSZJAKedvOsszeg>0)
            {
                l.Add(er);
            }

            if (sz_Anya4GyermekSZJAKedvOsszeg>0)
            {
                l.Add(new EgyebReszletek {Megnvezes= "- Négy vagy több gyermeket nevelő anyák kedvezménye",Ertek= sz_Anya4GyermekSZJAKedvOsszeg});
            }

            if (sz_EltartottKedvezmenyErteke>0)
            {
                l.Add(new EgyebReszletek { Megnvezes = "- Családi kedvezmény", Ertek = sz_EltartottKedvezmenyErteke ?? 0 });
            }

            if (sz_HazasKedvezmenyErteke > 0)
            {
                l.Add(new EgyebReszletek { Megnvezes = "- Első házasok kedvezménye", Ertek = sz_HazasKedvezmenyErteke ?? 0 });
            }

            var sz_osszevonando_SZJA_alap = szejutok.Sum(s => s.SZAMFEJT.SZJAAlap);

            l.Add(new EgyebReszletek { Megnvezes = "Összevonandó SZJA-alap", Ertek = sz_osszevonando_SZJA_alap });

            var sz_SzemelyiKedvMerteke = szejutok.Sum(s => s.SZAMFEJT.SzemelyiKedvMerteke);

            if (sz_SzemelyiKedvMerteke> 0)
            {
                l.Add(new EgyebReszletek { Megnvezes = "- Személyi kedvezmény", Ertek = sz_SzemelyiKedvMerteke ?? 0 });
            }

            // Sums over all current payrolls, not only those selected through Osszevon1 items.
            l.Add(new EgyebReszletek { Megnvezes = "Összes levont SZJA-előleg", Ertek = szamfejt.Sum(s => s.SZJAMerteke) ?? 0 });

            l.Add(new EgyebReszletek { });


            // Same one-item-per-payroll reduction, applied to items whose type uses NemOsszevon2.
            var nemOsszevon = szamfejt.SelectMany(o => o.SZEJUT).Where(s => s.EGYEBJUT.SzamitasiMod == Allando.EgyebjutSzamitasiMod.NemOsszevon2).GroupBy(s => s.SZAMFEJT).Select(g => g.First());
            // The total is NemOsszevonandoSZJA_ plus SZJALenemvonhatoOsszeg; the next row shows
            // the first part on its own.
            var sz_NemOsszevonandoSZJA = nemOsszevon.Sum(s => s.SZAMFEJT.NemOsszevonandoSZJA_ + s.SZAMFEJT.SZJALenemvonhatoOsszeg);
            var sz_tenylegesenLevontAdo = nemOsszevon.Sum(s => s.SZAMFEJT.NemOsszevonandoSZJA_);
            var sz_osztalekElolegAdoja = nemOsszevon.Sum(s => s.SZAMFEJT.EgyebOsztalekElolegAdoja);

            l.Add(new EgyebReszletek { Megnvezes = "Nem összevonandó SZJA", Ertek = sz_NemOsszevonandoSZJA });
            l.Add(new EgyebReszletek { Megnvezes = "-ebből ténylegesen levont adó", Ertek = sz_tenylegesenLevontAdo });

            if (sz_osztalekElolegAdoja!=0)
            {
                l.Add(new EgyebReszletek { Megnvezes = "-ebből osztalékká vált osztalékelőleg adója", Ertek = sz_osztalekElolegAdoja });
            }

            l.Add(new EgyebReszletek { });

            // The contribution rows sum over every current payroll, whatever its item types.
            l.Add(new EgyebReszletek { Megnvezes = "Nyugdíjjárulék alap", Ertek = szamfejt.Sum(s => s.NyugdijJarulekAlap) ?? 0 });
            l.Add(new EgyebReszletek { Megnvezes = "Nyugdíjjárulék", Ertek = szamfejt.Sum(s => s.NyugdijjJarulekOsszeg) });
            l.Add(new EgyebReszletek { Megnvezes = "Egészségbiztosítási járulék alap", Ertek = szamfejt.Sum(s => s.PenzbeliEgeszsegBiztJarulekAlap) });
            // The health contribution is the sum of its two components,
            // PenzbeliEgeszsegBiztJarulekOsszeg and TermEgeszsegBiztJarulekOsszeg.
            l.Add(new EgyebReszletek { Megnvezes = "Egészségbiztosítási járulék", Ertek = szamfejt.Sum(s => s.PenzbeliEgeszsegBiztJarulekOsszeg + s.TermEgeszsegBiztJarulekOsszeg) });
            l.Add(new EgyebReszletek { Megnvezes = "Szociális hozzájárulási adó (magánszemélyt terhelő)", Ertek = szamfejt.Sum(s => s.SzochjMaganszemelyOsszeg) });

            l.Add(new EgyebReszletek { });
            // Heading row with no amount, so its Ertek is 0.
            l.Add(new EgyebReszletek { Megnvezes = "Osztalék kifizetés éve szerint" });
            // Items with OsztalekTipus set, using KeziOsszeg in place of OSSZEG where present; the
            // result is labelled with the payroll year.
            var sz_OsztalekKifizetesEveSzerint = szamfejt.SelectMany(o => o.SZEJUT).Where(s => s.OsztalekTipus).Sum(s => s.KeziOsszeg ?? s.OSSZEG);

            l.Add(new EgyebReszletek { Megnvezes = Globalis.szamfejtesiEv + ". évre", Ertek = sz_OsztalekKifizetesEveSzerint ?? 0 });

            ReportDataSource2.Value = l;

            return new List<ReportDataSource>() { ReportDataSource1, ReportDataSource2 };
        }
    }
}
