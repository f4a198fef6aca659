/*
 * Builds a person's yearly SZJA data sheet from their employment records and the figures of a
 * KilepoAdatlapRiport. Letrehoz picks the relevant JOGVISZONY records, sets the header on a
 * SzemelySZJAAdat row, and replaces the person's SZJAAdatlapAdat rows. Most fields are copied from
 * the kilepo report by label. The IV_ monthly fields are computed from SZAMFEJT records plus
 * amounts carried in through KilepoAdatlapAdat. The helpers write through the shared szemely and
 * kilepo fields, so they work only after Letrehoz has set both. EltartottRelevansJogviszony is a
 * separate static lookup that picks one employment record for a person's dependants.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using Microsoft.EntityFrameworkCore;

namespace Ber
{
    class SZJAAdatok
    {
        /// <summary>
        /// Set at the start of Letrehoz; AdatlapMezoHozzaad and KilepobolMasol add their rows to
        /// this person's SZJAAdatlapAdat collection.
        /// </summary>
        SZEMELY szemely;

        /// <summary>
        /// Created in Letrehoz before any KilepobolMasol call, which reads its Mezok by label.
        /// </summary>
        KilepoAdatlapRiport kilepo;

        static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Each call rebuilds the sheet. With nincsUjSzemelySZJAAdat true, the first existing
        /// SzemelySZJAAdat row is reused instead of deleting all of them and creating a new one.
        /// </summary>
        public void Letrehoz(SZEMELY sz, bool nincsUjSzemelySZJAAdat = false, bool megszuntJogviszonyokatIs = false)
        {
            szemely = sz;

            //tárolási helyek létrehozása
            SzemelySZJAAdat szemelySZJAAdat = sz.SzemelySZJAAdat.FirstOrDefault();

            if (sz.SzemelySZJAAdat.Count != 0 && !nincsUjSzemelySZJAAdat)
            {
                foreach (SzemelySZJAAdat s in sz.SzemelySZJAAdat.ToList())
                {
                    Adatbazis.DB.DbForintBer.DeleteObject(s);
                }
                szemelySZJAAdat = null;
            }
            // Reached with null either when the person had no row or when the rows were just
            // deleted.
            if (szemelySZJAAdat == null) szemelySZJAAdat = new SzemelySZJAAdat();
            IEnumerable<JOGVISZONY> jvkLista;
            // With megszuntJogviszonyokatIs, records that ended on or after the first day of the
            // year are also kept. Otherwise only records with no KILEPES, or one after the year's
            // last day, are kept.
            if (megszuntJogviszonyokatIs)
            {
                jvkLista = sz.JOGVISZONY.Where(j => j.FoglalkozasJellege != Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztatas6 && (j.KILEPES == null || j.KILEPES >= Allando.EvElsoNapja));
            }
            else
            {
                jvkLista = sz.JOGVISZONY.Where(j => j.FoglalkozasJellege != Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztatas6 && (j.KILEPES == null || j.KILEPES > Allando.EvUtolsoNapja));
            }

            // For these VTIPUS values, Ostermelo_Vallalkozo1 records are dropped as well.
            if (sz.VALLAL.VTIPUS == Allando.VallalkozasTipusa.Egyeni2 || sz.VALLAL.VTIPUS == Allando.VallalkozasTipusa.Ostermelo3)
            {
                jvkLista = jvkLista.Where(j => j.FoglalkozasJellege != Allando.FoglalkoztatasJellege.Ostermelo_Vallalkozo1);
            }
            // When nothing is left, or no SZAMFEJT exists, the existing sheet values are blanked
            // in place and nothing else is written. The new SzemelySZJAAdat object is then never
            // attached.
            if (jvkLista.Count() == 0 || jvkLista.SelectMany(j => j.SZAMFEJT).Count() == 0)
            {
                //minden mezőt "nullázunk"
                foreach (SZJAAdatlapAdat szm in sz.SZJAAdatlapAdat.ToList())
                {
                    szm.SzamErtek = null;
                    szm.StringErtek = null;
                }
                return;
            }

            //igazolás típusa
            if (jvkLista.FirstOrDefault(j => j.FoglalkozasJellege != Allando.FoglalkoztatasJellege.Egyeb5) != null)
            {
                szemelySZJAAdat.IgazolasTipus = Allando.SZJAIgazolasTipus.Munkaltatoi_M;
            }
            else
            {
                szemelySZJAAdat.IgazolasTipus = Allando.SZJAIgazolasTipus.Kifizetoi_K;
            }

            //ha nincs érvényes foglalkozási viszony akkor a szöveges E-t adunk
            if (jvkLista.FirstOrDefault(j => (j.KILEPES == null || j.KILEPES > Allando.EvUtolsoNapja)) == null)
            {
                szemelySZJAAdat.IgazolasTipus = Allando.SZJAIgazolasTipus.Egyeb_E;
            }

            szemelySZJAAdat.MunkaltatoNemVallaja = false;
            szemelySZJAAdat.Jelleg = Allando.SZJASzolgaltatasJelleg.Eredeti_E;
            // VanHozottAdat is true when any kept record carries KilepoAdatlapAdat rows; those
            // rows also feed the IV_ months below.
            if (jvkLista.Any(j => j.KilepoAdatlapAdat.Count > 0))
            {
                szemelySZJAAdat.VanHozottAdat = true;
            }
            else
            {
                szemelySZJAAdat.VanHozottAdat = false;
            }

            // All old sheet rows are deleted, iterating over a copy, before fresh rows are added
            // below.
            foreach (SZJAAdatlapAdat szm in sz.SZJAAdatlapAdat.ToList())
            {
                Adatbazis.DB.DbForintBer.DeleteObject(szm);
            }

            // Only AKTUALIS, non-HOKOZI payroll records are used for the monthly IV_ fields.
            List<SZAMFEJT> szfjl = jvkLista.SelectMany(j => j.SZAMFEJT).Where(s => s.AKTUALIS && !s.HOKOZI).ToList();

            // The report is built from the kept JOGAZON list. Szamol(false) and then Letrehoz run
            // before Mezok is read.
            kilepo = new KilepoAdatlapRiport(jvkLista.Select(j => j.JOGAZON).ToList());

            kilepo.Szamol(false);
            kilepo.Letrehoz();

            // 1-D is copied only when it is non-zero; otherwise a row with a null value is written
            // under the same label.
            if (Segedeszkoz.toDecimal(kilepo.Mezok["1-D"]) != 0)
            {
                KilepobolMasol("1-D");
            }
            else
            {
                AdatlapMezoHozzaad("1-D", null);
            }

            KilepobolMasol("2-B");
            KilepobolMasol("2-C");
            KilepobolMasol("2-D");

            KilepobolMasol("3-B");
            KilepobolMasol("3-C");
            KilepobolMasol("3-D");

            KilepobolMasol("4-D");
            KilepobolMasol("5-D");

            KilepobolMasol("6-B");
            KilepobolMasol("6-C");
            KilepobolMasol("6-D");

            KilepobolMasol("7-B");
            KilepobolMasol("7-C");
            KilepobolMasol("7-D");

            KilepobolMasol("8-B");
            KilepobolMasol("8-C");
            KilepobolMasol("8-D");

            KilepobolMasol("14-B");
            KilepobolMasol("14-C");
            KilepobolMasol("14-D");

            KilepobolMasol("16-B");
            KilepobolMasol("16-C");
            KilepobolMasol("16-D");

            KilepobolMasol("17-B");
            KilepobolMasol("17-C");
            KilepobolMasol("17-D");

            // 18-D sums the D fields of 1 to 7, 14, 16 and 17 straight from the report. 8-D is not
            // part of the sum.
            decimal osszegBeker = Segedeszkoz.toDecimal(kilepo.Mezok["1-D"])
                + Segedeszkoz.toDecimal(kilepo.Mezok["2-D"])
                + Segedeszkoz.toDecimal(kilepo.Mezok["3-D"])
                + Segedeszkoz.toDecimal(kilepo.Mezok["4-D"])
                + Segedeszkoz.toDecimal(kilepo.Mezok["5-D"])
                + Segedeszkoz.toDecimal(kilepo.Mezok["6-D"])
                + Segedeszkoz.toDecimal(kilepo.Mezok["7-D"])
                + Segedeszkoz.toDecimal(kilepo.Mezok["14-D"])
                + Segedeszkoz.toDecimal(kilepo.Mezok["16-D"])
                + Segedeszkoz.toDecimal(kilepo.Mezok["17-D"]);
            AdatlapMezoHozzaad("18-D", osszegBeker);

            KilepobolMasol("65-B");

            KilepobolMasol("165-B");
            KilepobolMasol("165-C");
            KilepobolMasol("165-D");
            KilepobolMasol("165-E");

            KilepobolMasol("167-B");
            KilepobolMasol("167-C");
            KilepobolMasol("167-D");
            KilepobolMasol("167-E");

            KilepobolMasol("168-B");
            KilepobolMasol("168-C");
            KilepobolMasol("168-D");
            KilepobolMasol("168-E");

            KilepobolMasol("173-B");
            KilepobolMasol("173-C");
            KilepobolMasol("173-D");
            KilepobolMasol("173-E");

            // Copied with stringetMasol, so a non-numeric 175-A is kept as text instead of being
            // logged as an error.
            KilepobolMasol("175-A", "175-A", true);
            KilepobolMasol("175-B");
            KilepobolMasol("175-C");
            KilepobolMasol("175-D");
            KilepobolMasol("175-E");

            KilepobolMasol("176-B");
            KilepobolMasol("176-C");
            KilepobolMasol("176-D");
            KilepobolMasol("176-E");

            KilepobolMasol("67-E");
            KilepobolMasol("610-B");
            KilepobolMasol("611-B");

            KilepobolMasol("45-B");
            KilepobolMasol("55-B");

            KilepobolMasol("56-A");
            KilepobolMasol("56-B");

            KilepobolMasol("57-B");

            decimal szumCSum = 0;
            decimal szumASum = 0;
            decimal szumBSum = 0;
            decimal szumDSum = 0;
            // Sums SzamErtek per Cimke across all kept records. The loop looks up IV_n-A to IV_n-D
            // here and adds them to each month.
            var kilepoAdatlapAdatLista = jvkLista.SelectMany(j => j.KilepoAdatlapAdat)
                .GroupBy(hk => new { hk.Cimke }, (key, group) => new
            {
                Cimke = key.Cimke,
                Osszeg = group.Sum(hk => hk.SzamErtek)
            }).ToList();

            // honap matches SZAMFEJT.IDOSZAK. Within a record's lambda, a null component makes
            // that record's whole sum null, and Sum skips it.
            for (int honap = 1; honap <= 12; honap++)
            {
                var szfjl2 = szfjl.Where(s => s.IDOSZAK == honap);
                // Ostermelo_Vallalkozo1 records whose FOGMOD is not Nyugdijas3. Their base is
                // OsszesBer plus the taxable other benefits, plus any NyugdijJarKoteles SZTBEL
                // ELLATAS.
                var nemNyugdijasVallalkozok = szfjl2.Where(s => s.FOGJEL == Allando.FoglalkoztatasJellege.Ostermelo_Vallalkozo1 && s.FOGMOD != Allando.FoglalkoztatasModja.Nyugdijas3);
                decimal nyugdijJarulekKotelesSum = nemNyugdijasVallalkozok.SelectMany(s => s.SZTBEL).Where(tb => tb.NyugdijJarKoteles).Sum(tb => tb.ELLATAS) ?? 0;
                
                var nemVallalkozok = szfjl2.Where(s => s.FOGJEL != Allando.FoglalkoztatasJellege.Ostermelo_Vallalkozo1);
                decimal szumA = nemVallalkozok.Sum(s => s.NyugdijJarulekAlap) ?? 0;
                decimal szumOsszesBer = nemNyugdijasVallalkozok.Sum(s => (decimal?)(s.OsszesBer + s.EgyebJuttatasokDijaAdoAlapEgyeniJarulekKoteles)) ?? 0;
                // A is NyugdijJarulekAlap of the other records plus those two vendor bases, plus
                // any carried IV_n-A amount.
                szumA += szumOsszesBer + nyugdijJarulekKotelesSum;

                var az = kilepoAdatlapAdatLista.FirstOrDefault(h => h.Cimke == "IV_" + honap.ToString() + "-A");

                if (az != null)
                {
                    szumA += az.Osszeg ?? 0;
                }
                AdatlapMezoHozzaad("IV_" + honap.ToString() + "-A", szumA);
                szumASum += szumA;

                decimal szumBosszeg = nemVallalkozok.Sum(s => s.NyugdijjJarulekOsszeg + s.TermEgeszsegBiztJarulekOsszeg + s.PenzbeliEgeszsegBiztJarulekOsszeg + s.CsaladiKedvTermbenijarOsszeg + s.CsaladiKedvPenzbenijarOsszeg + s.CsaladiKedvNyugdijjarOsszeg) ?? 0;
                // Example: contributions 1000, szumOsszesBer 100 and nyugdijJarulekKotelesSum 50
                // give 1000 + 17 + 5 = 1022.
                szumBosszeg += szumOsszesBer * 0.17m + nyugdijJarulekKotelesSum * 0.1m;

                // D starts from B before B's carry-in is added. With a carried B of 200, B becomes
                // 1222 but azOsszeg stays 1022.
                decimal azOsszeg = szumBosszeg;
                var azB = kilepoAdatlapAdatLista.FirstOrDefault(h => h.Cimke == "IV_" + honap.ToString() + "-B");
                if (azB != null)
                {
                    szumBosszeg += azB.Osszeg ?? 0;
                }
                AdatlapMezoHozzaad("IV_" + honap.ToString() + "-B", szumBosszeg);
                szumBSum += szumBosszeg;
                                
                decimal szumCosszeg = szfjl2.Sum(s => s.CsaladiKedvTermbenijarOsszeg + s.CsaladiKedvPenzbenijarOsszeg + s.CsaladiKedvNyugdijjarOsszeg) ?? 0;
                // C is subtracted before its own carry-in is added. With C = 30, D becomes 992; a
                // carried C of 10 then makes C 40 but leaves D at 992; a carried D of 5 makes D
                // 997.
                azOsszeg -= szumCosszeg;
                                
                var azC = kilepoAdatlapAdatLista.FirstOrDefault(h => h.Cimke == "IV_" + honap.ToString() + "-C");
                if (azC != null)
                {
                    szumCosszeg += azC.Osszeg ?? 0;
                }
                AdatlapMezoHozzaad("IV_" + honap.ToString() + "-C", szumCosszeg);
                szumCSum += szumCosszeg;
                                
                var azD = kilepoAdatlapAdatLista.FirstOrDefault(h => h.Cimke == "IV_" + honap.ToString() + "-D");
                if (azD != null)
                {
                    azOsszeg += azD.Osszeg ?? 0;
                }
                AdatlapMezoHozzaad("IV_" + honap.ToString() + "-D", azOsszeg);
                szumDSum += azOsszeg;
            } //ciklus vége

            // Row 13 holds the twelve-month totals of each column, accumulated in the loop.
            AdatlapMezoHozzaad("IV_13-A", szumASum);
            AdatlapMezoHozzaad("IV_13-B", szumBSum);
            AdatlapMezoHozzaad("IV_13-C", szumCSum);
            AdatlapMezoHozzaad("IV_13-D", szumDSum);

            szemelySZJAAdat.K91Jogviszony = Allando.SZJAK91Jogviszony.SZJAK91_Szemelyes_1;
            // Only a new, still detached object is added; a reused row is already tracked, so it
            // is not added twice.
            if (szemelySZJAAdat.EntityState == EntityState.Detached)
            {
                sz.SzemelySZJAAdat.Add(szemelySZJAAdat);
            }
        }
        
        /// <summary>
        /// Always adds a new row, even when szamErtek is null, so the label exists on the sheet
        /// either way.
        /// </summary>
        void AdatlapMezoHozzaad(string cimke, decimal? szamErtek)
        {
            SZJAAdatlapAdat szja = new SZJAAdatlapAdat();
            szja.Cimke = cimke;
            szja.SzamErtek = szamErtek;
            szemely.SZJAAdatlapAdat.Add(szja);
        }
        
        /// <summary>
        /// An empty report value adds no row. SZJAM30Nev defaults to the report label. A value that
        /// can't be parsed as a number is stored as text when stringetMasol is set; otherwise it is
        /// logged and stored as "HIBA!".
        /// </summary>
        void KilepobolMasol(string kilepoMezoNev, string SZJAM30Nev = "", bool stringetMasol = false)
        {
            if (kilepo.Mezok[kilepoMezoNev] != "")
            {
                if (SZJAM30Nev == "") SZJAM30Nev = kilepoMezoNev;
                SZJAAdatlapAdat szja = new SZJAAdatlapAdat();
                szja.Cimke = SZJAM30Nev;
                if (Segedeszkoz.tryToDecimal(kilepo.Mezok[kilepoMezoNev]))
                {
                    szja.SzamErtek = Segedeszkoz.toDecimal(kilepo.Mezok[kilepoMezoNev]);
                }
                else if (stringetMasol)
                {
                    szja.StringErtek = kilepo.Mezok[kilepoMezoNev];
                }
                else
                {
                    log.Error("Nem sikerült a kilepő adatlap mező átalakítása:" + kilepoMezoNev);
                    szja.StringErtek = "HIBA!";
                }
                szemely.SZJAAdatlapAdat.Add(szja);
            }
        }

        /// <summary>
        /// Collects the JOGVISZONY records referenced by the person's JOGEltartott entries whose
        /// Tipus is not NemSzamit0, without duplicates. It prefers an Alkalmazott2 record with no
        /// KILEPES, then the Alkalmazott2 record with the latest KILEPES, then the first collected
        /// record, then the person's own first JOGVISZONY. It returns null when the person has
        /// none.
        /// </summary>
        public static JOGVISZONY EltartottRelevansJogviszony(SZEMELY szemely)
        {
            // Szemelyhez tartozo aktualis jogviszony
            IEnumerable<JOGVISZONY> jogviszony = szemely.JOGVISZONY.SelectMany(j => j.JOGEltartott).Where(je => je.Tipus != Allando.EltartottTipus.NemSzamit0).Select(je => je.JOGVISZONY).Distinct();
            IEnumerable<JOGVISZONY> alkalmazottJogviszony = jogviszony.Where(j => j.FoglalkozasJellege == Allando.FoglalkoztatasJellege.Alkalmazott2);
            JOGVISZONY jv = alkalmazottJogviszony.FirstOrDefault(j => !j.KILEPES.HasValue);
            if (jv != null) return jv;
            // Every Alkalmazott2 record here has a KILEPES, since one without it would have been
            // returned above.
            jv = alkalmazottJogviszony.OrderByDescending(j => j.KILEPES).FirstOrDefault();
            if (jv != null) return jv;
            jv = jogviszony.FirstOrDefault();
            if (jv != null) return jv;
            return szemely.JOGVISZONY.FirstOrDefault();
        }
    }
}
