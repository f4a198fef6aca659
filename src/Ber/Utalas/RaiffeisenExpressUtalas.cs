/*
 * Writes the transfer list as fixed-width lines of 250 characters: one header from the first
 * item's payer account, company name and date, one numbered line per transfer, and a closing line
 * with count and total. Each field is brought to its width with FixHossz before concatenation, so
 * field positions follow the order of the + terms. The lines go to Ment with encoding 852 under a
 * name from FileNev, and Ment's result is returned.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ber.CustomControls.AtutalasiMegbizasControl;
using ClassExtensions;

namespace Ber
{
    /// <summary>
    /// Raiffeisen Express csoportos átutalás: "1" fejléc, "2" tételek, "9" zárórekord, 250 karakteres rögzített rekordok
    /// </summary>
    class RaiffeisenExpressUtalas : ElektronikusUtalas
    {
        struct RFejlec
        {
            public string Rekordtipus;      // 1
            public string FizetoSzamla;     // 24
            public string CegNev;           // 35
            public string Kelte;            // ééééhhnn
        }

        struct RTetel
        {
            public string Rekordtipus;      // 2
            public string Sorszam;          // 5
            public string KedvSzamla;       // 24
            public string KedvNev;          // 35
            public string KedvCim;          // 35
            public string Osszeg;           // 13
            public string Penznem;          // HUF
            public string Erteknap;         // ééééhhnn
            public string Kozlemeny1;       // 35
            public string Kozlemeny2;       // 35
        }

        struct RZaro
        {
            public string Rekordtipus;      // 9
            public string TetelSzam;        // 5
            public string Osszesen;         // 15
        }

        public RaiffeisenExpressUtalas(List<AtutalandoElem> atutalandok) : base(atutalandok) { }

        public bool Elkeszit(string utvonal)
        {
            RFejlec f;
            f.Rekordtipus = "1";
            f.FizetoSzamla = Szamla(Atutalandok.Select(a => a.FizetoSzamlaszamFormazott).FirstOrDefault()).FixHossz(24);
            f.CegNev = Atutalandok.Select(a => a.CegNev).FirstOrDefault().FixHossz(35);
            // With no items, the header date falls back to the current settlement date.
            f.Kelte = Atutalandok.Select(Kelte).DefaultIfEmpty(Globalis.AktualisSzamfejtesiDatum).First().ToString("yyyyMMdd");
            var sorok = new List<string> { (f.Rekordtipus + f.FizetoSzamla + f.CegNev + f.Kelte).FixHossz(250) };
            int n = 0;
            foreach (var a in Atutalandok)
            {
                RTetel t;
                t.Rekordtipus = "2";
                // Numbered from 00001 in list order; n ends as the item count used by the closing
                // line.
                t.Sorszam = (++n).ToString("D5");
                t.KedvSzamla = Szamla(a.KedvSzamlaszamFormazott).FixHossz(24);
                t.KedvNev = a.Kedvezmenyezett.FixHossz(35);
                t.KedvCim = a.KedvezmenyezettCime.FixHossz(35);
                t.Osszeg = Osszeg(a.Osszeg, 13);
                t.Penznem = "HUF";
                t.Erteknap = Erteknap(a).ToString("yyyyMMdd");
                // The note is split by KozlemenyResz into two fields, parts 0 and 1.
                t.Kozlemeny1 = KozlemenyResz(a.Kozlemeny, 0, 35);
                t.Kozlemeny2 = KozlemenyResz(a.Kozlemeny, 1, 35);
                sorok.Add((t.Rekordtipus + t.Sorszam + t.KedvSzamla + t.KedvNev + t.KedvCim + t.Osszeg + t.Penznem + t.Erteknap + t.Kozlemeny1 + t.Kozlemeny2).FixHossz(250));
            }
            RZaro z;
            z.Rekordtipus = "9";
            z.TetelSzam = n.ToString("D5");
            // Each amount is cast to long, dropping any fraction, before summing; e.g. 100000.60
            // and 50000 give 150000.
            z.Osszesen = Osszeg(Atutalandok.Sum(a => (long)a.Osszeg), 15);
            sorok.Add((z.Rekordtipus + z.TetelSzam + z.Osszesen).FixHossz(250));
            return Ment(Path.Combine(utvonal, FileNev("rai", "txt")), sorok, Encoding.GetEncoding(852));
        }
    }
}
