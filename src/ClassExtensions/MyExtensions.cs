/*
 * Shared helpers for hu-HU number and date text, rounding halves away from zero, cutting and
 * padding strings that may be null, and styling DataGridView cells as blank or computed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace ClassExtensions
{
    /// <summary>
    /// Általános bővítő metódusok (magyar formázás, kerekítés, szövegkezelés)
    /// </summary>
    public static class MyExtensions
    {
        /// <summary>
        /// One shared hu-HU culture: Program makes it the thread culture, and the transfer files
        /// use it for uppercasing.
        /// </summary>
        public static readonly CultureInfo Hu = new CultureInfo("hu-HU");

        public static string toStringHu(this decimal ertek, int hossz = 0, int tizedes = 0)
        {
            // PadLeft right-aligns to hossz but never shortens the text; 1234m with tizedes 2
            // gives "1 234,00" in hu-HU.
            return ertek.ToString("N" + tizedes, Hu).PadLeft(hossz);
        }

        public static string toStringHu(this decimal? ertek, int hossz = 0, int tizedes = 0)
        {
            return ertek == null ? "" : ertek.Value.toStringHu(hossz, tizedes);
        }

        public static string toStringSpecHu(this DateTime datum, bool szoveges = false)
        {
            // The textual form spells out the month name, and the numeric form ends with a dot.
            return szoveges ? datum.ToString("yyyy. MMMM d.", Hu) : datum.ToString("yyyy.MM.dd.", Hu);
        }

        public static string toStringSpecHu(this DateTime? datum, bool szoveges = false)
        {
            return datum == null ? "" : datum.Value.toStringSpecHu(szoveges);
        }

        public static string toStringOsszeg(this int ertek)
        {
            return ertek.ToString("N0", Hu);
        }

        public static decimal Kerekit(this decimal ertek)
        {
            // Halves go away from zero, so 2.5 gives 3 and -2.5 gives -3, where Math.Round's
            // default would give 2 and -2.
            return Math.Round(ertek, 0, MidpointRounding.AwayFromZero);
        }

        public static decimal? Kerekit(this decimal? ertek)
        {
            return ertek == null ? (decimal?)null : ertek.Value.Kerekit();
        }

        public static decimal HaNegativLegyenNulla(decimal ertek)
        {
            return ertek < 0 ? 0 : ertek;
        }

        public static string Left(this string s, int hossz)
        {
            if (s == null) return "";
            return s.Length <= hossz ? s : s.Substring(0, hossz);
        }

        public static bool NullOrEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        public static string FixHossz(this string s, int hossz)
        {
            // Pads with spaces and then cuts, so "abc" with 5 gives "abc  " and "abcdef" with 3
            // gives "abc".
            return (s ?? "").PadRight(hossz).Substring(0, hossz);
        }

        public static string GetDirectoryNameEx(this string fileNev)
        {
            return Path.GetDirectoryName(fileNev);
        }
    
        public static void VakMezo(this DataGridViewCell cella)
        {
            cella.ReadOnly = true;
            cella.Tag = null;
            cella.Style.BackColor = System.Drawing.Color.DarkGray;
        }

        public static void SzamitottMezo(this DataGridViewCell cella, bool osszesito)
        {
            cella.ReadOnly = true;
            cella.Style.BackColor = System.Drawing.Color.LightYellow;
            if (osszesito)
                cella.Style.Font = new System.Drawing.Font(cella.DataGridView.Font, System.Drawing.FontStyle.Bold);
        }
    }
}
