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
            // megvásárolt banki modul; a program maga soha nem adja meg
            public bool BankiModul { get; set; }
        }

        public class FelhasznaloAdatok
        {
            public string Nev { get; set; }
        }

        public static int AktualisVAzon { get; set; }

        public static DateTime AktualisSzamfejtesiDatum { get; set; }

        public static int szamfejtesiEv => AktualisSzamfejtesiDatum.Year;

        public static readonly TulajdonosAdatok Tulajdonos = new TulajdonosAdatok();

        public static readonly FelhasznaloAdatok Felhasznalo = new FelhasznaloAdatok { Nev = Environment.UserName };
    }
}
