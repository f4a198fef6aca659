/*
 * Fills the per-person M sheets of a payroll return form by writing values into a
 * NyomtatvanyElemDictionary keyed by field name. Sheet 10 holds EKHO amounts, sheet 12 holds
 * social contribution tax (szocho) allowance data, and sheet 13 holds simplified-employment rows.
 * Sheets 10 and 12 split the settlement period into working-time intervals from
 * Segedeszkoz.OsszefuzMunkaido and write at most two of them, each through an _Ismetlodo method
 * that apportions amounts with AranytSzamol and flags the last interval. Sheet 13 packs sixteen
 * rows per page, driven by a counter passed by ref. The header helpers read the instance fields
 * vallalat and aktualisSzemely, so those must be set before any sheet is written.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TXTextControl;


namespace Ber
{
    internal partial class Nyomtatvany08 : NyomtatvanyAlap
    {
        /// <summary>
        /// Writes sheet 10 only for people with an EKHO-taxed part. Nothing is written for
        /// simplified employment or when the last working day falls before the settlement period
        /// starts. The incoming jogviszonySzama is replaced by the number ElsoSzabadOldal returns
        /// for sheet 10, starting its search from 1.
        /// </summary>
        private void Lap08M_10(SZAMFEJT sz, NyomtatvanyElemDictionary szem, NyomtatvanyElemDictionary ceges, int jogviszonySzama)
        {
            if (sz.FOGJEL == Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztatas6)
                return;
            if (sz.UtolsoMunkanap != null && (sz.UtolsoMunkanap < sz.SzamfejtesKezdet))
                return;

            jogviszonySzama = ElsoSzabadOldal(szem, "10", 1);

            if (SzamfejtesAlkalmazott.VanEKHOSzerintAdozoResz(sz))
            {
                //EKHO lap
                var munkaidok = Segedeszkoz.OsszefuzMunkaido(sz.JOGVISZONY, sz.SzamfejtesKezdet, sz.SzamfejtesVeg, false);
                int szamlalo = 0;
                // Stored on the instance rather than locally, so code running after this point can
                // see that the period was split into more than one working-time interval.
                TobbMunkaidoHonapbanVagyNullasFelmIdo = munkaidok.Count > 1; 
                foreach (var munkaido in munkaidok)
                {
                    Boolean utolsoAdat = false;
                    // The loop stops after two intervals, so the last interval written is always
                    // flagged. With three intervals, index 0 is false, index 1 is true and the
                    // loop then breaks. With a single interval, index 0 is both the last and
                    // flagged.
                    if (szamlalo == munkaidok.Count() - 1 || szamlalo == 1)
                        utolsoAdat = true;

                    // Both intervals receive the same ratio,
                    // TeljesReszMunkValtasJarulekAranyElsoIdoszak. Only the utolso flag and the
                    // sequence number tell AranytSzamol which interval it is handling.
                    Lap08M_10_Ismetlodo(sz, szem, ceges, jogviszonySzama, munkaido.Kezdet, munkaido.Veg, sz.TeljesReszMunkValtasJarulekAranyElsoIdoszak, utolsoAdat);
                    // Each interval gets the next sequence number, so the second interval is
                    // written under the number after the first one's.
                    jogviszonySzama++;
                    szamlalo++;
                    if (szamlalo == 2)
                        break; //max 2 munkaviszony az EKHO lapon
                }


            }

        }

        /// <summary>
        /// Writes one EKHO interval. It first sets szem.JogviszonySorszam, then the header, dates
        /// and codes, then the EKHO amounts. Each amount is the record's own value plus the sum of
        /// the same value over sz.SZEJUT. The nullable Sum with ?? 0 makes an empty SZEJUT add 0.
        /// That total is then passed through AranytSzamol with the interval's ratio and flags.
        /// </summary>
        private void Lap08M_10_Ismetlodo(SZAMFEJT sz, NyomtatvanyElemDictionary szem, NyomtatvanyElemDictionary ceges, int jogviszonySzama, DateTime kezdet, DateTime veg, decimal arany, bool utolso)
        {
            szem.JogviszonySorszam = jogviszonySzama;
            MLapFejlec("10", sz, szem);

            szem["biztositas_tol_fejlec10"].Value = datumforma(kezdet, false);
            szem["biztositas_ig_fejlec10"].Value = datumforma(veg, false);

            szem["nyugdijkod10"].Value = sz.AlkMinNyugdijKod ?? "0";   //szabalytalan jogviszonynal 0
            szem["alk_minosege_azonosito10"].Value = AlkalmazasMinosegeKod(sz);  //szabalytalan jogviszonynal =szabalytalan jogviszonynal 0, akkor is fix 60
            szem["jogviszony_tol_rovid_fejlec10"].Value = JogviszonyTolRovidFejlec(sz);
            // Formatted as three digits, so sequence number 2 is written as "002".
            szem["jogviszony_sorszam10"].Value = jogviszonySzama.ToString("D3");

            // Értékhatár
            decimal ekho_ertekhatar = sz.EKHOFelsoHatara ?? 60000000;
            // A missing ceiling defaults to 60000000 and is coded "1". A ceiling of 250000000
            // gives "2" and 500000000 gives "3". Any other value leaves the field unwritten.
            if (ekho_ertekhatar == 60000000)
                szem["ekho_ertekhatar_10"].Value = "1";
            else if (ekho_ertekhatar == 250000000)
                szem["ekho_ertekhatar_10"].Value = "2";
            else if (ekho_ertekhatar == 500000000)
                szem["ekho_ertekhatar_10"].Value = "3";

            // EKHO jövedelem
            decimal ekhojovedelem = AranytSzamol(sz.EKHOsJovedelem + (sz.SZEJUT.Sum(s => (decimal?)s.EKHOsJovedelem) ?? 0), arany, utolso, jogviszonySzama);

            // EGT EKHO összeg
            decimal ekhoegt = AranytSzamol(sz.EKHOEGTOsszeg + (sz.SZEJUT.Sum(s => (decimal?)s.EKHOEGTOsszeg) ?? 0), arany, utolso, jogviszonySzama);
            // Each amount pair is written only when its tax amount is non-zero. The income written
            // beside every pair is the same apportioned ekhojovedelem.
            if (ekhoegt != 0)
            {
                szem["EKHO_EGT_jovedelem"].ValueD = ekhojovedelem;
                szem["EKHO_EGT_osszeg"].ValueD = ekhoegt;
            }
            // Munkaadó EKHO összeg
            decimal ekhomunkaado = AranytSzamol(sz.EKHOMunkaadoOsszeg + (sz.SZEJUT.Sum(s => (decimal?)s.EKHOMunkaadoOsszeg) ?? 0), arany, utolso, jogviszonySzama);
            if (ekhomunkaado != 0)
            {
                szem["EKHO_munkaado_jovedelem"].ValueD = ekhojovedelem;
                szem["EKHO_munkaado_osszeg"].ValueD = ekhomunkaado;
            }
            // Nyugdíjasok EKHO összeg
            decimal ekhonyugdijas = AranytSzamol(sz.EKHONyugdijasOssszeg + (sz.SZEJUT.Sum(s => (decimal?)s.EKHONyugdijasOssszeg) ?? 0), arany, utolso, jogviszonySzama);
            if (ekhonyugdijas != 0)
            {
                szem["EKHO_nyugdijas_jovedelem"].ValueD = ekhojovedelem;
                szem["EKHO_nyugdijas_osszeg"].ValueD = ekhonyugdijas;
            }
            // Magánszemély EKHO összeg
            decimal ekhomaganszemelySzja = AranytSzamol(sz.EKHOSZJAMaganszemelyOszeg + (sz.SZEJUT.Sum(s => (decimal?)s.EKHOSZJAMaganszemelyOszeg) ?? 0), arany, utolso, jogviszonySzama);
            decimal ekhomaganszemelyNyugjarulek = AranytSzamol(sz.EKHONyugdijjarulekMaganszemelyOsszeg + (sz.SZEJUT.Sum(s => (decimal?)s.EKHONyugdijjarulekMaganszemelyOsszeg) ?? 0), arany, utolso, jogviszonySzama);
            decimal ekhomaganszemelyTermEgbiztJarulek = AranytSzamol(sz.EKHOTermEgbiztJarulekMaganszemelyOsszeg + (sz.SZEJUT.Sum(s => (decimal?)s.EKHOTermEgbiztJarulekMaganszemelyOsszeg) ?? 0), arany, utolso, jogviszonySzama);
            // The private-person total is the sum of the three apportioned parts, for example
            // 15000 + 9500 + 0 = 24500. The five fields are written only when that sum is
            // non-zero, so the parts are not checked one by one.
            var ekhomaganszemelyOsszesen = ekhomaganszemelySzja + ekhomaganszemelyNyugjarulek + ekhomaganszemelyTermEgbiztJarulek;
            if (ekhomaganszemelyOsszesen != 0)
            {
                szem["EKHO_maganszemely_jovedelem"].ValueD = ekhojovedelem;
                szem["EKHO_maganszemely_osszeg"].ValueD = ekhomaganszemelyOsszesen;
                szem["EKHO_maganszemely_SZJA_osszeg"].ValueD = ekhomaganszemelySzja;
                szem["EKHO_maganszemely_nyugjar_osszeg"].ValueD = ekhomaganszemelyNyugjarulek;
                szem["EKHO_maganszemely_termegbizt_osszeg"].ValueD = ekhomaganszemelyTermEgbiztJarulek;
            }

            // Writes "X" when the flag is set, and otherwise writes an empty string rather than
            // leaving the field untouched.
            szem["ekho_tv_3_jelolese"].Value = sz.EKHOsKozteherTeljesites ? "X" : "";

            //Maganszemelynek kiutalt sportolo
            if (sz.EKHOHivatasosSportolo == true)
            {
                // For a professional athlete, the employer income field is filled whenever the
                // EKHO income is non-zero, even when the employer EKHO amount was zero and that
                // pair was skipped above.
                szem["sportoló_jelölése_10"].Value = "X";
                //Az EKHO munkaadonak vallot reszet ki kellet tölteni, de ajanlott a munkavio jovedelmeket, es kozteher bevallani
                if (ekhojovedelem != 0)
                    szem["EKHO_munkaado_jovedelem"].ValueD = ekhojovedelem;
            }
            

        }


        /// <summary>
        /// Writes sheet 12. It uses the same two guards as sheet 10 and also returns early for
        /// pensioner employees. Unlike sheet 10, ElsoSzabadOldal starts its search from the
        /// incoming jogviszonySzama. There is no EKHO condition, and the interval loop, its
        /// two-interval limit and the last-interval flag work exactly as for sheet 10.
        /// </summary>
        private void Lap08M_12(SZAMFEJT sz, NyomtatvanyElemDictionary szem, NyomtatvanyElemDictionary ceges, int jogviszonySzama)
        {
            if (sz.FOGJEL == Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztatas6)
                return;
            if (sz.UtolsoMunkanap != null && (sz.UtolsoMunkanap < sz.SzamfejtesKezdet))
                return;

            if (Szamfejtes.NyugdijasAlkalmazottF(sz))
                return;

            jogviszonySzama = ElsoSzabadOldal(szem, "12", jogviszonySzama);

            var munkaidok = Segedeszkoz.OsszefuzMunkaido(sz.JOGVISZONY, sz.SzamfejtesKezdet, sz.SzamfejtesVeg, false);
            int szamlalo = 0;
            TobbMunkaidoHonapbanVagyNullasFelmIdo = munkaidok.Count > 1; 
            foreach (var munkaido in munkaidok)
            {
                Boolean utolsoAdat = false;
                if (szamlalo == munkaidok.Count() - 1 || szamlalo == 1)
                    utolsoAdat = true;
                Lap08M_12_Ismetlodo(sz, szem, jogviszonySzama, munkaido.Kezdet, munkaido.Veg, sz.TeljesReszMunkValtasJarulekAranyElsoIdoszak, utolsoAdat);
                jogviszonySzama++;
                szamlalo++;
                if (szamlalo == 2)
                    break;
            }

        }

        /// <summary>
        /// Sets szem.JogviszonySorszam for every interval, but writes fields only when a szocho
        /// allowance was claimed. One of two field sets is filled. The _jav fields are used when
        /// any of the five listed allowance amounts is non-null, and the plain fields are used
        /// otherwise. The allowance code is then chosen in both cases.
        /// </summary>
        private void Lap08M_12_Ismetlodo(SZAMFEJT sz, NyomtatvanyElemDictionary szem, int jogviszonySzama, DateTime kezdet, DateTime veg, decimal arany, bool utolso)
        {

            // uj jogviszony eseten jogviszony_sorszam szamlalo 1tol (elso jogviszony nem 0)
            szem.JogviszonySorszam = jogviszonySzama;


            // Read once here and reused for both the allowance base and the amounts derived from
            // it.
            decimal SzochoAdoAlap = sz.SzocHoAdoAlap;

            if (Szamfejtes.VaneIgenybevettSzochoKedv(sz))
            {
                MLapFejlec("12", sz, szem);

                szem["biztositas_tol_fejlec12"].Value = datumforma(kezdet, false);
                szem["biztositas_ig_fejlec12"].Value = datumforma(veg, false);

                szem["nyugdijkod12"].Value = sz.AlkMinNyugdijKod ?? "0";      //szabalytalan jogviszonynal 0
                szem["alk_minosege_azonosito12"].Value = AlkalmazasMinosegeKod(sz);  //szabalytalan jogviszonynal =szabalytalan jogviszonynál 0, akkor is fix 60
                szem["jogviszony_tol_rovid_fejlec12"].Value = JogviszonyTolRovidFejlec(sz);
                szem["jogviszony_sorszam12"].Value = jogviszonySzama.ToString("D3");


                if (sz.Alatt25PalyakezdoKedvOsszeg != null || sz.TartosAllaskeresoKedvOsszeg != null || sz.GyedetKovetoKedvOsszeg != null || sz.GyedetKoveto3GYKedvOsszeg != null || sz.SzabadValZonaKedvOsszeg != null)
                {
                    // The allowance period is clipped to the interval. It takes the later of
                    // SzochoKedvDatumtol and kezdet, and the earlier of SzochoKedvDatumig and veg.
                    // Both allowance dates must have values here, because .Value is read and would
                    // throw on null.
                    szem["szocho_kedvezmeny_kezdet_jav"].Value = datumforma(sz.SzochoKedvDatumtol.Value > kezdet ? sz.SzochoKedvDatumtol.Value : kezdet, false);
                    szem["szocho_kedvezmeny_veg_jav"].Value = datumforma(sz.SzochoKedvDatumig.Value < veg ? sz.SzochoKedvDatumig.Value : veg, false);
                    szem["szocho_adoalap_kedv_jav"].ValueD = AranytSzamol(SzochoAdoAlap, arany, utolso, jogviszonySzama);
                    // The amount is the base times the period's rate divided by 100, apportioned
                    // afterwards. With a base of 400000 and a rate of 13, AranytSzamol would
                    // receive 52000.
                    szem["szocho_osszeg_kedv_jav"].ValueD = AranytSzamol(SzochoAdoAlap * Allando.SzocialHozzajarulasiAdoSzazalekH(sz.IDOSZAK) / 100, arany, utolso, jogviszonySzama);
                    if (sz.SzochoKedv000SzazAlap != null)
                    {
                        szem["szocho_22szaz_kedv_alap_jav"].ValueD = AranytSzamol(sz.SzochoKedv000SzazAlap ?? 0, arany, utolso, jogviszonySzama);
                        // In this branch the 22 percent allowance amount uses the rate for
                        // argument 1 rather than for sz.IDOSZAK.
                        szem["szocho_22szaz_kedv_osszeg_jav"].ValueD = AranytSzamol((sz.SzochoKedv000SzazAlap ?? 0) * Allando.SzocialHozzajarulasiAdoSzazalekH(1) / 100, arany, utolso, jogviszonySzama);
                        // Caps the 22 percent allowance amount at the total allowance amount, so
                        // it never exceeds what was computed on the full base.
                        if (szem["szocho_osszeg_kedv_jav"].ValueD < szem["szocho_22szaz_kedv_osszeg_jav"].ValueD)
                        {
                            szem["szocho_22szaz_kedv_osszeg_jav"].ValueD = szem["szocho_osszeg_kedv_jav"].ValueD;
                        }
                        szem["szocho_000szaz_kotelez_alap_jav"].ValueD = AranytSzamol(sz.SzochoKedv000SzazAlap ?? 0, arany, utolso, jogviszonySzama);
                        szem["szocho_000szaz_kotelez_osszeg_jav"].ValueD = 0; //a kotelezonel nullaznak kell maradni (manualisan kell beirni az NA-be)!
                    }
                    if (sz.SzochoKedv050SzazAlap != null)
                    {
                        szem["szocho_110szaz_kedv_alap_jav"].ValueD = AranytSzamol(sz.SzochoKedv050SzazAlap ?? 0, arany, utolso, jogviszonySzama);
                        // The allowance amount is half of the base times the rate for argument 1,
                        // divided by 100.
                        szem["szocho_110szaz_kedv_osszeg_jav"].ValueD = AranytSzamol((sz.SzochoKedv050SzazAlap ?? 0) * Allando.SzocialHozzajarulasiAdoSzazalekH(1) / 100 / 2, arany, utolso, jogviszonySzama);
                        szem["szocho_110szaz_kotelez_alap_jav"].ValueD = AranytSzamol(sz.SzochoKedv050SzazAlap ?? 0, arany, utolso, jogviszonySzama);
                        // The obligatory part is the rounded full amount minus the rounded half
                        // amount, both rounded with Kerekit before subtracting. As a result, the
                        // allowance and obligatory parts are each rounded values.
                        szem["szocho_110szaz_kotelez_osszeg_jav"].ValueD = AranytSzamol(ClassExtensions.MyExtensions.Kerekit((sz.SzochoKedv050SzazAlap ?? 0) * Allando.SzocialHozzajarulasiAdoSzazalekH(sz.IDOSZAK) / 100) - ClassExtensions.MyExtensions.Kerekit((sz.SzochoKedv050SzazAlap ?? 0) * Allando.SzocialHozzajarulasiAdoSzazalekH(1) / 100 / 2), arany, utolso, jogviszonySzama);
                    }
                    // KiVanToltve is true only when a 110 percent base was written above. The
                    // non-allowable base is computed only then, as the total base minus that base.
                    if (szem["szocho_110szaz_kedv_alap_jav"].KiVanToltve)
                    {
                        szem["szocho_figy_nem_vehet_alap_jav"].ValueD = szem["szocho_adoalap_kedv_jav"].ValueD - szem["szocho_110szaz_kedv_alap_jav"].ValueD;
                    }
                    // When a 110 percent amount exists, the non-allowable amount is the total
                    // minus both 110 percent parts. Otherwise it is the total minus the 22 percent
                    // amount, which was capped above.
                    if (szem["szocho_110szaz_kedv_osszeg_jav"].KiVanToltve)
                    {
                        szem["szocho_figy_nem_vehet_osszeg_jav"].ValueD = szem["szocho_osszeg_kedv_jav"].ValueD - szem["szocho_110szaz_kedv_osszeg_jav"].ValueD - szem["szocho_110szaz_kotelez_osszeg_jav"].ValueD;
                    }
                    else
                    {
                        szem["szocho_figy_nem_vehet_osszeg_jav"].ValueD = szem["szocho_osszeg_kedv_jav"].ValueD - szem["szocho_22szaz_kedv_osszeg_jav"].ValueD;
                    }
                }
                else
                {
                    // Mirrors the branch above on the plain field names, but every rate here is
                    // taken for sz.IDOSZAK.
                    szem["szocho_kedvezmeny_kezdet"].Value = datumforma(sz.SzochoKedvDatumtol.Value > kezdet ? sz.SzochoKedvDatumtol.Value : kezdet, false);
                    szem["szocho_kedvezmeny_veg"].Value = datumforma(sz.SzochoKedvDatumig.Value < veg ? sz.SzochoKedvDatumig.Value : veg, false);
                    szem["szocho_adoalap_kedv"].ValueD = AranytSzamol(SzochoAdoAlap, arany, utolso, jogviszonySzama);
                    szem["szocho_osszeg_kedv"].ValueD = AranytSzamol(SzochoAdoAlap * Allando.SzocialHozzajarulasiAdoSzazalekH(sz.IDOSZAK) / 100, arany, utolso, jogviszonySzama);
                    if (sz.SzochoKedv000SzazAlap != null)
                    {
                        szem["szocho_22szaz_kedv_alap"].ValueD = AranytSzamol(sz.SzochoKedv000SzazAlap ?? 0, arany, utolso, jogviszonySzama);
                        szem["szocho_22szaz_kedv_osszeg"].ValueD = AranytSzamol((sz.SzochoKedv000SzazAlap ?? 0) * Allando.SzocialHozzajarulasiAdoSzazalekH(sz.IDOSZAK) / 100, arany, utolso, jogviszonySzama);
                        szem["szocho_000szaz_kotelez_alap"].ValueD = AranytSzamol(sz.SzochoKedv000SzazAlap ?? 0, arany, utolso, jogviszonySzama);
                        szem["szocho_000szaz_kotelez_osszeg"].ValueD = 0; //a kotelezonel nullaznak kell maradni (manualisan kell beirni az NA-be)!
                    }
                    if (sz.SzochoKedv050SzazAlap != null)
                    {
                        szem["szocho_110szaz_kedv_alap"].ValueD = AranytSzamol(sz.SzochoKedv050SzazAlap ?? 0, arany, utolso, jogviszonySzama);
                        szem["szocho_110szaz_kedv_osszeg"].ValueD = AranytSzamol((sz.SzochoKedv050SzazAlap ?? 0) * Allando.SzocialHozzajarulasiAdoSzazalekH(sz.IDOSZAK) / 100 / 2, arany, utolso, jogviszonySzama);
                        szem["szocho_110szaz_kotelez_alap"].ValueD = AranytSzamol(sz.SzochoKedv050SzazAlap ?? 0, arany, utolso, jogviszonySzama);
                        szem["szocho_110szaz_kotelez_osszeg"].ValueD = AranytSzamol(ClassExtensions.MyExtensions.Kerekit((sz.SzochoKedv050SzazAlap ?? 0) * Allando.SzocialHozzajarulasiAdoSzazalekH(sz.IDOSZAK) / 100) - ClassExtensions.MyExtensions.Kerekit((sz.SzochoKedv050SzazAlap ?? 0) * Allando.SzocialHozzajarulasiAdoSzazalekH(sz.IDOSZAK) / 100 / 2), arany, utolso, jogviszonySzama);
                    }
                    // Each term is apportioned and then rounded on its own before subtracting.
                    // Missing 000 and 050 bases count as 0, so without them the result equals the
                    // rounded apportioned total base.
                    szem["szocho_figy_nem_vehet_alap"].ValueD = ClassExtensions.MyExtensions.Kerekit(AranytSzamol(SzochoAdoAlap, arany, utolso, jogviszonySzama)) - ClassExtensions.MyExtensions.Kerekit(AranytSzamol(sz.SzochoKedv000SzazAlap ?? 0, arany, utolso, jogviszonySzama)) - ClassExtensions.MyExtensions.Kerekit(AranytSzamol(sz.SzochoKedv050SzazAlap ?? 0, arany, utolso, jogviszonySzama));
                    // Subtracts from the apportioned, rounded SzocHoOsszeg the rounded sum of the
                    // three obligatory amount fields, and then the rounded szocho_osszeg field.
                    // The fields are read back from szem, so their current values at this point
                    // decide the result.
                    szem["szocho_figy_nem_vehet_osszeg"].ValueD = AranytSzamol(ClassExtensions.MyExtensions.Kerekit(sz.SzocHoOsszeg), arany, utolso, jogviszonySzama) - (ClassExtensions.MyExtensions.Kerekit(szem["szocho_000szaz_kotelez_osszeg"].ValueD) + ClassExtensions.MyExtensions.Kerekit(szem["szocho_110szaz_kotelez_osszeg"].ValueD) + ClassExtensions.MyExtensions.Kerekit(szem["szocho_150szaz_kotelez_osszeg"].ValueD)) - ClassExtensions.MyExtensions.Kerekit(szem["szocho_osszeg"].ValueD);
                }

                //FA jelolesek
                if (sz.SzochoKedv_KozfoglalkoztatasiKedvOsszeg != null)
                    szem["szocho_adokedvezmeny"].Value = "23";
                else if (sz.MegvaltozottMunkakepessegKedvOsszeg != null)
                    szem["szocho_adokedvezmeny"].Value = "22";
                else if (sz.Alatt25PalyakezdoKedvOsszeg != null)
                    szem["szocho_adokedvezmeny"].Value = "06";
                else if (sz.TartosAllaskeresoKedvOsszeg != null)
                    szem["szocho_adokedvezmeny"].Value = "09";
                else if (sz.GyedetKovetoKedvOsszeg != null)
                    szem["szocho_adokedvezmeny"].Value = "10";
                else if (sz.SzabadValZonaKedvOsszeg != null)
                    szem["szocho_adokedvezmeny"].Value = "11";
                else if (sz.KutatokUtaniKedvOsszeg != null)
                    szem["szocho_adokedvezmeny"].Value = "24";
                else if (sz.DoktorjeloltUtaniKedvOsszeg != null)
                    szem["szocho_adokedvezmeny"].Value = "25";
                else if (sz.GyedetKoveto3GYKedvOsszeg != null)
                    szem["szocho_adokedvezmeny"].Value = "10";
                else if (sz.VedettKoruKedvOsszeg != null)
                    szem["szocho_adokedvezmeny"].Value = "17";
                else if (sz.MunkaeroPiacraKedvOsszeg != null)
                    szem["szocho_adokedvezmeny"].Value = "20";
                else if (sz.MunkaeroPiacra3GyerKedvOsszeg != null)
                    szem["szocho_adokedvezmeny"].Value = "21";
                else if (sz.SzakkepzNemIgenyloMunkKedvOsszeg != null)
                {
                    // In the chain above, the first non-null allowance amount in its fixed order
                    // decides the code, so later allowances are ignored when an earlier one is
                    // present. GyedetKoveto3GY reuses "10". In this last case, a true
                    // FEOR9esKedvezmeny gives "18", and false or null gives "19".
                    if (sz.FEOR9esKedvezmeny == true)
                        szem["szocho_adokedvezmeny"].Value = "18";
                    else
                        szem["szocho_adokedvezmeny"].Value = "19";
                }

            }

        }


        /// <summary>
        /// Writes one row of sheet 13, and only for simplified employment. The ref counter places
        /// the row, with sixteen rows per page: counter 17 gives page 2, row 1 and field suffix
        /// "_01". The counter is advanced at the end, so successive calls fill consecutive rows
        /// across pages.
        /// </summary>
        private void Lap08M_13(SZAMFEJT sz, NyomtatvanyElemDictionary szem, NyomtatvanyElemDictionary ceges, int jogviszonySzama, ref int egyszerusitettJogviszonySzam)
        {
            if (sz.FOGJEL != Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztatas6)
                return;
            int lap = egyszerusitettJogviszonySzam / 16 + 1;
            int sorszam = egyszerusitettJogviszonySzam % 16;
            string szuff = "_" + sorszam.ToString("D2");

            //uj jogviszony eseten jogviszony_sorszam szamlalo 1tol (elso jogviszony nem 0)
            szem.JogviszonySorszam = lap;
            // The page header and fixed codes are written only when a row lands in slot 0, which
            // is the first row of each page.
            if (sorszam == 0)
            {
                MLapFejlec("13", sz, szem);
                szem["nyugdijkod13"].Value = sz.AlkMinNyugdijKod ?? "0";
                szem["alk_minosege_azonosito13"].Value = "60"; //fix minden egyszerűsítettre
                szem["jogviszony_tol_rovid_fejlec13"].Value = "000000"; //fix minden egyszerűsítettre
                szem["jogviszony_sorszam13"].Value = "000"; //fix minden egyszerűsítettre
                // Writes "X" only when the flag is exactly true. False and null both give an empty
                // string.
                szem["cegyszfog_masik_allamban_biztositott"].Value = sz.MasikTagallambanBiztositott == true ? "X" : "";
            }
            // Maps the employment mode to a row type code. Modes other than these four leave the
            // type field unwritten.
            if (sz.FOGMOD == Allando.FoglalkoztatasModja.Alkalmi6)
                szem["egyszfog_jellege" + szuff].Value = "06";
            else if (sz.FOGMOD == Allando.FoglalkoztatasModja.MezogazdIdeny7)
                szem["egyszfog_jellege" + szuff].Value = "03";
            else if (sz.FOGMOD == Allando.FoglalkoztatasModja.TurisztIdeny8)
                szem["egyszfog_jellege" + szuff].Value = "05";
            else if (sz.FOGMOD == Allando.FoglalkoztatasModja.FilmipariStatiszta9)
                szem["egyszfog_jellege" + szuff].Value = "07";


            // These dates are formatted with the true flag, unlike the false used for the interval
            // dates on sheets 10 and 12.
            szem["egyszfog_tol" + szuff].Value = datumforma(sz.SzamfejtesKezdet, true);
            szem["egyszfog_ig" + szuff].Value = datumforma(sz.SzamfejtesVeg, true);
            // A manually entered day count takes precedence when it is not null, and otherwise the
            // computed count is used. Either value is rounded with Kerekit.
            szem["egyszfog_napok" + szuff].ValueD = ClassExtensions.MyExtensions.Kerekit(sz.KeziLedolgozottNapokSzama ?? sz.LedolgozottNapokSzama);
            // The net amount is the rounded sum of wages, sick-leave correction, sick-leave pay,
            // other benefits' tax base and irregular income.
            szem["egyszfog_netto_osszeg" + szuff].ValueD = ClassExtensions.MyExtensions.Kerekit(sz.OsszesBer + sz.BetegszabadsagKorrekcioPenz + sz.BetegSzabEllatasDija + sz.EgyebJuttatasokDijaAdoAlap + sz.NemRendszeresJovedelemDija);
            szem["egyszfog_kozteher_osszeg" + szuff].ValueD = ClassExtensions.MyExtensions.Kerekit(sz.EgyszerusitettKozteher);
            // The guaranteed-minimum flag is written as "I" or "N" for every mode except film
            // extras, whose rows leave it unwritten.
            if (sz.FOGMOD != Allando.FoglalkoztatasModja.FilmipariStatiszta9)
                szem["egyszfog_kozteher_garmin" + szuff].Value = sz.EgyszKotelezoenFizBer == Allando.KotelezoenFizetendoBer.GarantalberminimumG ? "I" : "N";

            // Running totals are shared by all rows and pages. Each call adds the same rounded
            // values it wrote to its own row, so the totals are only correct if every row passes
            // through here once.
            szem["egyszfog_netto_osszeg_osszesen"].ValueD += ClassExtensions.MyExtensions.Kerekit(sz.OsszesBer + sz.BetegszabadsagKorrekcioPenz + sz.BetegSzabEllatasDija + sz.EgyebJuttatasokDijaAdoAlap + sz.NemRendszeresJovedelemDija);
            szem["egyszfog_kozteher_osszeg_osszesen"].ValueD += ClassExtensions.MyExtensions.Kerekit(sz.EgyszerusitettKozteher);

            // Incremented last, so the slot and suffix computed at the top refer to the row just
            // written.
            egyszerusitettJogviszonySzam++;

        }


        /// <summary>
        /// Writes the personal header of M sheet lapSzam. Every key is suffixed with the sheet
        /// number, such as "adoazonosito_jel_12". Values come from the instance fields vallalat and
        /// aktualisSzemely rather than from sz.
        /// </summary>
        private void MLapFejlec(string lapSzam, SZAMFEJT sz, NyomtatvanyElemDictionary szem)
        {
            szem["adozo_adoszam_" + lapSzam].Value = vallalat.ADOSZAM;
            szem["adozo_adoazonosito_jel_" + lapSzam].Value = Segedeszkoz.EgyeniCegAdoazonosito(vallalat);
            szem["adoazonosito_jel_" + lapSzam].Value = aktualisSzemely.ADOAZON;
            szem["csaladi_titulus_" + lapSzam].Value = aktualisSzemely.TITULUS;
            szem["csaladi_vnev_" + lapSzam].Value = aktualisSzemely.VEZNEV;
            szem["csaladi_knev_" + lapSzam].Value = aktualisSzemely.UTONEV;
        }

        /// <summary>
        /// Writes the company header into the company dictionary under keys suffixed with lapSzam.
        /// The company name is added only when NevIsKell is true.
        /// </summary>
        private void ALapFejlec(string lapSzam, NyomtatvanyElemDictionary ceges, bool NevIsKell = false)
        {
            ceges["adoszam_" + lapSzam].Value = vallalat.ADOSZAM;
            ceges["adoazonosito_jel_" + lapSzam].Value = Segedeszkoz.EgyeniCegAdoazonosito(vallalat);
            if (NevIsKell == true)
                ceges["nev_" + lapSzam].Value = vallalat.VNEV;
        }
    }
}
