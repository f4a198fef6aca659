/*
 * Writes fixed-length group transfer files, each consisting of a 01 header, one 02 record per
 * transfer and a 03 trailer with the count and total. Keszit can split the list by whether the
 * payee and payer accounts share their first three digits, and it writes each group to its own
 * numbered file. Every record is brought to RekordHossz. The mkb flag chooses the prefix,
 * extension and code page, and the 178-character subclass reuses the same records with a header
 * date supplied by the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ber.CustomControls.AtutalasiMegbizasControl;
using ClassExtensions;

namespace Ber
{
    /// <summary>
    /// Csoportos átutalási (CS) állomány az Electra programnak (.121): 01 fejléc, 02 tételek, 03 lábléc, rögzített hosszú rekordok.
    /// mkb: az MKB Electrájának (.CAT, 1250-es kódlap); bontás: a bankon belüli és kívüli tételek külön állományba.
    /// </summary>
    class ElectraCSUtalas : ElektronikusUtalas
    {
        protected struct CSFejlec
        {
            public string Rekordtipus;          // 01
            public string Uzenettipus;          // ATUTAL
            public string Duplumkod;            // 0
            public string Kezdemenyezo;         // telephely kódja, 13
            public string Datum;                // ééééhhnn
            public string Sorszam;              // 4
            public string KezdemenyezoSzamla;   // 24
            public string Erteknap;             // ééééhhnn
            public string KezdemenyezoNev;      // 35
        }

        protected struct CSTetel
        {
            public string Rekordtipus;          // 02
            public string Sorszam;              // 6
            public string Osszeg;               // 10, egész forint
            public string KedvSzamla;           // 24
            public string UgyfelAzonosito;      // 24
            public string KedvNev;              // 35
            public string Kozlemeny;            // 2 x 35
        }

        protected struct CSLablec
        {
            public string Rekordtipus;          // 03
            public string TetelSzam;            // 6
            public string Osszeg;               // 16
        }

        /// <summary>
        /// Set once in the constructor; it switches the prefix, the extension and the code page
        /// between 1250 and 852.
        /// </summary>
        readonly bool mkb;

        public ElectraCSUtalas(List<AtutalandoElem> atutalandok, bool mkb) : base(atutalandok)
        {
            this.mkb = mkb;
        }

        /// <summary>
        /// The header fields total 2+6+1+13+8+4+24+8+35 = 101 characters, the item fields 171 and
        /// the trailer fields 24; FixHossz brings each record to this length.
        /// </summary>
        protected virtual int RekordHossz => 174;
        protected virtual string Elotag => mkb ? "mkb" : "cs";
        protected virtual string Kiterjesztes => mkb ? "CAT" : "121";

        public bool Elkeszit(string utvonal, string telephely, bool bontas)
        {
            return Keszit(utvonal, telephely, bontas, null);
        }

        protected bool Keszit(string utvonal, string telephely, bool bontas, DateTime? fejlecDatum)
        {
            // bankon belüli: a kedvezményezett számlája a fizetőével azonos bankkódú (első három jegy)
            var csoportok = bontas ? Atutalandok.GroupBy(a => Szamla(a.KedvSzamlaszamFormazott).FixHossz(3) == Szamla(a.FizetoSzamlaszamFormazott).FixHossz(3))
                                                .OrderByDescending(g => g.Key).Select(g => g.ToList()).ToList()
                                   : new List<List<AtutalandoElem>> { Atutalandok };
            // The &= operator does not short-circuit, so the remaining files are still written
            // after a failure, and the method returns false if any write failed.
            bool rendben = true;
            for (int i = 0; i < csoportok.Count; i++)
            {
                // With two groups, a 1 or 2 follows the prefix, as in cs1 and cs2; a single file
                // gets no number.
                string nev = FileNev(Elotag + (csoportok.Count > 1 ? (i + 1).ToString() : ""), Kiterjesztes);
                rendben &= Ment(Path.Combine(utvonal, nev), Rekordok(csoportok[i], telephely, i + 1, fejlecDatum).Select(r => r.FixHossz(RekordHossz)), Encoding.GetEncoding(mkb ? 1250 : 852));
            }
            return rendben;
        }

        /// <summary>
        /// The records are produced lazily while Ment enumerates them, so n already holds the final
        /// item count when the trailer is built.
        /// </summary>
        IEnumerable<string> Rekordok(List<AtutalandoElem> tetelek, string telephely, int sorszam, DateTime? fejlecDatum)
        {
            CSFejlec f;
            f.Rekordtipus = "01";
            f.Uzenettipus = "ATUTAL";
            f.Duplumkod = "0";
            f.Kezdemenyezo = telephely.FixHossz(13);
            f.Datum = Globalis.AktualisSzamfejtesiDatum.ToString("yyyyMMdd");
            // The group's 1-based index, so split files are numbered 0001 and 0002.
            f.Sorszam = sorszam.ToString("D4");
            f.KezdemenyezoSzamla = Szamla(tetelek.Select(t => t.FizetoSzamlaszamFormazott).FirstOrDefault()).FixHossz(24);
            // A date given by the caller wins; otherwise the earliest value date of the group is
            // used, and for an empty group the payroll date, which keeps Min from running on an
            // empty sequence.
            f.Erteknap = (fejlecDatum ?? tetelek.Select(Erteknap).DefaultIfEmpty(Globalis.AktualisSzamfejtesiDatum).Min()).ToString("yyyyMMdd");
            f.KezdemenyezoNev = tetelek.Select(t => t.CegNev).FirstOrDefault().FixHossz(35);
            yield return f.Rekordtipus + f.Uzenettipus + f.Duplumkod + f.Kezdemenyezo + f.Datum + f.Sorszam + f.KezdemenyezoSzamla + f.Erteknap + f.KezdemenyezoNev;

            int n = 0;
            foreach (var a in tetelek)
            {
                CSTetel t;
                t.Rekordtipus = "02";
                t.Sorszam = (++n).ToString("D6");
                // Truncated to whole units and zero-padded to 10 digits; for example, 123456.7
                // gives 0000123456.
                t.Osszeg = Osszeg(a.Osszeg, 10);
                t.KedvSzamla = Szamla(a.KedvSzamlaszamFormazott).FixHossz(24);
                // The customer identifier is left blank at its fixed width.
                t.UgyfelAzonosito = "".FixHossz(24);
                t.KedvNev = a.Kedvezmenyezett.FixHossz(35);
                // The remark fills both 35-character fields as one 70-character slice.
                t.Kozlemeny = a.Kozlemeny.FixHossz(70);
                yield return t.Rekordtipus + t.Sorszam + t.Osszeg + t.KedvSzamla + t.UgyfelAzonosito + t.KedvNev + t.Kozlemeny;
            }

            CSLablec l;
            l.Rekordtipus = "03";
            l.TetelSzam = n.ToString("D6");
            // Each amount is truncated before summing, so the 16-digit total equals the sum of the
            // item amounts written.
            l.Osszeg = Osszeg(tetelek.Sum(a => (long)a.Osszeg), 16);
            yield return l.Rekordtipus + l.TetelSzam + l.Osszeg;
        }
    }

    /// <summary>OTP elektronikus csoportos átutalás 178 karakteres rekordokkal; a fejlécben az esedékesség napja</summary>
    class EOTP178Utalas : ElectraCSUtalas
    {
        public EOTP178Utalas(List<AtutalandoElem> atutalandok) : base(atutalandok, false) { }

        /// <summary>
        /// The records keep the base layout; only the final length, the prefix and the extension
        /// differ.
        /// </summary>
        protected override int RekordHossz => 178;
        protected override string Elotag => "otp";
        protected override string Kiterjesztes => "291";

        public bool Elkeszit(string utvonal, DateTime esedekes)
        {
            // No site code and no split; esedekes becomes the header value date, and because mkb
            // is false the code page is 852.
            return Keszit(utvonal, "", false, esedekes);
        }
    }
}
