using System;

namespace Ber
{
    /// <summary>
    /// A program futás közbeni közös adatai
    /// </summary>
    public static class Globalis
    {
        public class TulajdonosAdatok
        {
            /// <summary>Megvásárolt banki modul; a program maga soha nem adja meg.</summary>
            public bool BankiModul { get; set; }
        }

        public class FelhasznaloAdatok
        {
            public string Nev { get; set; }
        }

        /// <summary>Az aktuális vállalat azonosítója</summary>
        public static int AktualisVAzon { get; set; }

        public static DateTime AktualisSzamfejtesiDatum { get; set; }

        public static int szamfejtesiEv => AktualisSzamfejtesiDatum.Year;

        public static readonly TulajdonosAdatok Tulajdonos = new TulajdonosAdatok();

        public static readonly FelhasznaloAdatok Felhasznalo = new FelhasznaloAdatok { Nev = Environment.UserName };
    }
}
