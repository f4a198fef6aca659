using System;

namespace Ber.CustomControls.AtutalasiMegbizasControl
{
    /// <summary>
    /// Egy átutalási megbízás: a fizető és a kedvezményezett számlája, az összeg, a dátumok és a közlemény
    /// </summary>
    public class AtutalandoElem
    {
        public string FizetoSzamlaszamFormazott { get; set; }
        public string CegNev { get; set; }
        public string KedvSzamlaszamFormazott { get; set; }
        public string Kedvezmenyezett { get; set; }
        public string KedvezmenyezettCime { get; set; }
        public decimal Osszeg { get; set; }
        public DateTime? MegbizasKelte { get; set; }
        public DateTime? ErtekNap { get; set; }
        public string Kozlemeny { get; set; }
    }
}
