/*
 * Writes a CSV file with a header row and one row per transfer, in UTF-8. The subclass appends two
 * columns to both the header and each row, and it switches the value date to ISO format. Fejlec
 * and Mezok must stay the same length and order, because values match headers only by position.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ber.CustomControls.AtutalasiMegbizasControl;

namespace Ber
{
    /// <summary>
    /// Citibank (CitiDirect) importja: idézőjeles, vesszővel tagolt sorok, fejléccel
    /// </summary>
    class CitibankUtalas : ElektronikusUtalas
    {
        public CitibankUtalas(List<AtutalandoElem> atutalandok) : base(atutalandok) { }

        protected virtual string Elotag => "citi";

        protected virtual string[] Fejlec => new[] { "Debit Account", "Beneficiary Account", "Beneficiary Name", "Amount", "Currency", "Value Date", "Payment Details" };

        protected virtual string[] Mezok(AtutalandoElem a) => new[]
        {
            Szamla(a.FizetoSzamlaszamFormazott), Szamla(a.KedvSzamlaszamFormazott), a.Kedvezmenyezett,
            ((long)a.Osszeg).ToString(), "HUF", Erteknap(a).ToString("dd'/'MM'/'yyyy"), a.Kozlemeny
        };

        /// <summary>
        /// Each field is wrapped in quotes with inner quotes doubled, so commas and quotes in names
        /// stay inside one field; null becomes an empty quoted field.
        /// </summary>
        static string Csv(IEnumerable<string> mezok) => string.Join(",", mezok.Select(m => "\"" + (m ?? "").Replace("\"", "\"\"") + "\""));

        public bool Elkeszit(string utvonal)
        {
            var sorok = new[] { Csv(Fejlec) }.Concat(Atutalandok.Select(a => Csv(Mezok(a))));
            // With Encoding.UTF8, File.WriteAllText starts the file with a byte-order mark.
            return Ment(Path.Combine(utvonal, FileNev(Elotag, "txt")), sorok, Encoding.UTF8);
        }
    }

    /// <summary>A Citibank helyi pénznemű (LCY) formátuma: ISO dátum, a kedvezményezett címe és a megbízás kelte is</summary>
    class Citibank2Utalas : CitibankUtalas
    {
        public Citibank2Utalas(List<AtutalandoElem> atutalandok) : base(atutalandok) { }

        protected override string Elotag => "citi2";

        protected override string[] Fejlec => base.Fejlec.Concat(new[] { "Beneficiary Address", "Order Date" }).ToArray();

        protected override string[] Mezok(AtutalandoElem a)
        {
            var m = base.Mezok(a);
            // Index 5 holds the value date in the base row; it is replaced before the two extra
            // columns are appended.
            m[5] = Erteknap(a).ToString("yyyy-MM-dd");
            return m.Concat(new[] { a.KedvezmenyezettCime, Kelte(a).ToString("yyyy-MM-dd") }).ToArray();
        }
    }
}
