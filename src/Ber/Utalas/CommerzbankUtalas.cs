using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ber.CustomControls.AtutalasiMegbizasControl;

namespace Ber
{
    /// <summary>
    /// Commerzbank: SWIFT MT100 formájú megbízások (:20: hivatkozás, :32A: értéknap, deviza, összeg, :50: megbízó, :59: kedvezményezett, :70: közlemény)
    /// </summary>
    class CommerzbankUtalas : ElektronikusUtalas
    {
        struct MT100
        {
            public string Hivatkozas;       // :20:
            public string ErteknapOsszeg;   // :32A: ééhhnnHUF összeg,
            public string Megbizo;          // :50:
            public string Kedvezmenyezett;  // :59:
            public string Kozlemeny;        // :70: legfeljebb 4 x 35
        }

        public CommerzbankUtalas(List<AtutalandoElem> atutalandok) : base(atutalandok) { }

        public bool Elkeszit(string utvonal)
        {
            var sorok = new List<string>();
            int n = 0;
            foreach (var a in Atutalandok)
            {
                MT100 m;
                m.Hivatkozas = ":20:" + Globalis.AktualisSzamfejtesiDatum.ToString("yyyyMMdd") + (++n).ToString("D4");
                m.ErteknapOsszeg = ":32A:" + Erteknap(a).ToString("yyMMdd") + "HUF" + (long)a.Osszeg + ",";
                m.Megbizo = ":50:/" + Szamla(a.FizetoSzamlaszamFormazott) + "\r\n" + a.CegNev;
                m.Kedvezmenyezett = ":59:/" + Szamla(a.KedvSzamlaszamFormazott) + "\r\n" + a.Kedvezmenyezett + "\r\n" + a.KedvezmenyezettCime;
                m.Kozlemeny = ":70:" + string.Join("\r\n", Enumerable.Range(0, 4).Select(i => KozlemenyResz(a.Kozlemeny, i, 35).TrimEnd()).Where(s => s != ""));
                sorok.AddRange(new[] { m.Hivatkozas, m.ErteknapOsszeg, m.Megbizo, m.Kedvezmenyezett, m.Kozlemeny, "-" });
            }
            return Ment(Path.Combine(utvonal, FileNev("cb", "txt")), sorok, Encoding.GetEncoding(1250));
        }
    }
}
