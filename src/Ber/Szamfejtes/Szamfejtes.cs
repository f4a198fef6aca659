/*
 * Part of an abstract payroll class that groups employment-kind constants into four lists and
 * computes three capped discounts when the szDB record's MegvaltozottMunkakepesseg flag is set and
 * its date window overlaps the period SzamfejtesKezdet–SzamfejtesVeg. Each discount method writes
 * its amounts back into szDB, which all members share. LevonasSzetosztas recomputes each deduction
 * and then saves, and VanAnyak4gyermekKedv tests another flag against a date window.
 */
using ClassExtensions;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Adatbazis;
using static ClassExtensions.MyExtensions;

namespace Ber
{
    public abstract partial class Szamfejtes
    {
        private static readonly log4net.ILog log
                            = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public enum Tipus
        {
            Vallalkozo,
            Alkalmazott,
            Egyeb,
            Egyszerusitett
        }

        /// <summary>
        /// The field is readonly, but the list's contents can still be changed at runtime.
        /// </summary>
        public static readonly List<string> AlkalmazottJellegek
                = new List<string>() { Allando.FoglalkoztatasJellege.Alkalmazott2,
                                        Allando.FoglalkoztatasJellege.Bedolgozo7,
                                        Allando.FoglalkoztatasJellege.SzakmunkasTanulo3,
                                        Allando.FoglalkoztatasJellege.Kozfoglalkoztatott4};
        public static readonly List<string> EgyebJellegek
                = new List<string>() { Allando.FoglalkoztatasJellege.Egyeb5 };

        public static readonly List<string> EgyszerusitettJellegek
                = new List<string>() { Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztatas6 };

        public static readonly List<string> VallalkozoJellegek
                = new List<string>() { Allando.FoglalkoztatasJellege.Ostermelo_Vallalkozo1 };

        /// <summary>
        /// Returns false, leaving Kedvezmeny unchanged, if the flag is off or the window misses the
        /// period. A null Datumig means no end date, and a null Datumtol lifts the comparison to
        /// false, so it never excludes.
        /// </summary>
        protected bool SzocHoKedv_MegvaltozottMunkakepesseg(ref decimal Kedvezmeny, decimal SzocHoAdoAlap)
        {
            if (!szDB.MegvaltozottMunkakepesseg) return false;
            if (szDB.MegvaltozottMunkakepessegDatumig != null && szDB.MegvaltozottMunkakepessegDatumig < SzamfejtesKezdet) return false;
            if (szDB.MegvaltozottMunkakepessegDatumtol > SzamfejtesVeg) return false;
            decimal MaxAdoAlap = new decimal(322000);
            // Kedvezmeny is returned unrounded, while the stored copy is rounded. For a base of
            // 400000, the cap gives 322000 × monthly percent / 100.
            Kedvezmeny = Math.Min(MaxAdoAlap, SzocHoAdoAlap) * Allando.SzocHoKedv_MegvaltozottMunkakepKedvSzazalek(honap) / 100;
            szDB.MegvaltozottMunkakepessegKedvOsszeg = Kedvezmeny.Kerekit();
            szDB.SzochoKedv000SzazAlap = Math.Min(MaxAdoAlap, SzocHoAdoAlap).Kerekit();
            // The start is clipped to the period start. A null Datumtol becomes MinValue, so
            // SzamfejtesKezdet is used.
            szDB.SzochoKedvDatumtol = (szDB.MegvaltozottMunkakepessegDatumtol ?? DateTime.MinValue) > SzamfejtesKezdet
                                                    ? (szDB.MegvaltozottMunkakepessegDatumtol ?? DateTime.MinValue)
                                                    : SzamfejtesKezdet;
            // The end is clipped the same way. A null Datumig becomes MaxValue and falls to
            // SzamfejtesVeg, so the inner MinValue fallback is never reached.
            szDB.SzochoKedvDatumig = (szDB.MegvaltozottMunkakepessegDatumig ?? DateTime.MaxValue) < SzamfejtesVeg
                                                    ? (szDB.MegvaltozottMunkakepessegDatumig ?? DateTime.MinValue)
                                                    : SzamfejtesVeg;
            return true;
        }

        /// <summary>
        /// Same eligibility checks as above. For example, 200000 × 1.5 / 100 = 3000, left
        /// unrounded.
        /// </summary>
        protected bool SzakkepzesiHozzajarulas_MegvaltozottMunkakepesseg(ref decimal? Kedvezmeny, decimal BruttoAlap)
        {
            if (!szDB.MegvaltozottMunkakepesseg) return false;
            if (szDB.MegvaltozottMunkakepessegDatumig != null && szDB.MegvaltozottMunkakepessegDatumig < SzamfejtesKezdet) return false;
            if (szDB.MegvaltozottMunkakepessegDatumtol > SzamfejtesVeg) return false;
            decimal MaxAdoAlap = new decimal(322000);
            Kedvezmeny = Math.Min(MaxAdoAlap, BruttoAlap) * new decimal(1.5) / 100;
            szDB.SzakkepzesiJarulekKedvAlap = Math.Min(BruttoAlap, MaxAdoAlap).Kerekit();
            return true;
        }

        protected bool KIVA_MegvaltozottMunkakepesseg(ref decimal? Kedvezmeny, decimal BruttoAlap)
        {
            if (!szDB.MegvaltozottMunkakepesseg) return false;
            if (szDB.MegvaltozottMunkakepessegDatumig != null && szDB.MegvaltozottMunkakepessegDatumig < SzamfejtesKezdet) return false;
            if (szDB.MegvaltozottMunkakepessegDatumtol > SzamfejtesVeg) return false;
            decimal MaxAdoAlap = new decimal(322000);
            // For a base of 500000, the cap gives 322000 × 12 / 100 = 38640, which is rounded
            // before it is stored and returned.
            Kedvezmeny = Math.Min(BruttoAlap, MaxAdoAlap) * 12 / 100;
            Kedvezmeny = Kedvezmeny.Kerekit();
            szDB.KIVAMegvaltozottMunkakepessegKedvOsszeg = Kedvezmeny;
            szDB.KIVAKedvAlap = Math.Min(BruttoAlap, MaxAdoAlap).Kerekit();
            return true;
        }

        protected void LevonasSzetosztas()
        {
            // Each deduction is recomputed first, so the single save below writes every result.
            foreach (var l in szDB.SZLEVON)
            {
                l.SzetosztasSzamitas();
            }
            DB.SaveDB(UpdateELMARADTmezoiis: true, csakSZVALT: true, csakSZEJUT: false);
        }
        /// <summary>
        /// The date bounds come from szDB's own period fields. A null start or end lifts the
        /// comparison to false, so it never excludes.
        /// </summary>
        public bool VanAnyak4gyermekKedv { get => szDB.JarAnya4GyermekKedvezmeny == true
                                                 && szDB.JOGVISZONY.SZEMELY.NEME == false
                                                 && !(szDB.Anya4GyermekKedvKezdete > szDB.SzamfejtesVeg)
                                                 && !(szDB.Anya4GyermekKedvVege < szDB.SzamfejtesKezdet);
        }
    }
}
