/*
 * Holds the program's fixed code values as string constants grouped in nested static classes, plus
 * code lists that pair an identifier with its display text. Each KodLista subclass fills itself in
 * its constructor, so a new instance carries the same entries in the same order every time. The
 * year-boundary properties and the contribution-rate method read Globalis.szamfejtesiEv on every
 * call, so their results follow whatever settlement date is currently set.
 */
using System;

namespace Ber
{
    /// <summary>
    /// A program állandói és kódjai
    /// </summary>
    public static class Allando
    {
        /// <summary>
        /// Codes are strings, not numbers, and are compared with == against string fields such as
        /// SZAMFEJT.FOGJEL; the digit or letter at the end of each constant name is the code value
        /// itself.
        /// </summary>
        public static class FoglalkoztatasJellege
        {
            public const string Ostermelo_Vallalkozo1 = "1";
            public const string Alkalmazott2 = "2";
            public const string SzakmunkasTanulo3 = "3";
            public const string Kozfoglalkoztatott4 = "4";
            public const string Egyeb5 = "5";
            public const string EgyszerusitettFoglalkoztatas6 = "6";
            public const string Bedolgozo7 = "7";
        }

        public static class FoglalkoztatasModja
        {
            public const string Nyugdijas3 = "3";
            public const string Alkalmi6 = "6";
            public const string MezogazdIdeny7 = "7";
            public const string TurisztIdeny8 = "8";
            public const string FilmipariStatiszta9 = "9";
        }

        public static class VallalkozasTipusa
        {
            public const string Tarsas1 = "1";
            public const string Egyeni2 = "2";
            public const string Ostermelo3 = "3";
        }

        public static class EltartottMegosztasMod
        {
            public const string Nincs1 = "1";
            public const string OsszegSajatJogv4 = "4";
        }

        public static class CsaladVHazasMegosztasAdatlap
        {
            public const string Egyedul1 = "1";
            public const string Megosztva2 = "2";
        }

        public static class EgyebjutSzamitasiMod
        {
            public const string Osszevon1 = "1";
            public const string NemOsszevon2 = "2";
            public const string NemPenzbeli3 = "3";
        }

        public static class EltartottTipus
        {
            public const string NemSzamit0 = "0";
        }

        public static class IskolaiVegzettseg
        {
            public const string Ismeretlen = "0";
        }

        public static class HazastarsTipus
        {
            public const string Nincs0 = "0";
        }

        public static class NyugdijKod08
        {
            public const string NemReszesul0 = "0";
        }

        public static class KotelezoenFizetendoBer
        {
            public const string GarantalberminimumG = "G";
        }

        /// <summary>
        /// One entry of a code list: Azon is the stored code and Szoveg the text shown for it, both
        /// fixed at construction.
        /// </summary>
        public class KodElem
        {
            public KodElem(string azon, string szoveg)
            {
                Azon = azon;
                Szoveg = szoveg;
            }

            public string Azon { get; }
            public string Szoveg { get; }
        }

        /// <summary>Kódlista: azonosító és szöveg párok</summary>
        public abstract class KodLista : System.Collections.Generic.List<KodElem>
        {
            /// <summary>
            /// Appends in call order, so the order of Kod calls in a subclass constructor is the
            /// order the list presents; a repeated code is not rejected.
            /// </summary>
            protected void Kod(string azon, string szoveg) => Add(new KodElem(azon, szoveg));
        }

        /// <summary>
        /// Offers its codes both as constants, for comparisons in code, and as list entries, for
        /// display.
        /// </summary>
        public class SZJAIgazolasTipus : KodLista
        {
            public const string Munkaltatoi_M = "M";
            public const string Kifizetoi_K = "K";
            public const string Egyeb_E = "E";

            public SZJAIgazolasTipus()
            {
                Kod(Munkaltatoi_M, "Munkáltatói adómegállapítás");
                Kod(Kifizetoi_K, "Kifizetői igazolás");
                Kod(Egyeb_E, "Egyéb (megszűnt jogviszony)");
            }
        }

        public class SZJASzolgaltatasJelleg : KodLista
        {
            public const string Eredeti_E = "E";

            public SZJASzolgaltatasJelleg()
            {
                Kod(Eredeti_E, "Eredeti");
                Kod("H", "Helyesbítő");
            }
        }

        public class SZJAK91Jogviszony : KodLista
        {
            public const string SZJAK91_Szemelyes_1 = "1";

            public SZJAK91Jogviszony()
            {
                Kod(SZJAK91_Szemelyes_1, "Személyesen közreműködő");
                Kod("2", "Nem személyesen közreműködő");
            }
        }

        public class SZJAK71 : KodLista
        {
            public SZJAK71()
            {
                Kod("1", "Önkéntes kölcsönös nyugdíjpénztár");
                Kod("2", "Önkéntes kölcsönös egészségpénztár");
                Kod("3", "Önkéntes kölcsönös önsegélyező pénztár");
            }
        }

        /// <summary>
        /// Built fresh on each access from the current settlement year, e.g. year 2020 gives
        /// 2020-01-01; nothing is cached, so changing Globalis.AktualisSzamfejtesiDatum changes the
        /// result.
        /// </summary>
        public static DateTime EvElsoNapja => new DateTime(Globalis.szamfejtesiEv, 1, 1);

        public static DateTime EvUtolsoNapja => new DateTime(Globalis.szamfejtesiEv, 12, 31);

        /// <summary>
        /// Picks the rate by settlement year: before 2018 it is 22, in 2018 19.5, in 2019 and 2020
        /// a lower rate applies from month 7 on, in 2021 15.5, and from 2022 on 13. The month
        /// matters only for 2019 and 2020; e.g. year 2019 with honap 6 gives 19.5, with honap 7
        /// gives 17.5.
        /// </summary>
        public static decimal SzocialHozzajarulasiAdoSzazalekH(int honap)
        {
            int ev = Globalis.szamfejtesiEv;
            if (ev < 2018) return 22m;
            if (ev == 2018) return 19.5m;
            if (ev == 2019) return honap < 7 ? 19.5m : 17.5m;
            if (ev == 2020) return honap < 7 ? 17.5m : 15.5m;
            if (ev == 2021) return 15.5m;
            return 13m;
        }

        /// <summary>
        /// Delegates to SzocialHozzajarulasiAdoSzazalekH, so this rate always equals the general
        /// rate for the same month.
        /// </summary>
        public static decimal SzocHoKedv_MegvaltozottMunkakepKedvSzazalek(int honap)
        {
            return SzocialHozzajarulasiAdoSzazalekH(honap);
        }
    }
}
