/*
 * Builds an EDIFACT PAYMUL message with one segment per line. It starts with an interchange header
 * and a message header that carries the reference and date. Each transfer then gets a LIN group
 * with the value date, amount, payer and payee accounts, names and remark, and the message ends
 * with counts and trailers. Segments are collected as name and element lists first so UNT can
 * count them, then rendered with + between elements and ' at the end. The subclass changes only
 * the extension and passes an empty document number.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ber.CustomControls.AtutalasiMegbizasControl;

namespace Ber
{
    /// <summary>
    /// Az Electra program EDIFACT (PAYMUL) átutalási üzenete (.HUF, pl. K&amp;H, OTP); a bizonylatszám az üzenet azonosítója
    /// </summary>
    class ElectraEUtalas : ElektronikusUtalas
    {
        struct Szegmens
        {
            public string Nev;
            public string[] Elemek;
        }

        readonly string bizonylatszam;

        public ElectraEUtalas(List<AtutalandoElem> atutalandok, string bizonylatszam) : base(atutalandok)
        {
            this.bizonylatszam = bizonylatszam;
        }

        protected virtual string Kiterjesztes => "HUF";

        /// <summary>
        /// Puts the release character ? before ?, ', + and :, the separators declared in the UNA
        /// line; for example, A+B becomes A?+B.
        /// </summary>
        static string Edi(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s ?? "")
                sb.Append("?'+:".IndexOf(c) >= 0 ? "?" + c : c.ToString());
            return sb.ToString();
        }

        static Szegmens Sz(string nev, params string[] elemek) => new Szegmens { Nev = nev, Elemek = elemek };

        public bool Elkeszit(string utvonal)
        {
            // A blank document number falls back to the payroll date as yyyyMMdd; the same
            // reference appears in BGM, UNB and UNZ.
            string hivatkozas = string.IsNullOrWhiteSpace(bizonylatszam) ? Globalis.AktualisSzamfejtesiDatum.ToString("yyyyMMdd") : bizonylatszam.Trim();
            string fizeto = Szamla(Atutalandok.Select(a => a.FizetoSzamlaszamFormazott).FirstOrDefault());
            var uzenet = new List<Szegmens>
            {
                Sz("UNH", "1", "PAYMUL:D:96A:UN"),
                Sz("BGM", "452", Edi(hivatkozas), "9"),
                Sz("DTM", "137:" + Globalis.AktualisSzamfejtesiDatum.ToString("yyyyMMdd") + ":102"),
            };
            int n = 0;
            foreach (var a in Atutalandok)
            {
                n++;
                uzenet.Add(Sz("LIN", n.ToString()));
                uzenet.Add(Sz("DTM", "203:" + Erteknap(a).ToString("yyyyMMdd") + ":102"));
                // Truncated to whole units; the same MOA is repeated for the single sequence line
                // below.
                uzenet.Add(Sz("MOA", "9:" + ((long)a.Osszeg) + ":HUF"));
                uzenet.Add(Sz("FII", "OR", Szamla(a.FizetoSzamlaszamFormazott)));
                uzenet.Add(Sz("NAD", "OY", "", "", Edi(a.CegNev)));
                uzenet.Add(Sz("SEQ", "", n.ToString()));
                uzenet.Add(Sz("MOA", "9:" + ((long)a.Osszeg) + ":HUF"));
                uzenet.Add(Sz("FII", "BF", Szamla(a.KedvSzamlaszamFormazott)));
                uzenet.Add(Sz("NAD", "BE", "", "", Edi(a.Kedvezmenyezett), Edi(a.KedvezmenyezettCime)));
                // Three 35-character remark slices, right-trimmed and escaped, are joined with :
                // as components of one element.
                uzenet.Add(Sz("FTX", "PMD", "", "", string.Join(":", Enumerable.Range(0, 3).Select(i => Edi(KozlemenyResz(a.Kozlemeny, i, 35).TrimEnd())))));
            }
            uzenet.Add(Sz("CNT", "2:" + n));
            uzenet.Add(Sz("CNT", "39:" + Atutalandok.Sum(a => (long)a.Osszeg)));
            // The count covers UNH through UNT but not UNA, UNB or UNZ, hence Count + 1 for the
            // UNT that is still being added.
            uzenet.Add(Sz("UNT", (uzenet.Count + 1).ToString(), "1"));

            // UNA declares :, +, ., ?, space and ' as the delimiters; UNB names the payer account
            // as sender and gives the date as yyMMdd with time 0000.
            var sorok = new List<string> { "UNA:+.? '", "UNB+UNOD:3+" + fizeto + "+ELECTRA+" + Globalis.AktualisSzamfejtesiDatum.ToString("yyMMdd") + ":0000+" + Edi(hivatkozas) + "'" };
            // TrimEnd('+') drops trailing empty elements, while an empty element in the middle
            // keeps its place, so Sz("SEQ", "", "1") renders as SEQ++1'.
            sorok.AddRange(uzenet.Select(s => s.Nev + "+" + string.Join("+", s.Elemek).TrimEnd('+') + "'"));
            sorok.Add("UNZ+1+" + Edi(hivatkozas) + "'");
            // Code page 28592 is ISO 8859-2.
            return Ment(Path.Combine(utvonal, FileNev("e", Kiterjesztes)), sorok, Encoding.GetEncoding(28592));
        }
    }

    /// <summary>Az UniCredit Electrája ugyanezt az EDIFACT üzenetet .PAY állományban várja</summary>
    class ElectraUnicreditUtalas : ElectraEUtalas
    {
        public ElectraUnicreditUtalas(List<AtutalandoElem> atutalandok) : base(atutalandok, "") { }

        protected override string Kiterjesztes => "PAY";
    }
}
