using System.Collections.Generic;
using Ber.CustomControls.AtutalasiMegbizasControl;

namespace Ber
{
    /// <summary>
    /// Commerzbank: ugyanaz az .UNG állomány, mint az Oberbanké
    /// </summary>
    class CommerzbankUtalas : OberbankUtalas
    {
        public CommerzbankUtalas(List<AtutalandoElem> atutalandok) : base(atutalandok) { }
    }
}
