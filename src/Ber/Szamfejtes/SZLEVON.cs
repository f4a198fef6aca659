using System;

namespace Ber
{
    public partial class SZLEVON
    {
        /// <summary>A ténylegesen levont összeg: a havi levonás, legfeljebb a még fennálló tartozás</summary>
        public void SzetosztasSzamitas()
        {
            decimal levonas = LEVOSSZEG ?? 0;
            TENYLEV = TARTOZAS == null ? levonas : Math.Min(levonas, Math.Max(TARTOZAS.Value, 0));
        }
    }
}
