/*
 * Builds semicolon-separated bank transfer files with one line per transfer item. Elkeszit turns
 * each item into a TagoltSor. Subclasses can override Sor, Mezo, Fejlec, Elotag and Kiterjesztes
 * to change the column order, the text cleaning, the header line and the file name. MKBUtalas adds
 * a header and a fixed HUF column, and ElectraCSUtalas2 uppercases texts and removes Hungarian
 * accents.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ber.CustomControls.AtutalasiMegbizasControl;

namespace Ber
{
    /// <summary>
    /// Tagolt (pontosvesszős) átutalási állomány (pl. FHB): megbízásonként egy sor
    /// </summary>
    class TagoltUtalas : ElektronikusUtalas
    {
        /// <summary>
        /// Holds the already formatted texts of one line; Sor decides the order of their columns.
        /// </summary>
        protected struct TagoltSor
        {
            public string FizetoSzamla;
            public string KedvSzamla;
            public string KedvNev;
            public string Osszeg;       // egész forint
            public string Erteknap;     // éééé.hh.nn
            public string Kozlemeny;
        }

        public TagoltUtalas(List<AtutalandoElem> atutalandok) : base(atutalandok) { }

        protected virtual string Elotag => "tag";
        protected virtual string Kiterjesztes => "csv";
        /// <summary>
        /// Null means no header line is written.
        /// </summary>
        protected virtual string Fejlec => null;

        protected virtual string Sor(TagoltSor s)
        {
            return string.Join(";", s.FizetoSzamla, s.KedvSzamla, s.KedvNev, s.Osszeg, s.Erteknap, s.Kozlemeny);
        }

        /// <summary>
        /// Null becomes empty, and semicolons become commas so free text cannot add extra columns;
        /// "Kft; Bp " gives "Kft, Bp".
        /// </summary>
        protected virtual string Mezo(string s) => (s ?? "").Replace(";", ",").Trim();

        public bool Elkeszit(string utvonal)
        {
            // Select is lazy, so the lines are only built when Ment enumerates them.
            var sorok = Atutalandok.Select(a =>
            {
                TagoltSor s;
                s.FizetoSzamla = Szamla(a.FizetoSzamlaszamFormazott);
                s.KedvSzamla = Szamla(a.KedvSzamlaszamFormazott);
                s.KedvNev = Mezo(a.Kedvezmenyezett);
                s.Osszeg = ((long)a.Osszeg).ToString();
                // Dots in a custom date format are literal, so the separator does not depend on
                // the culture.
                s.Erteknap = Erteknap(a).ToString("yyyy.MM.dd");
                s.Kozlemeny = Mezo(a.Kozlemeny);
                return Sor(s);
            });
            if (Fejlec != null)
                sorok = new[] { Fejlec }.Concat(sorok);
            // Code page 1250 is the Windows Central European encoding, which contains the
            // Hungarian accented letters.
            return Ment(Path.Combine(utvonal, FileNev(Elotag, Kiterjesztes)), sorok, Encoding.GetEncoding(1250));
        }
    }

    /// <summary>MKB NetBankár csoportos import: fejléc sor, devizanem oszlop, más oszlopsorrend</summary>
    class MKBUtalas : TagoltUtalas
    {
        public MKBUtalas(List<AtutalandoElem> atutalandok) : base(atutalandok) { }

        protected override string Elotag => "mkbnb";
        protected override string Fejlec => "Terhelendő számla;Kedvezményezett neve;Jóváírandó számla;Összeg;Devizanem;Értéknap;Közlemény";

        protected override string Sor(TagoltSor s)
        {
            // Writes seven columns in the order of Fejlec: the name comes before the credited
            // account, and a constant HUF fills the currency column.
            return string.Join(";", s.FizetoSzamla, s.KedvNev, s.KedvSzamla, s.Osszeg, "HUF", s.Erteknap, s.Kozlemeny);
        }
    }

    /// <summary>Takarékszövetkezeti (pl. Bóly és Vidéke) CSV: a tagolt sorok nagybetűs, ékezet nélküli szövegekkel</summary>
    class ElectraCSUtalas2 : TagoltUtalas
    {
        public ElectraCSUtalas2(List<AtutalandoElem> atutalandok) : base(atutalandok) { }

        protected override string Elotag => "boly";

        protected override string Mezo(string s)
        {
            const string ekezetes = "ÁÉÍÓÖŐÚÜŰ", ekezettelen = "AEIOOOUUU";
            // The hu-HU ToUpper first turns lowercase accented letters into capitals. Both strings
            // have nine letters, so each index in one matches the same index in the other; "Kovács
            // Őrs" becomes "KOVACS ORS".
            return new string(base.Mezo(s).ToUpper(ClassExtensions.MyExtensions.Hu).Select(c => ekezetes.IndexOf(c) >= 0 ? ekezettelen[ekezetes.IndexOf(c)] : c).ToArray());
        }
    }
}
