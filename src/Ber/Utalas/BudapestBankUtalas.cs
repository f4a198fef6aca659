/*
 * Writes a bank import file with one header record and one record per transfer in the list.
 * Elkeszit fills the struct fields, each brought to a fixed width, and passes them to Rekord. In
 * the base class, Rekord joins them into 200-character lines in code page 852. The internet-bank
 * subclass instead trims the fields and joins them with semicolons in code page 1250, and it uses
 * a different file-name prefix.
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
    /// Budapest Bank üzleti elektronikus bankjának importja: "H" fejléc, "T" tételek, 200 karakteres rögzített rekordok
    /// </summary>
    class BudapestBankUtalas : ElektronikusUtalas
    {
        /// <summary>
        /// The numbers in the field comments are widths; Elkeszit passes the fields to Rekord in
        /// this declared order, and the header fields total 89 characters.
        /// </summary>
        protected struct BBFejlec
        {
            public string Rekordtipus;      // H
            public string FizetoSzamla;     // 24
            public string CegNev;           // 32
            public string Datum;            // ééééhhnn
            public string TetelSzam;        // 6
            public string Osszesen;         // 18
        }

        protected struct BBTetel
        {
            public string Rekordtipus;      // T
            public string KedvSzamla;       // 24
            public string KedvNev;          // 32
            public string Osszeg;           // 15
            public string Erteknap;         // ééééhhnn
            public string Kozlemeny1;       // 32
            public string Kozlemeny2;       // 32
            public string Kozlemeny3;       // 32
        }

        public BudapestBankUtalas(List<AtutalandoElem> atutalandok) : base(atutalandok) { }

        protected virtual string Elotag => "bb";
        protected virtual Encoding Kodolas => Encoding.GetEncoding(852);

        /// <summary>
        /// FixHossz brings the concatenated line to 200 characters; the item fields total 176.
        /// </summary>
        protected virtual string Rekord(params string[] mezok) => string.Concat(mezok).FixHossz(200);

        public bool Elkeszit(string utvonal)
        {
            BBFejlec f;
            f.Rekordtipus = "H";
            // Only the first item's payer account and company name are used for the header.
            f.FizetoSzamla = Szamla(Atutalandok.Select(a => a.FizetoSzamlaszamFormazott).FirstOrDefault()).FixHossz(24);
            f.CegNev = Atutalandok.Select(a => a.CegNev).FirstOrDefault().FixHossz(32);
            f.Datum = Globalis.AktualisSzamfejtesiDatum.ToString("yyyyMMdd");
            // The count is zero-padded to six digits; for example, 42 gives 000042.
            f.TetelSzam = Atutalandok.Count.ToString("D6");
            // The long cast truncates each amount before summing, so the total equals the sum of
            // the item amounts written below.
            f.Osszesen = Osszeg(Atutalandok.Sum(a => (long)a.Osszeg), 18);
            var sorok = new List<string> { Rekord(f.Rekordtipus, f.FizetoSzamla, f.CegNev, f.Datum, f.TetelSzam, f.Osszesen) };
            foreach (var a in Atutalandok)
            {
                BBTetel t;
                t.Rekordtipus = "T";
                t.KedvSzamla = Szamla(a.KedvSzamlaszamFormazott).FixHossz(24);
                t.KedvNev = a.Kedvezmenyezett.FixHossz(32);
                t.Osszeg = Osszeg(a.Osszeg, 15);
                // Items without a value date use the current payroll date.
                t.Erteknap = Erteknap(a).ToString("yyyyMMdd");
                // The remark is split into three 32-character slices, so text beyond 96 characters
                // is not written.
                t.Kozlemeny1 = KozlemenyResz(a.Kozlemeny, 0, 32);
                t.Kozlemeny2 = KozlemenyResz(a.Kozlemeny, 1, 32);
                t.Kozlemeny3 = KozlemenyResz(a.Kozlemeny, 2, 32);
                sorok.Add(Rekord(t.Rekordtipus, t.KedvSzamla, t.KedvNev, t.Osszeg, t.Erteknap, t.Kozlemeny1, t.Kozlemeny2, t.Kozlemeny3));
            }
            // Returns false when writing fails; Ment has already shown the error.
            return Ment(Path.Combine(utvonal, FileNev(Elotag, "txt")), sorok, Kodolas);
        }
    }

    /// <summary>A Budapest Bank internetbankja ugyanezeket a rekordokat pontosvesszővel tagolva, szóközök nélkül várja</summary>
    class BudapestInternetbankUtalas : BudapestBankUtalas
    {
        public BudapestInternetbankUtalas(List<AtutalandoElem> atutalandok) : base(atutalandok) { }

        protected override string Elotag => "bbi";
        protected override Encoding Kodolas => Encoding.GetEncoding(1250);
        /// <summary>
        /// Trimming removes the padding the fields were built with, so the values stand bare
        /// between semicolons and no 200-character length applies.
        /// </summary>
        protected override string Rekord(params string[] mezok) => string.Join(";", mezok.Select(m => m.Trim()));
    }
}
