/*
 * Caps the requested deduction at the recorded debt, floored at zero, when a debt exists.
 */
using System;

namespace Ber
{
    public partial class SZLEVON
    {
        public void SzetosztasSzamitas()
        {
            decimal levonas = LEVOSSZEG ?? 0;
            TENYLEV = TARTOZAS == null ? levonas : Math.Min(levonas, Math.Max(TARTOZAS.Value, 0));
        }
    }
}
