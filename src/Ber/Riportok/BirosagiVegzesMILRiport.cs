/*
 * Builds the two data sources for a report about one employment relationship. The first is a
 * single-row "DataSet" holding employer, employee, absence and debt text; the second is a
 * "Hatarozat" list, which is passed through exactly as the caller gave it. The constructor chooses
 * one of two RDLC definitions from a flag. AdatForras then looks up the relationship by its
 * identifier and flattens it into an anonymous object. If no relationship matches, the first
 * source is an empty list, but the decision list is still supplied.
 */
namespace Ber
{
    using Adatbazis;
    using ClassExtensions;
    using Microsoft.Reporting.WinForms;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class BirosagiVegzesMILRiport:RiportAlap
    {
        /// <summary>
        /// Identifier compared with JOGAZON in AdatForras to find the employment relationship.
        /// </summary>
        int JogAzon;
        List<Hatarozat> Hatarozatok;
        /// <summary>
        /// Count printed in the debt sentence. It is taken from the caller and is separate from
        /// Hatarozatok, so it is not derived from the list's Count.
        /// </summary>
        int HatarozatDarabszam;

        public string Cegnev { get; set; }
        public string CegCim { get; set; }
        public string CegAdoszam { get; set; }
        public string SzemelyNev{ get; set; }
        public string SzuletesiNev { get; set; }
        public string TAJ{ get; set; }
        public string SzemelyCim { get; set; }
        public string AnyjaNeve { get; set; }
        public string Adozaonosito { get; set; }
        public string SzuletesiHely { get; set; }
        public string SzuletesiDatum { get; set; }
        public string JoviszonyIdotartam { get; set; }
        public string TartozasokSzoveg { get; set; }
        public string BetegszabNap { get; set; }
        public string Varos_Datum { get; set; }

        /// <summary>
        /// One row of the "Hatarozat" data source.
        /// </summary>
        public struct Hatarozat
        {
            public string HatarozatSzam { get; set; }
            public string Szoveg { get; set; }
        }

        public BirosagiVegzesMILRiport(int jogAzon,List<Hatarozat> hatarozatok,bool MILlap,int hatarozatDarabszam)
        {
            JogAzon = jogAzon;
            Hatarozatok = hatarozatok;
            HatarozatDarabszam = hatarozatDarabszam;

            // True selects MILReport.rdlc and false selects TartozasIgazolasReport.rdlc; both
            // receive the same two data source names.
            if (MILlap)
            {
                DefinicioNev = "MILReport.rdlc";
            }
            else
            {
                DefinicioNev="TartozasIgazolasReport.rdlc";

            }
            AdatForrasNev = "DataSet";
        }

        public override List<ReportDataSource> AdatForras()
        {
            DB.AlaptablakSzamfejtesekFrissitese();

            ReportDataSource ReportDataSource = new ReportDataSource();
            ReportDataSource.Name = AdatForrasNev;

            // FirstOrDefault yields null when no relationship has this identifier; both the
            // absence sum and the header row check for that.
            var jogviszony = DB.Jogviszonyok().FirstOrDefault(j => j.JOGAZON == JogAzon);

            String TartozasOsszesen ="";

            // Whether the list is empty chooses the sentence, but the number shown comes from
            // HatarozatDarabszam, formatted by toStringOsszeg, e.g. "... 3 db".
            if (Hatarozatok.Count == 0)
            {
                TartozasOsszesen = "A foglalkoztatott béréből jogerős határozat vagy jogszabály alapján levonandó tartozás nincs.";
            }
            else
            {
                TartozasOsszesen = "A foglalkoztatott bérét terhelő tartozások: " + HatarozatDarabszam.toStringOsszeg() + " db";
            }

            // Sums NapokSzama of absence records with TAVOKAZ 16 over payrolls that have AKTUALIS
            // set and HOKOZI clear, e.g. records of 5 and 3 days give 8. It is an empty string
            // when there is no relationship.
            String SzabiNapok = jogviszony == null ? "" : jogviszony.SZAMFEJT.Where(sz => sz.AKTUALIS && !sz.HOKOZI).SelectMany(s=>s.SZTAVOL).Where(ek => ek.TAVOKAZ == 16).Sum(ek=>ek.NapokSzama).toStringHu();

            List<object> dataSource = new List<object>();
            if (jogviszony != null)
            {
                // The report binds fields by property name, so these names must match the fields
                // of the RDLC's DataSet.
                var A = new
                {
                    Cegnev = DB.vallalat.VNEV,
                    CegCim = Segedeszkoz.TeljesCim(DB.vallalat),
                    CegAdoszam = Segedeszkoz.AdoszamFormazasa(DB.vallalat.ADOSZAM),
                    SzemelyNev = Segedeszkoz.TeljesNev(jogviszony.SZEMELY, Segedeszkoz.NevTipus.Mostani),
                    SzuletesiNev = Segedeszkoz.TeljesNev(jogviszony.SZEMELY, Segedeszkoz.NevTipus.Szuletesi),
                    SzemelyCim = Segedeszkoz.TeljesCim(jogviszony.SZEMELY),
                    Adozaonosito = jogviszony.SZEMELY.ADOAZON,
                    TAJ = Segedeszkoz.TAJFormazas(jogviszony.SZEMELY.TAJ),
                    AnyjaNeve = Segedeszkoz.TeljesNev(jogviszony.SZEMELY, Segedeszkoz.NevTipus.Anyja),
                    SzuletesiHely = jogviszony.SZEMELY.SZULHELY,
                    SzuletesiDatum = jogviszony.SZEMELY.SZULIDO.toStringSpecHu(true),
                    JoviszonyIdotartam = jogviszony.BELEPES.toStringSpecHu(false) + "-tól  " + jogviszony.KILEPES.toStringSpecHu(false) + "-ig",
                    BetegszabNap = SzabiNapok,
                    TartozasokSzoveg = TartozasOsszesen,
                    Varos_Datum = jogviszony.SZEMELY.VALLAL.HELYSEG + ", " + Globalis.AktualisSzamfejtesiDatum.toStringSpecHu(true)
                };
                dataSource.Add(A);
            }

            ReportDataSource.Value = dataSource;
            
            // This name is fixed, while the first source's name comes from AdatForrasNev.
            ReportDataSource ReportDataSource2 = new ReportDataSource();
            ReportDataSource2.Name = "Hatarozat";
            ReportDataSource2.Value = Hatarozatok;

            return new List<ReportDataSource>() { ReportDataSource, ReportDataSource2 };
        }



    }
}
