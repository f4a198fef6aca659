/*
 * Entity Framework Core entity classes for the payroll database, each exposed as a DbSet of
 * DbForintBer. They form a tree: VALLAL owns SZEMELY rows, and each SZEMELY owns JOGVISZONY rows
 * and SZJA data rows. Each JOGVISZONY owns SZAMFEJT, JOGEltartott and KilepoAdatlapAdat rows, and
 * each SZAMFEJT owns SZEJUT, SZNEMREND, SZLEVON, SZTBEL and SZTAVOL rows. SZEJUT also points to a
 * shared EGYEBJUT row. Every child carries an int foreign key beside its navigation property, and
 * the collections fill when DB loads the matching rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Ber
{
    // A bérprogram adatbázisának táblái (Entity Framework Core, PostgreSQL)

    public class VALLAL
    {
        /// <summary>
        /// Primary key; DB.Megnyit picks the row with the smallest value as the current company and
        /// copies it into Globalis.AktualisVAzon.
        /// </summary>
        [Key] public int VAZON { get; set; }
        public string VNEV { get; set; }
        public string VTIPUS { get; set; }
        public string ADOSZAM { get; set; }
        public string ADOAZON { get; set; }
        public string IRSZAM { get; set; }
        public string HELYSEG { get; set; }
        public string KOZTNEV { get; set; }
        public string KOZTER { get; set; }
        public string HAZSZAM { get; set; }
        public string BANKSZ { get; set; }
        /// <summary>
        /// Filled by fix-up when DB loads the company's SZEMELY rows; a freshly constructed object
        /// starts with an empty set, not null. DB.Jogviszonyok starts its walk here.
        /// </summary>
        public virtual ICollection<SZEMELY> SZEMELY { get; set; } = new HashSet<SZEMELY>();
    }

    /// <summary>
    /// Each person belongs to one company through VAZON, and every per-company filter in
    /// DB.AlaptablakSzamfejtesekFrissitese ends at this field.
    /// </summary>
    public class SZEMELY
    {
        [Key] public int SZEMAZON { get; set; }
        /// <summary>
        /// A plain int column holding the owning VALLAL's key; the ForeignKey attribute below ties
        /// it to the VALLAL navigation.
        /// </summary>
        public int VAZON { get; set; }
        [ForeignKey("VAZON")] public virtual VALLAL VALLAL { get; set; }
        /// <summary>
        /// Each of these collections is fed by its own Load call in
        /// DB.AlaptablakSzamfejtesekFrissitese.
        /// </summary>
        public virtual ICollection<JOGVISZONY> JOGVISZONY { get; set; } = new HashSet<JOGVISZONY>();
        public virtual ICollection<SzemelySZJAAdat> SzemelySZJAAdat { get; set; } = new HashSet<SzemelySZJAAdat>();
        public virtual ICollection<SZJAAdatlapAdat> SZJAAdatlapAdat { get; set; } = new HashSet<SZJAAdatlapAdat>();

        /// <summary>
        /// Written after the M prefix of each person's line in Nyomtatvany08.Ment, so a null value
        /// leaves just the prefix.
        /// </summary>
        public string ADOAZON { get; set; }
        public string TAJ { get; set; }
        public string TITULUS { get; set; }
        public string VEZNEV { get; set; }
        public string UTONEV { get; set; }
        public string SZULHELY { get; set; }
        public DateTime? SZULIDO { get; set; }
        /// <summary>
        /// Non-nullable bools such as this one get the database default false from
        /// DbForintBer.OnModelCreating.
        /// </summary>
        public bool NEME { get; set; }
        public DateTime? NEVVALTDATUM { get; set; }
        public string LVEZNEV { get; set; }
        public string LUTONEV { get; set; }
        public string AVEZNEV { get; set; }
        public string AUTONEV { get; set; }
        public string ALLAMPOLG { get; set; }
        public string ISKVEGZ { get; set; }
        public string IRSZAM { get; set; }
        public string HELYSEG { get; set; }
        public string KOZTNEV { get; set; }
        public string KOZTER { get; set; }
        public string HAZSZAM { get; set; }
        public string EPULET { get; set; }
        public string LEPCSO { get; set; }
        public string EMELET { get; set; }
        public string AJTO { get; set; }
        public bool LEVVAN { get; set; }
        public string LIRSZAM { get; set; }
        public string LHELYSEG { get; set; }
        public string LKOZTNEV { get; set; }
        public string LKOZTER { get; set; }
        public string LHAZSZAM { get; set; }
        public string LEPULET { get; set; }
        public string LLEPCSO { get; set; }
        public string LEMELET { get; set; }
        public string LAJTO { get; set; }
        public bool Diak { get; set; }
        public string TELEFON { get; set; }
        public string BANKSZ { get; set; }
        public string SzamlavezetoBankNeve { get; set; }
        public string EMAIL { get; set; }
        /// <summary>
        /// A non-nullable decimal, so it gets the database default 0; the nullable HozottEKHO below
        /// gets no default and stays null when unset.
        /// </summary>
        public decimal EKHOMaximum { get; set; }
        public bool EGTTagallambanBiztositott { get; set; }
        public decimal? HozottEKHO { get; set; }
        public bool NyugdijasIdoszakSzuneteltetes { get; set; }
        public DateTime? NyugdijasIdoszakSzunetKezdet { get; set; }
        public DateTime? NyugdijasIdoszakSzunetVeg { get; set; }
        public DateTime? NyugdijasIdoszakKezdet { get; set; }
        public DateTime? NyugdijasIdoszakVeg { get; set; }
        public string HazasTTipus { get; set; }
        public string HazasTVezeteknev { get; set; }
        public string HazasTUtonev { get; set; }
        public string HazasTAdoazonosito { get; set; }
        public DateTime? HazasTValtozasDatum { get; set; }
        public string NYUGTSZ { get; set; }
        public string NYUGDKOD { get; set; }
        /// <summary>
        /// A non-nullable DateTime with no database default, unlike the numeric and bool columns.
        /// </summary>
        public DateTime MODDATE { get; set; }
        public string MODNEV { get; set; }
    }

    /// <summary>
    /// Belongs to one SZEMELY through SZEMAZON; DB loads it by filtering on SZEMELY.VAZON.
    /// </summary>
    public class JOGVISZONY
    {
        [Key] public int JOGAZON { get; set; }
        public int SZEMAZON { get; set; }
        [ForeignKey("SZEMAZON")] public virtual SZEMELY SZEMELY { get; set; }
        /// <summary>
        /// DB.Megnyit and Nyomtatvany08.Kitolt reach every SZAMFEJT of the current company through
        /// this collection, via DB.Jogviszonyok.
        /// </summary>
        public virtual ICollection<SZAMFEJT> SZAMFEJT { get; set; } = new HashSet<SZAMFEJT>();
        public virtual ICollection<KilepoAdatlapAdat> KilepoAdatlapAdat { get; set; } = new HashSet<KilepoAdatlapAdat>();
        public virtual ICollection<JOGEltartott> JOGEltartott { get; set; } = new HashSet<JOGEltartott>();

        public string FoglalkozasJellege { get; set; }
        /// <summary>
        /// BELEPES and KILEPES are both nullable, so a row may have neither date set.
        /// </summary>
        public DateTime? BELEPES { get; set; }
        public DateTime? KILEPES { get; set; }
        public DateTime? SzemelyiKedvKezdete { get; set; }
        public DateTime? SzemelyiKedvVege { get; set; }
        public string KTGELSZ { get; set; }
        /// <summary>
        /// A nullable bool has three states, and null is distinct from false.
        /// </summary>
        public bool? HozottJarulekAdatokIgazolasra { get; set; }
        public decimal? HozottElozoNyugdijJarulekAlap { get; set; }
        public decimal? HozottElozoEgbiztJarulekAlap { get; set; }
        /// <summary>
        /// A nullable int, so unlike the non-nullable ints it gets no database default.
        /// </summary>
        public int? EltartottKedvMegosztasMod { get; set; }
    }

    /// <summary>
    /// A child of JOGVISZONY through JOGAZON; DB loads it through JOGVISZONY.SZEMELY.VAZON.
    /// </summary>
    public class JOGEltartott
    {
        [Key] public int JOGEltartottAZON { get; set; }
        public int JOGAZON { get; set; }
        [ForeignKey("JOGAZON")] public virtual JOGVISZONY JOGVISZONY { get; set; }
        public string Tipus { get; set; }
    }

    /// <summary>
    /// A row under one JOGVISZONY holding Cimke with a nullable decimal SzamErtek and a string
    /// StringErtek.
    /// </summary>
    public class KilepoAdatlapAdat
    {
        [Key] public int KilepoAdatlapAdatAZON { get; set; }
        public int JOGAZON { get; set; }
        [ForeignKey("JOGAZON")] public virtual JOGVISZONY JOGVISZONY { get; set; }
        public string Cimke { get; set; }
        public decimal? SzamErtek { get; set; }
        public string StringErtek { get; set; }
    }

    /// <summary>
    /// Same Cimke, SzamErtek and StringErtek shape as KilepoAdatlapAdat, but owned by a SZEMELY
    /// rather than a JOGVISZONY.
    /// </summary>
    public class SZJAAdatlapAdat
    {
        [Key] public int SZJAAdatlapAdatAZON { get; set; }
        public int SZEMAZON { get; set; }
        [ForeignKey("SZEMAZON")] public virtual SZEMELY SZEMELY { get; set; }
        public string Cimke { get; set; }
        public decimal? SzamErtek { get; set; }
        public string StringErtek { get; set; }
    }

    /// <summary>
    /// Owned by a SZEMELY through SZEMAZON. The numbered groups (suffixes 1 to 3, or 1 to 4 for the
    /// K91 limits) are separate columns, not a child table.
    /// </summary>
    public class SzemelySZJAAdat
    {
        [Key] public int SzemelySZJAAdatAZON { get; set; }
        public int SZEMAZON { get; set; }
        [ForeignKey("SZEMAZON")] public virtual SZEMELY SZEMELY { get; set; }
        public string IgazolasTipus { get; set; }
        public string Jelleg { get; set; }
        public bool VanHozottAdat { get; set; }
        public bool MunkaltatoNemVallaja { get; set; }
        public string K91Jogviszony { get; set; }
        /// <summary>
        /// A non-nullable int, so its database default is 0.
        /// </summary>
        public int RendelkezoNyilatkozatokSzama { get; set; }
        public bool K37Helyesbit { get; set; }
        public bool K71Helyesbit { get; set; }
        public bool K91Helyesbit { get; set; }
        public bool LakasKedvNyilatkozat { get; set; }
        public decimal K37Osszeg { get; set; }
        public string K71Kod1 { get; set; }
        public string K71Kod2 { get; set; }
        public string K71Kod3 { get; set; }
        public string K71Nev1 { get; set; }
        public string K71Nev2 { get; set; }
        public string K71Nev3 { get; set; }
        public decimal? K71Nevertek1 { get; set; }
        public decimal? K71Nevertek2 { get; set; }
        public decimal? K71Nevertek3 { get; set; }
        public string K71Kovetoen1 { get; set; }
        public string K71Kovetoen2 { get; set; }
        public string K71Kovetoen3 { get; set; }
        public bool K71Atalakit1 { get; set; }
        public bool K71Atalakit2 { get; set; }
        public bool K71Atalakit3 { get; set; }
        public decimal? K91Hatar60N1 { get; set; }
        public decimal? K91Hatar60N2 { get; set; }
        public decimal? K91Hatar60N3 { get; set; }
        public decimal? K91Hatar60N4 { get; set; }
        public decimal? K91Hatar125N1 { get; set; }
        public decimal? K91Hatar125N2 { get; set; }
        public decimal? K91Hatar125N3 { get; set; }
        public decimal? K91Hatar125N4 { get; set; }
        public string K110Iranyitoszam { get; set; } = ""; // Mono: a MaskedTextBox nem fogad null szöveget
        public string K110Helyseg { get; set; }
        public string K110KozteruletNeve { get; set; }
        public string K110KozteruletJellege { get; set; }
        public string K110Hazszam { get; set; }
        public string K110Epulet { get; set; }
        public string K110Lepcsohaz { get; set; }
        public string K110Emelet { get; set; }
        /// <summary>
        /// Starts as an empty string for the same reason as K110Iranyitoszam, while the other K110
        /// strings start as null.
        /// </summary>
        public string K110Ajto { get; set; } = "";

        /// <summary>
        /// Not stored. It reads the tracking state from the shared DB.DbForintBer context, so it
        /// needs DB.Megnyit to have run, and an object that context does not track reports
        /// Detached.
        /// </summary>
        [NotMapped]
        public Microsoft.EntityFrameworkCore.EntityState EntityState => Adatbazis.DB.DbForintBer.Entry(this).State;
    }

    /// <summary>
    /// Owned by a JOGVISZONY through JOGAZON, and parent of five child tables that each link back
    /// by SZAMFAZON.
    /// </summary>
    public class SZAMFEJT
    {
        [Key] public int SZAMFAZON { get; set; }
        public int JOGAZON { get; set; }
        [ForeignKey("JOGAZON")] public virtual JOGVISZONY JOGVISZONY { get; set; }
        /// <summary>
        /// DB loads these five collections through SZAMFEJT.JOGVISZONY.SZEMELY.VAZON.
        /// </summary>
        public virtual ICollection<SZEJUT> SZEJUT { get; set; } = new HashSet<SZEJUT>();
        public virtual ICollection<SZNEMREND> SZNEMREND { get; set; } = new HashSet<SZNEMREND>();
        public virtual ICollection<SZLEVON> SZLEVON { get; set; } = new HashSet<SZLEVON>();
        public virtual ICollection<SZTBEL> SZTBEL { get; set; } = new HashSet<SZTBEL>();
        public virtual ICollection<SZTAVOL> SZTAVOL { get; set; } = new HashSet<SZTAVOL>();

        /// <summary>
        /// These flags drive selection elsewhere: DB.Megnyit uses only AKTUALIS rows for the
        /// current date, and Nyomtatvany08.Kitolt keeps rows that are AKTUALIS and not HOKOZI.
        /// </summary>
        public bool AKTUALIS { get; set; }
        public bool HOKOZI { get; set; }
        /// <summary>
        /// Compared with the honap given to Nyomtatvany08, while the year there comes from
        /// SzamfejtesKezdet.
        /// </summary>
        public int IDOSZAK { get; set; }
        /// <summary>
        /// Non-nullable. SzamfejtesKezdet orders a person's rows in Nyomtatvany08, and
        /// SzamfejtesVeg feeds Globalis.AktualisSzamfejtesiDatum.
        /// </summary>
        public DateTime SzamfejtesKezdet { get; set; }
        public DateTime SzamfejtesVeg { get; set; }
        public DateTime? UtolsoMunkanap { get; set; }
        public string FOGJEL { get; set; }
        public string FOGMOD { get; set; }
        public bool OsztonDijas { get; set; }
        /// <summary>
        /// Non-nullable decimal columns in this class default to 0 in the database, while the
        /// nullable ones stay null until set.
        /// </summary>
        public decimal KIFIZETENDO { get; set; }

        public decimal? KeziAlapBer { get; set; }
        public decimal? AlapBer { get; set; }
        public decimal FizTavolletBere { get; set; }
        public decimal TeljesitmenyBer { get; set; }
        public decimal BerpotlekokBere { get; set; }
        public decimal BetegSzabEllatasDija { get; set; }
        public decimal BetegszabadsagKorrekcioPenz { get; set; }
        public decimal EKHOsJovedelem { get; set; }
        public decimal HallgatoiMunkSzerzAdomentesOsszegSZJA { get; set; }
        public decimal? KulfoldonDolgozikAdomentesOsszeg { get; set; }
        public decimal OsztondijasAdomentesOsszeg { get; set; }
        public decimal SzakmunkasTanuloAdomentesOsszegSZJA { get; set; }
        public decimal Anya4GyermekSZJAKedvOsszeg { get; set; }
        public decimal? Anya4GyermekSZJAKedvAtalanyOsszeg { get; set; }
        public decimal NemRendszereJovedelemDijaAnyak4GyerErv { get; set; }
        public decimal EgyebJuttatasokDijaAnyak4GyerErv { get; set; }
        public decimal? HazasKedvezmenyErteke { get; set; }
        public decimal? EltartottKedvezmenyErteke { get; set; }
        public decimal? SzemelyiKedvMerteke { get; set; }
        public decimal? SZJAMerteke { get; set; }
        public decimal? NyugdijJarulekAlap { get; set; }
        public decimal SZJAAlap { get; set; }
        public decimal? NemOsszevonandoOsztalekElolegSZJA { get; set; }
        public decimal? NemOsszevonandoOsztalekElolegOsszeg { get; set; }
        public decimal? OsszevontAdoAlap { get; set; }
        public decimal TermEgeszsegBiztJarulekAlap { get; set; }
        public decimal PenzbeliEgeszsegBiztJarulekAlap { get; set; }
        public decimal NyugdijjJarulekOsszeg { get; set; }
        public decimal TermEgeszsegBiztJarulekOsszeg { get; set; }
        public decimal PenzbeliEgeszsegBiztJarulekOsszeg { get; set; }
        public decimal? CsaladiKedvTermbenijarOsszeg { get; set; }
        public decimal? CsaladiKedvPenzbenijarOsszeg { get; set; }
        public decimal? CsaladiKedvNyugdijjarOsszeg { get; set; }
        public decimal SzochjMaganszemelyOsszeg { get; set; }
        public decimal NemOsszevonandoSZJA_ { get; set; }
        public decimal SZJALenemvonhatoOsszeg { get; set; }
        public string SZJALenemvonhatoKod { get; set; }
        public decimal EgyebOsztalekElolegAdoja { get; set; }
        public decimal OsszesBer { get; set; }
        public decimal EgyebJuttatasokDijaAdoAlapEgyeniJarulekKoteles { get; set; }
        public decimal EgyebJuttatasokDijaAdoAlap { get; set; }
        public decimal NemRendszeresJovedelemDija { get; set; }

        public decimal TeljesReszMunkValtasJarulekAranyElsoIdoszak { get; set; }
        public string AlkMinNyugdijKod { get; set; }
        public decimal? EKHOFelsoHatara { get; set; }
        public decimal EKHOEGTOsszeg { get; set; }
        public decimal EKHOMunkaadoOsszeg { get; set; }
        public decimal EKHONyugdijasOssszeg { get; set; }
        public decimal EKHOSZJAMaganszemelyOszeg { get; set; }
        public decimal EKHONyugdijjarulekMaganszemelyOsszeg { get; set; }
        public decimal EKHOTermEgbiztJarulekMaganszemelyOsszeg { get; set; }
        /// <summary>
        /// A non-nullable bool that defaults to false; EKHOHivatasosSportolo below is nullable and
        /// may be null.
        /// </summary>
        public bool EKHOsKozteherTeljesites { get; set; }
        public bool? EKHOHivatasosSportolo { get; set; }
        public decimal SzocHoAdoAlap { get; set; }
        public decimal SzocHoOsszeg { get; set; }
        public decimal? Alatt25PalyakezdoKedvOsszeg { get; set; }
        public decimal? TartosAllaskeresoKedvOsszeg { get; set; }
        public decimal? GyedetKovetoKedvOsszeg { get; set; }
        public decimal? GyedetKoveto3GYKedvOsszeg { get; set; }
        public decimal? SzabadValZonaKedvOsszeg { get; set; }
        public DateTime? SzochoKedvDatumtol { get; set; }
        public DateTime? SzochoKedvDatumig { get; set; }
        public decimal? SzochoKedv000SzazAlap { get; set; }
        public decimal? SzochoKedv050SzazAlap { get; set; }
        public decimal? SzochoKedv_KozfoglalkoztatasiKedvOsszeg { get; set; }
        public decimal? KutatokUtaniKedvOsszeg { get; set; }
        public decimal? DoktorjeloltUtaniKedvOsszeg { get; set; }
        public decimal? VedettKoruKedvOsszeg { get; set; }
        public decimal? MunkaeroPiacraKedvOsszeg { get; set; }
        public decimal? MunkaeroPiacra3GyerKedvOsszeg { get; set; }
        public decimal? SzakkepzNemIgenyloMunkKedvOsszeg { get; set; }
        public decimal? MegvaltozottMunkakepessegKedvOsszeg { get; set; }
        public bool? FEOR9esKedvezmeny { get; set; }
        public bool? MasikTagallambanBiztositott { get; set; }
        /// <summary>
        /// KeziLedolgozottNapokSzama is nullable while LedolgozottNapokSzama is not, so only the
        /// latter defaults to 0.
        /// </summary>
        public decimal? KeziLedolgozottNapokSzama { get; set; }
        public decimal LedolgozottNapokSzama { get; set; }
        public decimal EgyszerusitettKozteher { get; set; }
        public string EgyszKotelezoenFizBer { get; set; }

        public bool MegvaltozottMunkakepesseg { get; set; }
        public DateTime? MegvaltozottMunkakepessegDatumtol { get; set; }
        public DateTime? MegvaltozottMunkakepessegDatumig { get; set; }
        public decimal? SzakkepzesiJarulekKedvAlap { get; set; }
        public decimal? KIVAMegvaltozottMunkakepessegKedvOsszeg { get; set; }
        public decimal? KIVAKedvAlap { get; set; }
        public bool? JarAnya4GyermekKedvezmeny { get; set; }
        public DateTime? Anya4GyermekKedvKezdete { get; set; }
        public DateTime? Anya4GyermekKedvVege { get; set; }
    }

    /// <summary>
    /// Not tied to a company: DB loads every EGYEBJUT row, and SZEJUT rows of any company can point
    /// to the same one.
    /// </summary>
    public class EGYEBJUT
    {
        [Key] public int EGYEBAZON { get; set; }
        public string EGYEBNEV { get; set; }
        public decimal? LevonhatoEUR { get; set; }
        public string SzamitasiMod { get; set; }
    }

    /// <summary>
    /// A child of SZAMFEJT, and also of EGYEBJUT through EGYEBAZON. That key is a non-nullable int,
    /// so every row must point to an existing EGYEBJUT.
    /// </summary>
    public class SZEJUT
    {
        [Key] public int SZEJUTAZON { get; set; }
        public int SZAMFAZON { get; set; }
        [ForeignKey("SZAMFAZON")] public virtual SZAMFEJT SZAMFEJT { get; set; }
        public int EGYEBAZON { get; set; }
        [ForeignKey("EGYEBAZON")] public virtual EGYEBJUT EGYEBJUT { get; set; }
        public string SzamitasiMod { get; set; }
        public string AdatlapSor { get; set; }
        public decimal? KeziOsszeg { get; set; }
        public decimal? OSSZEG { get; set; }
        public decimal? KeziAdoAlap { get; set; }
        public decimal? AdoAlap { get; set; }
        public bool Anyak4GyermekNEMErvenyesitheto { get; set; }
        public bool OsztalekTipus { get; set; }
        /// <summary>
        /// These EKHO columns share their names with columns in SZAMFEJT; they are non-nullable and
        /// default to 0.
        /// </summary>
        public decimal EKHOsJovedelem { get; set; }
        public decimal EKHOEGTOsszeg { get; set; }
        public decimal EKHOMunkaadoOsszeg { get; set; }
        public decimal EKHONyugdijasOssszeg { get; set; }
        public decimal EKHOSZJAMaganszemelyOszeg { get; set; }
        public decimal EKHONyugdijjarulekMaganszemelyOsszeg { get; set; }
        public decimal EKHOTermEgbiztJarulekMaganszemelyOsszeg { get; set; }
    }

    /// <summary>
    /// A child of SZAMFEJT through SZAMFAZON, loaded by DB through the same navigation path as
    /// SZEJUT.
    /// </summary>
    public class SZNEMREND
    {
        [Key] public int SZNEMRENDAZON { get; set; }
        public int SZAMFAZON { get; set; }
        [ForeignKey("SZAMFAZON")] public virtual SZAMFEJT SZAMFEJT { get; set; }
        public string AdatlapSor { get; set; }
        public decimal? KeziOsszeg { get; set; }
        public decimal? OSSZEG { get; set; }
        public bool Anyak4GyermekNEMErvenyesitheto { get; set; }
    }

    public partial class SZLEVON
    {
        /// <summary>
        /// The class is declared partial, so it can be extended in another file without touching
        /// this mapping.
        /// </summary>
        [Key] public int SZLEVONAZON { get; set; }
        public int SZAMFAZON { get; set; }
        [ForeignKey("SZAMFAZON")] public virtual SZAMFEJT SZAMFEJT { get; set; }
        public string MEGNEVEZES { get; set; }
        public string HatarozatSzam { get; set; }
        public string AdatlapSor { get; set; }
        /// <summary>
        /// The three amounts are nullable and get no database default.
        /// </summary>
        public decimal? LEVOSSZEG { get; set; }
        public decimal? TARTOZAS { get; set; }
        public decimal? TENYLEV { get; set; }
    }

    /// <summary>
    /// A child of SZAMFEJT through SZAMFAZON; NyugdijJarKoteles defaults to false in the database.
    /// </summary>
    public class SZTBEL
    {
        [Key] public int SZTBELAZON { get; set; }
        public int SZAMFAZON { get; set; }
        [ForeignKey("SZAMFAZON")] public virtual SZAMFEJT SZAMFEJT { get; set; }
        public decimal? ELLATAS { get; set; }
        public bool NyugdijJarKoteles { get; set; }
    }

    /// <summary>
    /// A child of SZAMFEJT through SZAMFAZON.
    /// </summary>
    public class SZTAVOL
    {
        [Key] public int SZTAVOLAZON { get; set; }
        public int SZAMFAZON { get; set; }
        [ForeignKey("SZAMFAZON")] public virtual SZAMFEJT SZAMFEJT { get; set; }
        /// <summary>
        /// A plain int column with no navigation or foreign key, so it gets the database default 0.
        /// </summary>
        public int TAVOKAZ { get; set; }
        public decimal? NapokSzama { get; set; }
    }
}
