/*
 * Helpers for building display names and addresses, formatting and checking identifiers, parsing
 * numbers and dates, and splitting names. Null or blank parts are dropped when joining, so missing
 * fields leave no double spaces. Number parsing never throws: unparsable text becomes 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ClassExtensions;

namespace Ber
{
    /// <summary>
    /// Segédfüggvények: nevek, címek, azonosítók, számok és dátumok
    /// </summary>
    public static class Segedeszkoz
    {
        public enum NevTipus { Mostani, Szuletesi, Anyja }

        public class Munkaido
        {
            public DateTime Kezdet { get; set; }
            public DateTime Veg { get; set; }
        }

        static readonly string[] Titulusok = { "dr.", "ifj.", "id.", "özv.", "prof.", "dr" };

        static string Osszefuz(params string[] reszek)
        {
            // Trims each part and drops null or whitespace-only ones, e.g. ("dr.", null, " Kiss ",
            // "Anna") gives "dr. Kiss Anna".
            return string.Join(" ", reszek.Where(r => !string.IsNullOrWhiteSpace(r)).Select(r => r.Trim()));
        }

        public static string TeljesNev(SZEMELY sz, NevTipus tipus)
        {
            switch (tipus)
            {
                case NevTipus.Szuletesi: return Osszefuz(sz.LVEZNEV, sz.LUTONEV);
                case NevTipus.Anyja: return Osszefuz(sz.AVEZNEV, sz.AUTONEV);
                default: return Osszefuz(sz.TITULUS, sz.VEZNEV, sz.UTONEV);
            }
        }

        public static string TeljesCim(VALLAL v)
        {
            // A comma is attached to the town; TrimEnd removes it when nothing follows, as with
            // only postcode and town.
            return Osszefuz(v.IRSZAM, v.HELYSEG + ",", v.KOZTNEV, v.KOZTER, v.HAZSZAM).TrimEnd(',');
        }

        public static string TeljesCim(SZEMELY sz)
        {
            return Osszefuz(sz.IRSZAM, sz.HELYSEG + ",", sz.KOZTNEV, sz.KOZTER, sz.HAZSZAM, sz.EPULET, sz.LEPCSO, sz.EMELET, sz.AJTO).TrimEnd(',');
        }

        public static string AdoszamFormazasa(string adoszam)
        {
            string a = (adoszam ?? "").Replace("-", "").Trim();
            // Dashes are removed first, so '12345678123' and '12345678-1-23' both give
            // '12345678-1-23'; any other length returns the input unchanged, null included.
            return a.Length == 11 ? a.Substring(0, 8) + "-" + a.Substring(8, 1) + "-" + a.Substring(9, 2) : adoszam;
        }

        public static string TAJFormazas(string taj)
        {
            string t = (taj ?? "").Replace(" ", "").Replace("-", "");
            return t.Length == 9 ? t.Substring(0, 3) + " " + t.Substring(3, 3) + " " + t.Substring(6, 3) : taj;
        }

        public static string EgyeniCegAdoazonosito(VALLAL v)
        {
            return v.VTIPUS == Allando.VallalkozasTipusa.Egyeni2 ? v.ADOAZON ?? "" : "";
        }

        public static string VAzonMegjelenitFormara(int vazon)
        {
            return vazon.ToString("D3");
        }

        public static string Right(string s, int hossz)
        {
            s = s ?? "";
            return s.Length <= hossz ? s : s.Substring(s.Length - hossz);
        }

        public static bool tryToDecimal(string s)
        {
            return decimal.TryParse(SzamSzoveg(s), NumberStyles.Number, MyExtensions.Hu, out _);
        }

        public static decimal toDecimal(string s)
        {
            // TryParse leaves d at 0 on failure, and that 0 is returned; toInt then truncates
            // toward zero, so 3.9 gives 3.
            decimal.TryParse(SzamSzoveg(s), NumberStyles.Number, MyExtensions.Hu, out decimal d);
            return d;
        }

        public static int toInt(string s)
        {
            return (int)toDecimal(s);
        }

        static string SzamSzoveg(string s)
        {
            // Removes every whitespace character and turns dots into commas, so '1 234.5' becomes
            // '1234,5' before parsing with MyExtensions.Hu.
            return new string((s ?? "").Where(c => !char.IsWhiteSpace(c)).ToArray()).Replace('.', ',');
        }

        public static DateTime KovetkezoMunkanap(DateTime datum)
        {
            // Starts from the next day and skips only Saturdays and Sundays, so a Friday yields
            // the following Monday.
            DateTime d = datum.Date.AddDays(1);
            while (d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday)
                d = d.AddDays(1);
            return d;
        }

        public static DateTime? DatumStringbol(string s)
        {
            string[] formak = { "yyyy.MM.dd", "yyyy.MM.dd.", "yyyy. MM. dd.", "yyyy-MM-dd", "yyyy.M.d", "yyyy. MMMM d.", "yyyy. MMMM d", "yyyyMMdd" };
            if (DateTime.TryParseExact((s ?? "").Trim(), formak, MyExtensions.Hu, DateTimeStyles.AllowWhiteSpaces, out DateTime d))
                return d;
            return null;
        }

        public static List<Munkaido> OsszefuzMunkaido(JOGVISZONY jv, DateTime kezdet, DateTime veg, bool osszevon)
        {
            var lista = new List<Munkaido>();
            // Clamps the range to the employment, and a missing entry or exit date leaves that
            // side at the given bound. E.g. entry on March 10 with a range of March 1 to 31 gives
            // one item, March 10 to 31; a range wholly outside the employment gives an empty list.
            DateTime k = (jv.BELEPES ?? kezdet) > kezdet ? jv.BELEPES.Value : kezdet;
            DateTime v = (jv.KILEPES ?? veg) < veg ? jv.KILEPES.Value : veg;
            if (k <= v)
                lista.Add(new Munkaido { Kezdet = k, Veg = v });
            return lista;
        }

        public static void NevBontas(string nev, ref string titulus, ref string csaladiNev, ref string utonev)
        {
            var szavak = (nev ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            // Leading words that are titles, compared in lower case, go to titulus; the next word
            // is the family name and the rest the given names. E.g. 'Dr. Kiss Anna Mária' gives
            // 'Dr.', 'Kiss', 'Anna Mária'.
            var tit = szavak.TakeWhile(s => Titulusok.Contains(s.ToLower())).ToList();
            szavak = szavak.Skip(tit.Count).ToList();
            titulus = string.Join(" ", tit);
            csaladiNev = szavak.FirstOrDefault() ?? "";
            utonev = string.Join(" ", szavak.Skip(1));
        }

        public static bool AdoAzonositoEllenorzes(string adoazon, ref DateTime szulIdo)
        {
            // Requires ten digits starting with 8. The first nine digits, weighted 1 to 9, are
            // summed, and the sum modulo 11 must equal the tenth digit, so a remainder of 10 never
            // passes; 8000000008 sums to 8 and passes. Digits two to six give days after
            // 1867-01-01, written to szulIdo only on success.
            if (adoazon == null || adoazon.Length != 10 || !adoazon.All(char.IsDigit) || adoazon[0] != '8')
                return false;
            int osszeg = 0;
            for (int i = 0; i < 9; i++)
                osszeg += (adoazon[i] - '0') * (i + 1);
            if (osszeg % 11 != adoazon[9] - '0')
                return false;
            szulIdo = new DateTime(1867, 1, 1).AddDays(int.Parse(adoazon.Substring(1, 5)));
            return true;
        }

        public static bool TajSzamEllenorzes(string taj, bool uresLehet)
        {
            if (string.IsNullOrEmpty(taj))
                return uresLehet;
            if (taj.Length != 9 || !taj.All(char.IsDigit))
                return false;
            int osszeg = 0;
            for (int i = 0; i < 8; i++)
                osszeg += (taj[i] - '0') * (i % 2 == 0 ? 3 : 7);
            return osszeg % 10 == taj[8] - '0';
        }
    }
}
