using System;

namespace Ber
{
    /// <summary>
    /// A program állandói és kódjai
    /// </summary>
    public static class Allando
    {
        public static class FoglalkoztatasJellege
        {
            public const string Ostermelo_Vallakozo1 = "1";
            public const string Alkalmazott2 = "2";
            public const string SzakmunkasTanulo3 = "3";
            public const string Kozfoglalkoztatott4 = "4";
            public const string Egyeb5 = "5";
            public const string EgyszerusitettFoglalkoztats6 = "6";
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

        public static DateTime EvElsoNapja => new DateTime(Globalis.szamfejtesiEv, 1, 1);

        public static DateTime EvUtolsoNapja => new DateTime(Globalis.szamfejtesiEv, 12, 31);

        /// <summary>A számfejtési év adott hónapjában érvényes szociális hozzájárulási adó (%)</summary>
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

        /// <summary>A megváltozott munkaképességűek kedvezménye (%): a kedvezményes alap teljes adója</summary>
        public static decimal SzocHoKedv_MegvaltozottMunkakepKedvSzazalek(int honap)
        {
            return SzocialHozzajarulasiAdoSzazalekH(honap);
        }
    }
}
