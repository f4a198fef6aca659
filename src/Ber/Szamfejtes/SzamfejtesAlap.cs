/*
 * Computes SzocHoOsszeg and the related allowance fields on a SZAMFEJT row and writes every result
 * back into that row. The base class exposes the row's period and static checks on it.
 * SzamfejtesAlkalmazott.Szamol clears the allowance fields whose helper checks fail, computes
 * SzocHoOsszeg as the rounded base times the period's percentage minus the rounded allowances, and
 * then calls LevonasSzetosztas.
 */
using System;
using System.Linq;
using ClassExtensions;

namespace Ber
{
    public abstract partial class Szamfejtes
    {
        protected SZAMFEJT szDB;

        protected DateTime SzamfejtesKezdet => szDB.SzamfejtesKezdet;
        protected DateTime SzamfejtesVeg => szDB.SzamfejtesVeg;
        /// <summary>
        /// IDOSZAK of the row; Szamol passes it to select the percentage.
        /// </summary>
        protected int honap => szDB.IDOSZAK;

        protected Szamfejtes(SZAMFEJT sz)
        {
            szDB = sz;
        }

        public abstract void Szamol();

        public static bool NyugdijasAlkalmazottF(SZAMFEJT sz)
        {
            // True only when both the employment type is in AlkalmazottJellegek and the mode is
            // Nyugdijas3.
            return AlkalmazottJellegek.Contains(sz.FOGJEL) && sz.FOGMOD == Allando.FoglalkoztatasModja.Nyugdijas3;
        }

        public static bool VaneIgenybevettSzochoKedv(SZAMFEJT sz)
        {
            // Any non-null amount counts as claimed, including zero; only null means unclaimed.
            return new[] { sz.SzochoKedv000SzazAlap, sz.SzochoKedv050SzazAlap, sz.MegvaltozottMunkakepessegKedvOsszeg }
                   .Concat(EgyebSzochoKedvezmenyek(sz)).Any(k => k != null);
        }

        protected static decimal?[] EgyebSzochoKedvezmenyek(SZAMFEJT sz)
        {
            // Nullable values let callers tell an unclaimed allowance (null) from a claimed zero;
            // Szamol sums the non-null ones.
            return new[] { sz.Alatt25PalyakezdoKedvOsszeg, sz.TartosAllaskeresoKedvOsszeg, sz.GyedetKovetoKedvOsszeg,
                           sz.GyedetKoveto3GYKedvOsszeg, sz.SzabadValZonaKedvOsszeg, sz.SzochoKedv_KozfoglalkoztatasiKedvOsszeg,
                           sz.KutatokUtaniKedvOsszeg, sz.DoktorjeloltUtaniKedvOsszeg, sz.VedettKoruKedvOsszeg,
                           sz.MunkaeroPiacraKedvOsszeg, sz.MunkaeroPiacra3GyerKedvOsszeg, sz.SzakkepzNemIgenyloMunkKedvOsszeg };
        }
    }

    /// <summary>
    /// Alkalmazott számfejtése: a megváltozott munkaképességűek kedvezményei és a levonások szétosztása
    /// </summary>
    public class SzamfejtesAlkalmazott : Szamfejtes
    {
        public SzamfejtesAlkalmazott(SZAMFEJT sz) : base(sz) { }

        public static bool VanEKHOSzerintAdozoResz(SZAMFEJT sz)
        {
            // True when the row itself or any of its SZEJUT entries has a nonzero EKHOsJovedelem.
            return sz.EKHOsJovedelem != 0 || sz.SZEJUT.Any(s => s.EKHOsJovedelem != 0);
        }

        public override void Szamol()
        {
            decimal szochoKedvezmeny = 0;
            var egyebKedvezmenyek = EgyebSzochoKedvezmenyek(szDB).Where(k => k != null).ToList();
            // The helper may write into szochoKedvezmeny through ref, which starts at 0; when it
            // returns false, its allowance amount is cleared.
            if (!SzocHoKedv_MegvaltozottMunkakepesseg(ref szochoKedvezmeny, szDB.SzocHoAdoAlap))
            {
                szDB.MegvaltozottMunkakepessegKedvOsszeg = null;
                // a közös alapot és időszakot a többi kedvezmény is használja
                if (egyebKedvezmenyek.Count == 0)
                {
                    szDB.SzochoKedv000SzazAlap = null;
                    szDB.SzochoKedvDatumtol = szDB.SzochoKedvDatumig = null;
                }
            }
            // Kerekit is applied separately to the tax, to this allowance and to the sum of the
            // other allowances before the subtraction, so each part is rounded on its own.
            szDB.SzocHoOsszeg = (szDB.SzocHoAdoAlap * Allando.SzocialHozzajarulasiAdoSzazalekH(honap) / 100).Kerekit() - szochoKedvezmeny.Kerekit()
                                - egyebKedvezmenyek.Sum(k => k.Value).Kerekit();

            decimal? szakkepzesiKedvezmeny = null;
            // When the check fails, only the allowance base is cleared.
            if (!SzakkepzesiHozzajarulas_MegvaltozottMunkakepesseg(ref szakkepzesiKedvezmeny, szDB.OsszesBer))
                szDB.SzakkepzesiJarulekKedvAlap = null;

            decimal? kivaKedvezmeny = null;
            // A chained assignment clears both the amount and the base.
            if (!KIVA_MegvaltozottMunkakepesseg(ref kivaKedvezmeny, szDB.OsszesBer))
                szDB.KIVAMegvaltozottMunkakepessegKedvOsszeg = szDB.KIVAKedvAlap = null;

            // Runs last, after all tax fields on szDB have been set.
            LevonasSzetosztas();
        }
    }
}
