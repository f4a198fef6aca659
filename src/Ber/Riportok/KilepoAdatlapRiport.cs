/*
 * Builds the field set for an RTF data sheet from the employment relations whose ids the
 * constructor receives, and takes the sheet's file name from the constructor. Szamol fills two
 * shared collections: Mezok holds text fields and MezoErtekek holds decimal amounts keyed by row
 * labels such as "2-B" or "IV_5-C". Szamol sums current, non-HOKOZI payroll rows into those keys,
 * then calls helpers that add carried-over data, non-regular income, other benefits, deductions
 * and TB benefits. After the helpers it derives C columns and totals and writes the notes text.
 * Letrehoz only calls OsszegekDokumentumba(0), so Szamol must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ber;
using ClassExtensions;

namespace Ber
{
    /// <summary>
    /// Each helper writes into the inherited Mezok and MezoErtekek by row label, and later steps of
    /// Szamol read those keys back, so helper calls must run before the C = B - D and total lines.
    /// </summary>
    public class KilepoAdatlapRiport : RTFRiportAlap
    {
        /// <summary>
        /// Ids matched against JOGVISZONY.JOGAZON. The constructor keeps the caller's list
        /// reference, so the caller's later changes to it show up in the next Szamol run.
        /// </summary>
        List<int> JogviszonyAzonositok;

        /// <summary>
        /// Only stores the ids and sets RiportFileNev; it does no database work until Szamol is
        /// called.
        /// </summary>
        public KilepoAdatlapRiport(List<int> jogviszonyAzonositok)
        {
            JogviszonyAzonositok = jogviszonyAzonositok;
            RiportFileNev = "Adatlap.rtf";

        }

        /// <summary>
        /// Adds the KilepoAdatlapAdat rows of every loaded relation, not only the chosen jv. The
        /// ref parameter returns the part of row 55-B that came from this data, so Szamol can add
        /// it back after it subtracts the full 55-B from 1-D.
        /// </summary>
        void HozottKilepoAdatokatHozzaad(List<JOGVISZONY> jogviszonyok, ref decimal  hozottTagdij)
        {
            // Groups by Cimke and sums SzamErtek, so each label is handled once even if several
            // relations carry it. The sum is nullable, which is why the loop below uses ?? 0.
            var adatlapAdatok = jogviszonyok.SelectMany(j => j.KilepoAdatlapAdat).GroupBy(hk => hk.Cimke, (key, group) => new { Cimke = key, Osszeg = group.Sum(hk => hk.SzamErtek) }).ToList();
            // Runs over the ungrouped rows because 175-A carries text, not an amount. Each
            // non-empty text goes through Mezo175ABeallit, which keeps a single name or switches
            // to "többféle".
            foreach (var af in jogviszonyok.SelectMany(j=>j.KilepoAdatlapAdat).Where(k=>k.Cimke=="175-A" && k.StringErtek!=null && k.StringErtek!=""))
            {
                Mezo175ABeallit(af.StringErtek);
            }
             // Label "2" with sums 1 and 0 from two relations gives one item with Osszeg 1. Labels
             // not named below are added to MezoErtekek under the same key.
             foreach (var item in adatlapAdatok)
            {
                // For these labels the summed value is written as text through
                // KoltsegelszNyilatkozatKod, which returns it unchanged. In Szamol, labels 2, 6
                // and 7 are later overwritten from jv.KTGELSZ when the B amount is nonzero, but
                // label 3 is kept if already set.
                if (item.Cimke == "2" || item.Cimke == "3" || item.Cimke == "6" || item.Cimke == "7")
                {

                    // toStringHu(0, 0) is the formatting used here to compare and store the summed
                    // number as plain text.
                    Mezok[item.Cimke] = KoltsegelszNyilatkozatKod(item.Osszeg.toStringHu(0, 0));
                }
                else if (item.Cimke == "n")
                {
                    if ((item.Osszeg ?? 0) != 0)
                    {
                        // The summed value is formatted and compared with the Nincs1 and
                        // OsszegSajatJogv4 codes. Either one gives Egyedul1; any other nonzero
                        // value gives Megosztva2. A zero or null sum leaves "n" as Szamol reset
                        // it.
                        Mezok[item.Cimke] = (item.Osszeg.toStringHu(0, 0) == Allando.EltartottMegosztasMod.Nincs1 || item.Osszeg.toStringHu(0, 0) == Allando.EltartottMegosztasMod.OsszegSajatJogv4 ? Allando.CsaladVHazasMegosztasAdatlap.Egyedul1 : Allando.CsaladVHazasMegosztasAdatlap.Megosztva2);
                    }
                }
                else MezoErtekek[item.Cimke] += item.Osszeg ?? 0;

                // The 55-B amount has already gone into MezoErtekek["55-B"] by the else branch
                // above. Here it is also collected into hozottTagdij.
                if (item.Cimke == "55-B")
                    hozottTagdij += item.Osszeg ?? 0;
            }
           

        }

        /// <summary>
        /// Emits whatever Szamol left in Mezok and MezoErtekek. Calling it before Szamol works on
        /// empty or stale fields.
        /// </summary>
        public override void Letrehoz()
        {
            OsszegekDokumentumba(0);
           
        }

        /// <summary>
        /// Ujratoltessel first refreshes the base tables through Adatbazis.DB before anything is
        /// read. Without it, the report uses whatever payroll data is already loaded.
        /// </summary>
        public void Szamol(bool Ujratoltessel)
        {
            if (Ujratoltessel)
            {
                Adatbazis.DB.AlaptablakSzamfejtesekFrissitese();
            }

          
                
            vallalat = Adatbazis.DB.vallalat;
            // Clears only the decimal amounts. Mezok keeps earlier text until each key is
            // reassigned below, and the early returns leave it untouched.
            MezoErtekek.dict.Clear();

            

            // With no ids, the method returns right after the clear, so all amounts are gone but
            // the old text fields remain.
            if (JogviszonyAzonositok.Count == 0) return;

            // Loads all requested relations at once. Their payroll rows are filtered to AKTUALIS
            // entries with HOKOZI false, so each later sum uses only those rows.
            var  jogviszonyokOsszes = Adatbazis.DB.DbForintBer.JOGVISZONY.Where(j => JogviszonyAzonositok.Contains(j.JOGAZON)).ToList();
            var szamfejtesek = jogviszonyokOsszes.SelectMany(j => j.SZAMFEJT).Where(sz => sz.AKTUALIS && sz.HOKOZI == false).ToList();
            // Prefers a relation whose FoglalkozasJellege is in Szamfejtes.AlkalmazottJellegek,
            // otherwise falls back to the first loaded one. Dates, KTGELSZ, notes and carried
            // contribution bases all come from this one relation.
            JOGVISZONY jv = jogviszonyokOsszes.FirstOrDefault(j => Szamfejtes.AlkalmazottJellegek.Contains(j.FoglalkozasJellege));

            if (jv == null)
            {
                jv =  jogviszonyokOsszes.FirstOrDefault();
                if (jv == null) return;
            }
            szemely = jv.SZEMELY;

            

            // The exit date of the chosen relation only, formatted with toStringSpecHu.
            Mezok["MUNKAVISZONY_MEGSZUN_DATUM"] = jv.KILEPES.toStringSpecHu();



            Mezok["KORABBI_JOV"] = "N";
            // "I" only when the chosen relation itself has KilepoAdatlapAdat rows. Data on other
            // relations is still summed by HozottKilepoAdatokatHozzaad but does not set this flag.
            if (jv.KilepoAdatlapAdat != null && jv.KilepoAdatlapAdat.Count > 0) Mezok["KORABBI_JOV"] = "I";

            // Covers rows that are not OsztonDijas, not SzakmunkasTanulo3, and not
            // Ostermelo_Vallalkozo1 at a Tarsas1 company. The base wage uses KeziAlapBer when set,
            // else AlapBer, and exempt amounts are subtracted. A null in any nullable term makes
            // that row's value null, and Sum skips it.
            MezoErtekek["1-D"] = szamfejtesek.Where(sz => !sz.OsztonDijas && sz.FOGJEL != Allando.FoglalkoztatasJellege.SzakmunkasTanulo3 && !(sz.FOGJEL == Allando.FoglalkoztatasJellege.Ostermelo_Vallalkozo1 && vallalat.VTIPUS == Allando.VallalkozasTipusa.Tarsas1)).Sum(sz => (sz.KeziAlapBer ?? sz.AlapBer) + sz.FizTavolletBere + sz.TeljesitmenyBer + sz.BerpotlekokBere + sz.BetegSzabEllatasDija + sz.BetegszabadsagKorrekcioPenz - sz.EKHOsJovedelem - sz.HallgatoiMunkSzerzAdomentesOsszegSZJA - (sz.KulfoldonDolgozikAdomentesOsszeg ?? 0) - sz.OsztondijasAdomentesOsszeg) ?? 0;
            MezoErtekek["1-D"] = MyExtensions.HaNegativLegyenNulla(MezoErtekek["1-D"]);

            // Uses the same row filter as 1-D, so 1-E and 1-D describe the same rows.
            MezoErtekek["1-E"] = szamfejtesek.Where(sz => !sz.OsztonDijas && sz.FOGJEL != Allando.FoglalkoztatasJellege.SzakmunkasTanulo3 && !(sz.FOGJEL == Allando.FoglalkoztatasJellege.Ostermelo_Vallalkozo1 && vallalat.VTIPUS == Allando.VallalkozasTipusa.Tarsas1)).Sum(sz => (sz.Anya4GyermekSZJAKedvOsszeg + sz.Anya4GyermekSZJAKedvAtalanyOsszeg-sz.NemRendszereJovedelemDijaAnyak4GyerErv-sz.EgyebJuttatasokDijaAnyak4GyerErv) ?? 0);

            // Text for these labels is reset to empty each run. The numeric B, C and D values live
            // in MezoErtekek and are filled by the helpers.
            Mezok["2"] = Mezok["2-B"] = Mezok["2-C"] = Mezok["2-D"] = Mezok["2-E"] = "";

            Mezok["3"] = Mezok["3-B"] = Mezok["3-C"] = Mezok["3-D"] = Mezok["3-E"] = "";

            Mezok["4-D"] = Mezok["4-E"] = "";

            // Takes exactly the rows excluded from 1-D by the Ostermelo_Vallalkozo1 at Tarsas1
            // condition. Only the base wage is counted, with no additions or exemptions.
            MezoErtekek["5-D"] = szamfejtesek.Where(sz => sz.FOGJEL == Allando.FoglalkoztatasJellege.Ostermelo_Vallalkozo1 && vallalat.VTIPUS == Allando.VallalkozasTipusa.Tarsas1).Sum(sz => (sz.KeziAlapBer ?? sz.AlapBer)) ?? 0;
            MezoErtekek["5-E"] = szamfejtesek.Where(sz => sz.FOGJEL == Allando.FoglalkoztatasJellege.Ostermelo_Vallalkozo1 && vallalat.VTIPUS == Allando.VallalkozasTipusa.Tarsas1).Sum(sz => (sz.Anya4GyermekSZJAKedvOsszeg + sz.Anya4GyermekSZJAKedvAtalanyOsszeg)) ?? 0;
            Mezok["6"] = Mezok["6-B"] = Mezok["6-C"] = Mezok["6-D"] = Mezok["6-E"] = "";
            Mezok["7"] = Mezok["7-B"] = Mezok["7-C"] = Mezok["7-D"] = "";
            Mezok["701-B"] = Mezok["701-C"] = Mezok["701-D"] = "";
            Mezok["702-B"] = Mezok["702-C"] = Mezok["702-D"] = Mezok["702-E"] = "";
            Mezok["703-B"] = Mezok["703-C"] = Mezok["703-D"] = Mezok["703-E"] = "";
            Mezok["704-B"] = Mezok["704-C"] = Mezok["704-D"] = Mezok["704-E"] = "";
            Mezok["705-B"] = Mezok["705-C"] = Mezok["705-D"] = Mezok["705-E"] = "";
            Mezok["14-C"] = Mezok["14-D"] = "";

            // OsztonDijas rows contribute their wage components minus EKHOsJovedelem, without the
            // exemptions subtracted in 1-D.
            MezoErtekek["14-B"] = szamfejtesek.Where(sz => sz.OsztonDijas).Sum(sz => (sz.KeziAlapBer ?? sz.AlapBer) + sz.FizTavolletBere + sz.TeljesitmenyBer + sz.BerpotlekokBere + sz.BetegSzabEllatasDija + sz.BetegszabadsagKorrekcioPenz - sz.EKHOsJovedelem) ?? 0;

            // SzakmunkasTanulo3 rows are added to the same 14-B, net of their own SZJA exempt
            // amount.
            MezoErtekek["14-B"] += szamfejtesek.Where(sz => sz.FOGJEL == Allando.FoglalkoztatasJellege.SzakmunkasTanulo3).Sum(sz => (sz.KeziAlapBer ?? sz.AlapBer) + sz.FizTavolletBere + sz.TeljesitmenyBer + sz.BerpotlekokBere + sz.BetegSzabEllatasDija + sz.BetegszabadsagKorrekcioPenz - sz.EKHOsJovedelem - sz.SzakmunkasTanuloAdomentesOsszegSZJA) ?? 0;
            
            


            // 14-D starts equal to 14-B before the helpers add to either. So 14-C (B - D) shows
            // only what the helpers added to 14-B but not to 14-D.
            MezoErtekek["14-D"] = MezoErtekek["14-B"];

            Mezok["16-B"] = Mezok["16-C"] = Mezok["16-D"] = Mezok["16-E"] = "";
            Mezok["17-B"] = Mezok["17-C"] = Mezok["17-D"] = Mezok["17-E"] = "";

            // Unlike 1-D and 1-E, these four sums use every current payroll row, with no
            // employment-type filter.
            MezoErtekek["609-B"] = szamfejtesek.Sum(sz =>(sz.Anya4GyermekSZJAKedvOsszeg + sz.Anya4GyermekSZJAKedvAtalanyOsszeg)) ?? 0;
            MezoErtekek["610-B"] = szamfejtesek.Sum(sz => sz.HazasKedvezmenyErteke) ?? 0;
            MezoErtekek["611-B"] = szamfejtesek.Sum(sz => sz.EltartottKedvezmenyErteke) ?? 0;
            MezoErtekek["45-B"] = szamfejtesek.Sum(sz => sz.SzemelyiKedvMerteke) ?? 0;


            // The personal allowance period is printed only when an allowance amount exists, and
            // the dates come from the chosen relation.
            if ( MezoErtekek["45-B"] != 0)
            {
                Mezok["45_JOG_KEZD_DATUM"] = jv.SzemelyiKedvKezdete.toStringSpecHu();
                Mezok["45_JOG_VEGE_DATUM"] = jv.SzemelyiKedvVege.toStringSpecHu();
            }    
            else
            {  
                Mezok["45_JOG_KEZD_DATUM"] = Mezok["45_JOG_VEGE_DATUM"] = "";
            }
            // When this sum is zero, it is turned into the text "0" near the end of the method.
            MezoErtekek["65-B"] = szamfejtesek.Sum(sz => sz.SZJAMerteke) ?? 0;
           
            //lásd 19/2012(III.29.) KIM rendelet 1. számú melléklet

            Mezok["165-B"] = Mezok["165-C"] = Mezok["165-D"] = Mezok["165-E"] =
            Mezok["167-B"] = Mezok["167-C"] = Mezok["167-D"] = Mezok["167-E"] =
            Mezok["168-B"] = Mezok["168-C"] = Mezok["168-D"] = Mezok["168-E"] =
            Mezok["173-B"] = Mezok["173-C"] = Mezok["173-D"] = Mezok["173-E"] =
            Mezok["175-A"] = Mezok["175-B"] = Mezok["175-C"] = Mezok["175-D"] = Mezok["175-E"] = "";




            // Reset here because HozottKilepoAdatokatHozzaad and EgyebJuttatasokHozzaadasa later
            // write 175-A through Mezo175ABeallit, which treats an empty value as "nothing set
            // yet".
            Mezok["55-B"] = "";

            // Dividend advance tax and amount, summed over all rows. 57-B applies the 1-D filter
            // to the foreign-work exempt amount.
            MezoErtekek["56-A"] = szamfejtesek.Sum(sz => sz.NemOsszevonandoOsztalekElolegSZJA) ?? 0;
            MezoErtekek["56-B"] = szamfejtesek.Sum(sz => sz.NemOsszevonandoOsztalekElolegOsszeg) ?? 0;
            MezoErtekek["57-B"] = szamfejtesek.Where(sz => !sz.OsztonDijas && sz.FOGJEL != Allando.FoglalkoztatasJellege.SzakmunkasTanulo3 && !(sz.FOGJEL == Allando.FoglalkoztatasJellege.Ostermelo_Vallalkozo1 && vallalat.VTIPUS == Allando.VallalkozasTipusa.Tarsas1)).Sum(sz => sz.KulfoldonDolgozikAdomentesOsszeg) ?? 0;




            // The year total starts at zero and is filled only after the monthly loop below has
            // computed months 1–12.
            MezoErtekek["IV_13-A"] =
            MezoErtekek["IV_13-B"] =
            MezoErtekek["IV_13-C"] =
            MezoErtekek["IV_13-D"] = 0;




            // Each month from 1 to 12 gets its own four keys; a month with no payroll rows gets
            // zeros.
            for (int honap = 1; honap <= 12; honap++)
            {
             

                var honapSzamfejtesek = szamfejtesek.Where(sz => sz.IDOSZAK == honap);

                // A starts with the Ostermelo_Vallalkozo1 combined tax base, and B is 17% of it.
                // This must happen before the other rows are added to A.
                MezoErtekek["IV_" + honap.ToString() + "-A"] = honapSzamfejtesek.Where(s => (s.FOGJEL == Allando.FoglalkoztatasJellege.Ostermelo_Vallalkozo1)).Sum(sz => sz.OsszevontAdoAlap) ?? 0;
                // Example: an Ostermelo base of 100000 gives B = 17000. If other rows then add a
                // pension base of 200000 and contributions of 37000, A becomes 300000 and B
                // becomes 54000.
                MezoErtekek["IV_" + honap.ToString() + "-B"] = MezoErtekek["IV_" + honap.ToString() + "-A"] * 0.17M;
                MezoErtekek["IV_" + honap.ToString() + "-A"] += honapSzamfejtesek.Where(s => s.FOGJEL != Allando.FoglalkoztatasJellege.Ostermelo_Vallalkozo1).Sum(sz => sz.NyugdijJarulekAlap) ?? 0;
                MezoErtekek["IV_" + honap.ToString() + "-B"] += honapSzamfejtesek.Where(s => s.FOGJEL != Allando.FoglalkoztatasJellege.Ostermelo_Vallalkozo1).Sum(sz => sz.NyugdijjJarulekOsszeg + sz.TermEgeszsegBiztJarulekOsszeg + sz.PenzbeliEgeszsegBiztJarulekOsszeg + sz.CsaladiKedvTermbenijarOsszeg + sz.CsaladiKedvPenzbenijarOsszeg + sz.CsaladiKedvNyugdijjarOsszeg) ?? 0;
                // C sums the CsaladiKedv contribution parts over all rows of the month, including
                // Ostermelo ones. D = B - C, so in the example above, a C of 5000 gives D = 49000.
                MezoErtekek["IV_" + honap.ToString() + "-C"] = honapSzamfejtesek.Sum(sz => sz.CsaladiKedvTermbenijarOsszeg + sz.CsaladiKedvPenzbenijarOsszeg + sz.CsaladiKedvNyugdijjarOsszeg) ?? 0;
                MezoErtekek["IV_" + honap.ToString() + "-D"] = MezoErtekek["IV_" + honap.ToString() + "-B"] - MezoErtekek["IV_" + honap.ToString() + "-C"];
            }
            // Reset before HozottKilepoAdatokatHozzaad, which may set "n". A nonzero 611-B later
            // overrides it from the chosen relation.
            Mezok["n"] = "";

            decimal hozottTagdij = 0;
            // The helper calls must come after the base sums above, since they add onto them with
            // +=. They must also come before the derived C and total lines below, which read their
            // results.
            HozottKilepoAdatokatHozzaad(jogviszonyokOsszes,ref  hozottTagdij);
            NemRendszeresJovedelmekHozzaadasa(szamfejtesek);
            EgyebJuttatasokHozzaadasa(szamfejtesek);
            LevonasokHozzaadasa(szamfejtesek);
            TBEllatasokHozzaadasa(szamfejtesek);

            // Row 55-B from all sources is subtracted from 1-D, and the carried-over part is added
            // back. Example: carried 3000 plus deductions 2000 gives 55-B = 5000, so 1-D drops by
            // 5000 and then gains 3000, a net change of -2000.
            MezoErtekek["1-D"] = MezoErtekek["1-D"] - MezoErtekek["55-B"] + hozottTagdij;

            // Each C column is B minus D after all helpers have run. Example: 2-B 100000 and 2-D
            // 90000 give 2-C 10000.
            MezoErtekek["2-C"] = MezoErtekek["2-B"] - MezoErtekek["2-D"];
            MezoErtekek["3-C"] = MezoErtekek["3-B"] - MezoErtekek["3-D"];
            MezoErtekek["6-C"] = MezoErtekek["6-B"] - MezoErtekek["6-D"];
            MezoErtekek["7-C"] = MezoErtekek["7-B"] - MezoErtekek["7-D"];

            MezoErtekek["701-C"] = MezoErtekek["701-B"] - MezoErtekek["701-D"];
            MezoErtekek["702-C"] = MezoErtekek["702-B"] - MezoErtekek["702-D"];
            MezoErtekek["703-C"] = MezoErtekek["703-B"] - MezoErtekek["703-D"];
            MezoErtekek["704-C"] = MezoErtekek["704-B"] - MezoErtekek["704-D"];
            MezoErtekek["705-C"] = MezoErtekek["705-B"] - MezoErtekek["705-D"];

            MezoErtekek["14-C"] = MezoErtekek["14-B"] - MezoErtekek["14-D"];
            MezoErtekek["16-C"] = MezoErtekek["16-B"] - MezoErtekek["16-D"];
            MezoErtekek["17-C"] = MezoErtekek["17-B"] - MezoErtekek["17-D"];

            // Sum of the D columns across these rows.
            MezoErtekek["18-D"] = MezoErtekek["1-D"] + MezoErtekek["2-D"] + MezoErtekek["3-D"] + MezoErtekek["4-D"] + MezoErtekek["5-D"] + MezoErtekek["6-D"] + MezoErtekek["7-D"] + MezoErtekek["14-D"] + MezoErtekek["16-D"] + MezoErtekek["17-D"];

            //sima summa 
            MezoErtekek["176-B"] = MezoErtekek["165-B"] + MezoErtekek["167-B"] + MezoErtekek["173-B"] + MezoErtekek["168-B"] + MezoErtekek["175-B"];
            // Row 176 sums rows 165, 167, 168, 173 and 175 per column. The E total is copied to
            // 67-E just below.
            MezoErtekek["176-C"] = MezoErtekek["165-C"] + MezoErtekek["167-C"] + MezoErtekek["173-C"] + MezoErtekek["168-C"] + MezoErtekek["175-C"];
            MezoErtekek["176-D"] = MezoErtekek["165-D"] + MezoErtekek["167-D"] + MezoErtekek["173-D"] + MezoErtekek["168-D"] + MezoErtekek["175-D"];
            MezoErtekek["176-E"] = MezoErtekek["165-E"] + MezoErtekek["167-E"] + MezoErtekek["173-E"] + MezoErtekek["168-E"] + MezoErtekek["175-E"];

            MezoErtekek["67-E"] = MezoErtekek["176-E"];


            // Each month is rounded with Kerekit before it is added, so the year total equals the
            // sum of the rounded months, not the rounded sum of raw values.
            for (int i = 1; i <= 12; i++)
            {
                MezoErtekek["IV_13-A"] += MezoErtekek["IV_" + i.ToString() + "-A"].Kerekit();
                MezoErtekek["IV_13-B"] += MezoErtekek["IV_" + i.ToString() + "-B"].Kerekit();
                MezoErtekek["IV_13-C"] += MezoErtekek["IV_" + i.ToString() + "-C"].Kerekit();
                MezoErtekek["IV_13-D"] += MezoErtekek["IV_" + i.ToString() + "-D"].Kerekit();
            }


            // The notes text is rebuilt from empty on each run.
            Mezok["FELJEGYZESEK"] = "";


            //feljegyzések béren kívüli juttatásból
            var csoportositottEgyebJuttatasok = szamfejtesek.SelectMany(sz => sz.SZEJUT).Where(ej => ej.SzamitasiMod == Allando.EgyebjutSzamitasiMod.NemPenzbeli3 && (ej.KeziOsszeg ?? ej.OSSZEG) != 0).GroupBy(g => new { Jogcim = g.EGYEBJUT.EGYEBNEV }, (key, group) => new { Jogcim = key.Jogcim, Osszeg = group.Sum(g => g.KeziOsszeg ?? g.OSSZEG) ?? 0 });


            // Only benefits with SzamitasiMod NemPenzbeli3 and a nonzero amount are listed,
            // grouped by EGYEBNEV. The header line appears only if at least one group exists.
            if (csoportositottEgyebJuttatasok.Count() > 0) Mezok["FELJEGYZESEK"] += "Béren kívüli juttatások összege jogcímenként:\n";

            foreach (var jut in csoportositottEgyebJuttatasok)
            {
                // Each name gets 30 spaces appended and is then cut with Left(30), so names form a
                // fixed 30-character column before the colon. The amount uses toStringHu(12).
                Mezok["FELJEGYZESEK"] = Mezok["FELJEGYZESEK"] + (jut.Jogcim + "                              ").Left(30) + ":" + jut.Osszeg.toStringHu(12) + "\n";
            }
            // The chosen relation's previous pension and health contribution bases are added
            // unless HozottJarulekAdatokIgazolasra is false.
            Mezok["FELJEGYZESEK"] = Mezok["FELJEGYZESEK"] + "nyugdíjjárulék alap:" + (szamfejtesek.Sum(sz => sz.NyugdijJarulekAlap) + (jv.HozottJarulekAdatokIgazolasra == false ? 0 : jv.HozottElozoNyugdijJarulekAlap ?? 0)).toStringHu(0, 0) + "   ";
            Mezok["FELJEGYZESEK"] = Mezok["FELJEGYZESEK"] + "egészségbiztosítási járulék alap:" + (szamfejtesek.Sum(sz => sz.TermEgeszsegBiztJarulekAlap) + (jv.HozottJarulekAdatokIgazolasra == false ? 0 : jv.HozottElozoEgbiztJarulekAlap ?? 0)).toStringHu(0, 0) + "\n";

            // If a dependant allowance exists, "n" is set from the chosen relation's
            // EltartottKedvMegosztasMod, replacing any value set from the carried-over data.
            if (MezoErtekek["611-B"] != 0)
                Mezok["n"] = (jv.EltartottKedvMegosztasMod.ToString() == Allando.EltartottMegosztasMod.Nincs1 || jv.EltartottKedvMegosztasMod.ToString() == Allando.EltartottMegosztasMod.OsszegSajatJogv4) ? Allando.CsaladVHazasMegosztasAdatlap.Egyedul1 : Allando.CsaladVHazasMegosztasAdatlap.Megosztva2;

            // A zero total is removed from MezoErtekek and written to Mezok as the text "0"
            // instead.
            if (MezoErtekek["1-D"] == 0)
            {
                MezoErtekek.dict.Remove("1-D");
                Mezok["1-D"] = "0";
            }

            if (MezoErtekek["18-D"] == 0)
            {
                MezoErtekek.dict.Remove("18-D");
                Mezok["18-D"] = "0";
            }


            if (MezoErtekek["65-B"] == 0)
            {
                MezoErtekek.dict.Remove("65-B");
                Mezok["65-B"] = "0";
            }

            if (MezoErtekek["67-E"] == 0)
            {
                MezoErtekek.dict.Remove("67-E");
                Mezok["67-E"] = "0";
            }

            // For rows 2 to 17 the D value becomes text "0" only when its B amount is nonzero.
            // Rows with no amount at all keep their empty text.
            if (MezoErtekek["2-D"] == 0 && MezoErtekek["2-B"]!=0)
            {
                MezoErtekek.dict.Remove("2-D");
                Mezok["2-D"] = "0";
            }

            if (MezoErtekek["3-D"] == 0 && MezoErtekek["3-B"] != 0)
            {
                MezoErtekek.dict.Remove("3-D");
                Mezok["3-D"] = "0";
            }

            if (MezoErtekek["6-D"] == 0 && MezoErtekek["6-B"] != 0)
            {
                MezoErtekek.dict.Remove("6-D");
                Mezok["6-D"] = "0";
            }

            if (MezoErtekek["7-D"] == 0 && MezoErtekek["7-B"] != 0)
            {
                MezoErtekek.dict.Remove("7-D");
                Mezok["7-D"] = "0";
            }


            if (MezoErtekek["701-D"] == 0 && MezoErtekek["701-B"] != 0)
            {
                MezoErtekek.dict.Remove("701-D");
                Mezok["701-D"] = "0";
            }
            if (MezoErtekek["702-D"] == 0 && MezoErtekek["702-B"] != 0)
            {
                MezoErtekek.dict.Remove("702-D");
                Mezok["702-D"] = "0";
            }


            if (MezoErtekek["703-D"] == 0 && MezoErtekek["703-B"] != 0)
            {
                MezoErtekek.dict.Remove("703-D");
                Mezok["703-D"] = "0";
            }
            if (MezoErtekek["704-D"] == 0 && MezoErtekek["704-B"] != 0)
            {
                MezoErtekek.dict.Remove("704-D");
                Mezok["704-D"] = "0";
            }
            if (MezoErtekek["705-D"] == 0 && MezoErtekek["705-B"] != 0)
            {
                MezoErtekek.dict.Remove("705-D");
                Mezok["705-D"] = "0";
            }

            if (MezoErtekek["14-D"] == 0 && MezoErtekek["14-B"] != 0)
            {
                MezoErtekek.dict.Remove("14-D");
                Mezok["14-D"] = "0";
            }

            if (MezoErtekek["16-D"] == 0 && MezoErtekek["16-B"] != 0)
            {
                MezoErtekek.dict.Remove("16-D");
                Mezok["16-D"] = "0";
            }

            if (MezoErtekek["17-D"] == 0 && MezoErtekek["17-B"] != 0)
            {
                MezoErtekek.dict.Remove("17-D");
                Mezok["17-D"] = "0";
            }


            // The KTGELSZ code of the chosen relation is written when the row has an amount. For
            // row 3 this happens only if the carried-over data left the field empty.
            if (MezoErtekek["2-B"] != 0)
            {
                Mezok["2"] = KoltsegelszNyilatkozatKod(jv.KTGELSZ);
            }
            if (MezoErtekek["3-B"] != 0 && Mezok["3"]=="")
            {
                Mezok["3"] = KoltsegelszNyilatkozatKod(jv.KTGELSZ);
            }

            if (MezoErtekek["6-B"] != 0)
            {
                Mezok["6"] = KoltsegelszNyilatkozatKod(jv.KTGELSZ);
            }

            if (MezoErtekek["7-B"] != 0)
            {
                Mezok["7"] = KoltsegelszNyilatkozatKod(jv.KTGELSZ);
            }
        }

        /// <summary>
        /// Adds non-regular income items by AdatlapSor. The item amount is KeziOsszeg when set,
        /// else OSSZEG.
        /// </summary>
        void NemRendszeresJovedelmekHozzaadasa(List<SZAMFEJT> szamfejtesek)
        {
            // Groups with a null or empty AdatlapSor are dropped. Keys are built from the original
            // text, so a label like "02" parses as 2 but writes to "02-B".
            var csoportositottNemRendszeres = szamfejtesek.SelectMany(sz => sz.SZNEMREND).GroupBy(g => new { Sor = g.AdatlapSor }, (key, group) => new { AdatlapSor = key.Sor, Osszeg = group.Sum(g => g.KeziOsszeg ?? g.OSSZEG) ?? 0 }).Where(g => g.AdatlapSor != "" && g.AdatlapSor != null).ToList();
            // szNr holds the non-regular items of payroll rows that have any mother-of-four
            // allowance amount. It feeds the E column below.
            var szamfejtesekAnyak4Gyerek = szamfejtesek.Where(sz => sz.Anya4GyermekSZJAKedvOsszeg > 0 || sz.Anya4GyermekSZJAKedvAtalanyOsszeg > 0);
            var szNr = szamfejtesekAnyak4Gyerek.SelectMany(sz => sz.SZNEMREND);
            foreach (var ertek in csoportositottNemRendszeres)
            {
                int sorszam = 0;
                // A label that does not parse leaves sorszam at 0, and 0 matches none of the
                // checks, so that group adds nothing.
                int.TryParse(ertek.AdatlapSor, out sorszam);

                //bevallási sor = nem rendszeres cimkével
                if (sorszam == 2 || sorszam == 3 || sorszam == 6 || sorszam == 7 || sorszam == 14 || sorszam == 16 || sorszam == 17 || sorszam == 55 || sorszam == 56 || sorszam == 165 || sorszam == 167 || sorszam == 168 || sorszam == 173 || sorszam == 175)
                {
                    // B receives the amount for the listed rows. Rows 165, 167, 168, 173 and 175
                    // also receive it in C.
                    MezoErtekek[ertek.AdatlapSor + "-B"] += ertek.Osszeg;
                   

                    switch (sorszam)
                    {
                        case 165://(fg)
                        case 167://(b)
                        case 168://(c)
                        case 173://r
                        case 175://n
                            MezoErtekek[ertek.AdatlapSor + "-C"] += ertek.Osszeg;
                            break;
                    }
                }


                //adóalap
                if (sorszam == 1 || sorszam == 2 || sorszam == 3 || sorszam == 4 || sorszam == 5 || sorszam == 6 || sorszam == 7 || sorszam == 14 || sorszam == 16 || sorszam == 17)
                {
                    // D receives the same amount for the listed tax-base rows.
                    MezoErtekek[ertek.AdatlapSor + "-D"] += ertek.Osszeg;
                   
                }

                if (sorszam == 1 || sorszam == 2 || sorszam == 3 || sorszam == 4 || sorszam == 5 || sorszam == 6 || sorszam == 702 || sorszam == 703 || sorszam == 704 || sorszam == 705 || sorszam == 16 || sorszam == 17)
                {
                    // E receives only those same-label items from qualifying payroll rows whose
                    // Anyak4GyermekNEMErvenyesitheto equals false.
                    decimal egyediAnyakNemrendszeresErtek =
                     szNr.Where(sze => sze.AdatlapSor == ertek.AdatlapSor && sze.Anyak4GyermekNEMErvenyesitheto == false).Sum(sze => sze.KeziOsszeg ?? sze.OSSZEG) ?? 0;

                    MezoErtekek[ertek.AdatlapSor + "-E"] += egyediAnyakNemrendszeresErtek;
                }                
            }
        }

        /// <summary>
        /// Adds other benefits, grouped per row label, payroll row and benefit name. It keeps both
        /// the amount and the tax base, each taking its Kezi value when set.
        /// </summary>
        void EgyebJuttatasokHozzaadasa(List<SZAMFEJT> szamfejtesek)
        {
            var csoportositottJuttatasok = szamfejtesek.SelectMany(sz => sz.SZEJUT).GroupBy(g => new { Sor = g.AdatlapSor, Szamfejtes = g.SZAMFEJT, EgyebNev = g.EGYEBJUT.EGYEBNEV }, (key, group) => new { AdatlapSor = key.Sor, Szamfejtes = key.Szamfejtes, Nev = key.EgyebNev, Osszeg = group.Sum(g => g.KeziOsszeg ?? g.OSSZEG) ?? 0, Adoalap = group.Sum(g => g.KeziAdoAlap ?? g.AdoAlap) ?? 0 }).Where(g => g.AdatlapSor != "" && g.AdatlapSor != null).ToList();
            var szamfejtesekAnyak4Gyerek = szamfejtesek.Where(sz => sz.Anya4GyermekSZJAKedvOsszeg > 0 || sz.Anya4GyermekSZJAKedvAtalanyOsszeg > 0);
            var szEj = szamfejtesekAnyak4Gyerek.SelectMany(sz => sz.SZEJUT);
            foreach (var ertek in csoportositottJuttatasok)
            {
                // szamfejtesElsoJogcime is true only for the first group in the list with this
                // label and this payroll row. Example: payroll P has benefits X and Y on row 175,
                // so only the X group adds P's NemOsszevonandoSZJA_ to 175-D and 175-E.
                int sorszam = 0;
                int.TryParse(ertek.AdatlapSor, out sorszam);
                //a számfejtés adója soronként csak egyszer, az első jogcímnél
                bool szamfejtesElsoJogcime = csoportositottJuttatasok.First(g => g.AdatlapSor == ertek.AdatlapSor && g.Szamfejtes == ertek.Szamfejtes) == ertek;

                //bevallási sor = nem rendszeres cimkével
                if (sorszam == 2 || sorszam == 3 || sorszam == 6 || sorszam == 7 || sorszam == 14 || sorszam == 16 || sorszam == 17)
                {
                    // For these rows the amount goes to B and the tax base to D.
                    MezoErtekek[ertek.AdatlapSor + "-B"] += ertek.Osszeg;
                    MezoErtekek[ertek.AdatlapSor + "-D"] += ertek.Adoalap;
                }

            

                // Rows 701–705 are written under their own label and also added to row 7's B and
                // D.
                if (sorszam == 701 || sorszam == 702 || sorszam == 703 || sorszam == 704 || sorszam == 705)
                {
                    MezoErtekek[ertek.AdatlapSor + "-B"] += ertek.Osszeg;
                    MezoErtekek[ertek.AdatlapSor + "-D"] += ertek.Adoalap;
                    MezoErtekek["7-B"] += ertek.Osszeg;
                    MezoErtekek["7-D"] += ertek.Adoalap;
                }

                switch (sorszam)
                {
                    case 1:
                    case 4:
                    case 5:
                        // Rows 1, 4 and 5 receive only the tax base, in D.
                        MezoErtekek[ertek.AdatlapSor + "-D"] += ertek.Adoalap;
                        break;
                }

                // Rows 55 and 57 receive only the amount, in B.
                if (sorszam == 55 || sorszam == 57)
                {
                    MezoErtekek[ertek.AdatlapSor + "-B"] += ertek.Osszeg;
                }


                switch (sorszam)
                {
                    case 165://(fg)
                    case 168://(c)
                    case 173://r
                    case 175://n
                        MezoErtekek[ertek.AdatlapSor + "-B"] += ertek.Osszeg;
                        MezoErtekek[ertek.AdatlapSor + "-C"] += ertek.Adoalap;
                        // The per-payroll tax figures are added once per label and payroll row
                        // through szamfejtesElsoJogcime. D also includes SZJALenemvonhatoOsszeg; E
                        // does not.
                        MezoErtekek[ertek.AdatlapSor + "-D"] += szamfejtesElsoJogcime ? ertek.Szamfejtes.NemOsszevonandoSZJA_ + ertek.Szamfejtes.SZJALenemvonhatoOsszeg : 0;
                        MezoErtekek[ertek.AdatlapSor + "-E"] += szamfejtesElsoJogcime ? ertek.Szamfejtes.NemOsszevonandoSZJA_ : 0;                        
                        break;
                }

                
                if (sorszam == 167)//(b)
                {
                    MezoErtekek[ertek.AdatlapSor + "-B"] += ertek.Osszeg;
                    MezoErtekek[ertek.AdatlapSor + "-C"] += ertek.Adoalap;
                    MezoErtekek[ertek.AdatlapSor + "-D"] += szamfejtesElsoJogcime ? ertek.Szamfejtes.NemOsszevonandoSZJA_ + ertek.Szamfejtes.SZJALenemvonhatoOsszeg : 0;
                    // For row 167, E subtracts EgyebOsztalekElolegAdoja only when
                    // SZJALenemvonhatoKod is null or empty. The rest matches rows 165, 168, 173
                    // and 175.
                    MezoErtekek[ertek.AdatlapSor + "-E"] += szamfejtesElsoJogcime ? ertek.Szamfejtes.NemOsszevonandoSZJA_ - (ertek.Szamfejtes.SZJALenemvonhatoKod.NullOrEmpty() ? ertek.Szamfejtes.EgyebOsztalekElolegAdoja : 0) : 0;                    
                }

                if (sorszam == 175)//n
                {
                    // The benefit name feeds the 175-A text, next to any names from the
                    // carried-over data.
                    Mezo175ABeallit ( ertek.Nev);
                   
                }


            

                //adóalap
                if (sorszam == 1 || sorszam == 2 || sorszam == 3 || sorszam == 4 || sorszam == 5 || sorszam == 6 || sorszam == 702 || sorszam == 703 || sorszam == 704 || sorszam == 705 || sorszam == 16 || sorszam == 17)
                {
                    //sajátjogú nyugdíjas anyák 4 gyerek utáni
                    decimal egyediAnyakEgyebJuttatasErtek = szEj.Where(sze => sze.AdatlapSor == ertek.AdatlapSor && sze.Anyak4GyermekNEMErvenyesitheto==false).Sum(sze => sze.KeziAdoAlap ?? sze.AdoAlap) ?? 0;

                    
                    // The value comes from benefits of payroll rows with a mother-of-four
                    // allowance on the same label, counting only those whose
                    // Anyak4GyermekNEMErvenyesitheto equals false.
                    MezoErtekek[ertek.AdatlapSor + "-E"] += egyediAnyakEgyebJuttatasErtek;                    
                }
            }
        }

        /// <summary>
        /// Adds deductions (TENYLEV) by AdatlapSor, using the same B and C row lists as the
        /// non-regular income helper.
        /// </summary>
        void LevonasokHozzaadasa(List<SZAMFEJT> szamfejtesek)
        {
            // Groups with an empty or null AdatlapSor are dropped, and labels that do not parse
            // add nothing.
            var csoportositottLevonasok = szamfejtesek.SelectMany(sz => sz.SZLEVON).GroupBy(g => new { Sor = g.AdatlapSor }, (key, group) => new { AdatlapSor = key.Sor, Osszeg = group.Sum(g => g.TENYLEV) ?? 0 }).Where(g => g.AdatlapSor != "" && g.AdatlapSor != null).ToList();
            foreach (var ertek in csoportositottLevonasok)
            {
                int sorszam = 0;
                int.TryParse(ertek.AdatlapSor, out sorszam);

                //bevallási sor = nem rendszeres cimkével
                if (sorszam == 2 || sorszam == 3 || sorszam == 6 || sorszam == 7 || sorszam == 14 || sorszam == 16 || sorszam == 17 || sorszam == 55 || sorszam == 56 || sorszam == 165 || sorszam == 167 || sorszam == 168 || sorszam == 173 || sorszam == 175)
                {
                    MezoErtekek[ertek.AdatlapSor + "-B"] += ertek.Osszeg;

                    switch (sorszam)
                    {
                        case 165://(fg)
                        case 167://(b)
                        case 168://(c)
                        case 173://r
                        case 175://n
                            MezoErtekek[ertek.AdatlapSor + "-C"] += ertek.Osszeg;
                            break;

                    }

                }
                // Rows 1, 4 and 5 receive the deduction in D instead.
                switch (sorszam)
                {
                    case 1://adóalap1
                    case 4://adóalap4
                    case 5://adóalap5
                        MezoErtekek[ertek.AdatlapSor + "-D"] += ertek.Osszeg;
                        break;

                }
            }
        }

        /// <summary>
        /// Keeps the first 20 characters of the first text seen. A later text whose first 20
        /// characters differ turns the field into "többféle", and it stays that way. Szamol must
        /// reset 175-A to empty before any caller runs.
        /// </summary>
        private void Mezo175ABeallit(string szoveg)
        {
            // "abc" and then "abc" leaves "abc"; a later "xyz" gives "többféle".
            if (Mezok["175-A"] == "")
                    Mezok["175-A"] = szoveg.Left(20);
            else if (Mezok["175-A"] != szoveg.Left(20))
                    Mezok["175-A"] = "többféle";
        }

        /// <summary>
        /// Adds every TB benefit amount (ELLATAS) of the current payroll rows to 1-D. It runs
        /// before the 55-B adjustment and the zero check on 1-D.
        /// </summary>
        void TBEllatasokHozzaadasa(List<SZAMFEJT> szamfejtesek)
        {
            MezoErtekek["1-D"] += szamfejtesek.SelectMany(sz => sz.SZTBEL).Sum(tb => tb.ELLATAS) ?? 0;
        }

      



        /// <summary>
        /// Returns its argument unchanged, so the fields receive the KTGELSZ code or the formatted
        /// text exactly as passed in.
        /// </summary>
        private string KoltsegelszNyilatkozatKod(string AdatbazisKod)
        {

            return AdatbazisKod;
        }
    }
}
