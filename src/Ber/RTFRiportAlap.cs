/*
 * Fills an RTF template with field values and writes the result to the Kimenet folder. Text goes
 * into Mezok, and amounts go into MezoErtekek, which reach the text only through
 * OsszegekDokumentumba. Ment then adds the company and person fields and replaces every [[NAME]]
 * placeholder with the escaped value of Mezok. It reads the template and writes the output in code
 * page 1250, and RiportFileNev must name a template in RiportKonyvtar before Ment runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using ClassExtensions;

namespace Ber
{
    /// <summary>
    /// RTF sablonba töltött riport: a sablon [[MEZO]] helyeire a Mezok értékei kerülnek
    /// </summary>
    public abstract class RTFRiportAlap
    {
        /// <summary>Szöveges mezők név szerint; a sosem beállított mező értéke ""</summary>
        public class SzovegMezok
        {
            readonly Dictionary<string, string> dict = new Dictionary<string, string>();

            public string this[string nev]
            {
                // An unknown name yields "", so a placeholder whose value was never set disappears
                // from the document instead of throwing.
                get => dict.TryGetValue(nev, out string s) ? s : "";
                set => dict[nev] = value;
            }
        }

        /// <summary>Összegek név szerint; a hiányzó mező értéke 0</summary>
        public class OsszegMezok
        {
            /// <summary>
            /// Public so that OsszegekDokumentumba can enumerate the amounts that were set.
            /// </summary>
            public readonly Dictionary<string, decimal> dict = new Dictionary<string, decimal>();

            public decimal this[string nev]
            {
                get => dict.TryGetValue(nev, out decimal d) ? d : 0;
                set => dict[nev] = value;
            }
        }

        /// <summary>
        /// Both folders sit beside the executable and are recomputed on each access; RiportAlap
        /// also reads its definitions from RiportKonyvtar.
        /// </summary>
        public static string RiportKonyvtar => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Riportok");
        public static string KimenetKonyvtar => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Kimenet");

        protected string RiportFileNev;
        protected VALLAL vallalat;
        protected SZEMELY szemely;
        public readonly SzovegMezok Mezok = new SzovegMezok();
        protected readonly OsszegMezok MezoErtekek = new OsszegMezok();

        public abstract void Letrehoz();

        protected void OsszegekDokumentumba(int tizedes)
        {
            // Zero amounts are skipped, so their placeholders stay empty instead of showing 0;
            // nonzero ones overwrite any text field of the same name.
            foreach (var e in MezoErtekek.dict)
                if (e.Value != 0)
                    Mezok[e.Key] = e.Value.toStringHu(0, tizedes);
        }

        public string Ment(string fileNev)
        {
            // These fields are written just before the replacement, so they overwrite any
            // same-named value set earlier.
            if (vallalat != null)
            {
                Mezok["VALLALAT_NEV"] = vallalat.VNEV;
                Mezok["VALLALAT_CIM"] = Segedeszkoz.TeljesCim(vallalat);
                Mezok["VALLALAT_ADOSZAM"] = Segedeszkoz.AdoszamFormazasa(vallalat.ADOSZAM);
            }
            if (szemely != null)
            {
                Mezok["NEV"] = Segedeszkoz.TeljesNev(szemely, Segedeszkoz.NevTipus.Mostani);
                Mezok["SZULETESI_NEV"] = Segedeszkoz.TeljesNev(szemely, Segedeszkoz.NevTipus.Szuletesi);
                Mezok["ANYJA_NEVE"] = Segedeszkoz.TeljesNev(szemely, Segedeszkoz.NevTipus.Anyja);
                Mezok["SZULETES"] = szemely.SZULHELY + ", " + szemely.SZULIDO.toStringSpecHu();
                Mezok["ADOAZONOSITO"] = szemely.ADOAZON;
                Mezok["TAJ"] = Segedeszkoz.TAJFormazas(szemely.TAJ);
                Mezok["CIM"] = Segedeszkoz.TeljesCim(szemely);
            }
            Encoding kodlap = Encoding.GetEncoding(1250);
            string sablon = File.ReadAllText(Path.Combine(RiportKonyvtar, RiportFileNev), kodlap);
            // The pattern captures the text between [[ and the first ]; for example, [[TAJ]]
            // becomes the escaped Mezok["TAJ"], and an unknown name becomes empty.
            string dokumentum = Regex.Replace(sablon, @"\[\[([^\]]+)\]\]", m => RtfSzoveg(Mezok[m.Groups[1].Value]));
            string utvonal = Path.Combine(KimenetKonyvtar, fileNev);
            // Creates the output folder if it is missing; an existing file with the same name is
            // overwritten.
            Directory.CreateDirectory(KimenetKonyvtar);
            File.WriteAllText(utvonal, dokumentum, kodlap);
            return utvonal;
        }

        static string RtfSzoveg(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s ?? "")
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\n') sb.Append("\\line ");
                else if (c > 127) sb.Append("\\u").Append((int)c).Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
