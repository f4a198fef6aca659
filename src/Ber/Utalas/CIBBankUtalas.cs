/*
 * Builds two import formats from the same transfer list: a tab-separated .inp file whose values
 * arrive already prepared in TagoltSor, and an Excel 2003 XML workbook assembled line by line.
 * Both use the same seven columns in the same order, with the currency fixed to HUF.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using Ber.CustomControls.AtutalasiMegbizasControl;

namespace Ber
{
    /// <summary>
    /// CIB eBank forint átutalás importja (.INP): tabulátorral tagolt sorok, fejléccel
    /// </summary>
    class CIBBankUtalas : TagoltUtalas
    {
        public CIBBankUtalas(List<AtutalandoElem> atutalandok) : base(atutalandok) { }

        protected override string Elotag => "cib";
        protected override string Kiterjesztes => "inp";
        /// <summary>
        /// The header column order must match the order in which Sor writes the values.
        /// </summary>
        protected override string Fejlec => "Kedvezményezett neve\tKedvezményezett számlaszáma\tÖsszeg\tDevizanem\tKözlemény\tÉrtéknap\tTerhelendő számla";

        protected override string Sor(TagoltSor s)
        {
            // Currency is always HUF; the remaining values come already formatted from TagoltSor.
            return string.Join("\t", s.KedvNev, s.KedvSzamla, s.Osszeg, "HUF", s.Kozlemeny, s.Erteknap, s.FizetoSzamla);
        }
    }

    /// <summary>
    /// CIB eBank Excel-importja: Excel 2003 XML munkalap (SpreadsheetML), megbízásonként egy sor
    /// </summary>
    class CIBBankExcelUtalas : ElektronikusUtalas
    {
        public CIBBankExcelUtalas(List<AtutalandoElem> atutalandok) : base(atutalandok) { }

        /// <summary>
        /// SecurityElement.Escape turns &amp;, &lt;, &gt;, quotes and apostrophes into XML entities
        /// so names and remarks cannot break the markup; null becomes an empty cell.
        /// </summary>
        static string Cella(string ertek, bool szam = false) =>
            "<Cell><Data ss:Type=\"" + (szam ? "Number" : "String") + "\">" + SecurityElement.Escape(ertek ?? "") + "</Data></Cell>";

        public bool Elkeszit(string utvonal)
        {
            var sorok = new List<string>
            {
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>",
                "<?mso-application progid=\"Excel.Sheet\"?>",
                "<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">",
                "<Worksheet ss:Name=\"Atutalasok\"><Table>",
                "<Row>" + string.Concat(new[] { "Kedvezményezett neve", "Kedvezményezett számlaszáma", "Összeg", "Devizanem", "Közlemény", "Értéknap", "Terhelendő számla" }.Select(f => Cella(f))) + "</Row>"
            };
            // The amount is cast to long, which drops any fraction, and is written as a Number
            // cell; account numbers lose their dashes and spaces and stay String cells, which
            // keeps leading zeros.
            sorok.AddRange(Atutalandok.Select(a => "<Row>" + Cella(a.Kedvezmenyezett) + Cella(Szamla(a.KedvSzamlaszamFormazott)) + Cella(((long)a.Osszeg).ToString(), true)
                + Cella("HUF") + Cella(a.Kozlemeny) + Cella(Erteknap(a).ToString("yyyy.MM.dd")) + Cella(Szamla(a.FizetoSzamlaszamFormazott)) + "</Row>"));
            sorok.Add("</Table></Worksheet></Workbook>");
            // UTF-8 without a byte-order mark, matching the encoding declared in the first line.
            return Ment(Path.Combine(utvonal, FileNev("cibx", "xls")), sorok, new UTF8Encoding(false));
        }
    }
}
