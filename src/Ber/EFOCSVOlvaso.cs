/*
 * Reads a semicolon-separated CSV of EFO rows and turns every line after the first into an EFOSor
 * record. Each check that fails appends a message to that record's FeldolgozasiEredmeny, and the
 * record is still returned. While reading, Beolvas counts the distinct tax IDs of error-free rows
 * that have no matching SZEMELY in the current company. SzemelyHozzaad then builds one SZEMELY
 * from a record, filling the fields the CSV lacks with fixed defaults, and saves it at once. Both
 * paths read Adatbazis.DB.vallalat, so a company must be loaded before either is called.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using ClassExtensions;
using Ber.Tábla;

namespace Ber
{
    public class EFOCSVOlvaso
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// One parsed CSV row. A null or empty FeldolgozasiEredmeny means every check passed;
        /// otherwise it holds the failed checks' messages, each ending in ". ".
        /// </summary>
        public struct EFOSor
        {
            public string CegAdoszam;
            public string Titulus;
            public string CsaladiNev;
            public string UtonevNevek;
            public string SzuletesiCsaladiNev;
            public string SzuletesiUtonevNevek;
            /// <summary>
            /// Set to true for any column-3 value other than "2", including an empty one.
            /// </summary>
            public bool Nem;
            public string Adoazonosito;
            public string TAJ;
            public string Allampolgarsag;
            public string AnyjaCsaladiNev;
            public string AnyjaUtonevNevek;
            public string SzuletesiHely;
            /// <summary>
            /// Filled first by the tax ID check, then replaced by column 9 when that column parses.
            /// </summary>
            public DateTime SzuletesiIdo;
            public string FoglalkoztatasModja;
            public DateTime KezdoDatum;
            public DateTime VegDatum;
            public int NapokSzama;
            public decimal KifizetettBer;
            public string FeldolgozasiEredmeny;
        }

        private readonly string  fileNev;

        /// <summary>
        /// Set by Beolvas and holds the count from the last call only.
        /// </summary>
        public int UjSzemelyekSzama { get; private set; }

        public EFOCSVOlvaso(string fileNev)
        {
            this.fileNev = fileNev;
        }

        /// <summary>
        /// Skips the first row as a header and adds every other row, including rows that failed
        /// checks. Example: a header plus three rows with the same unknown tax ID returns three
        /// records and sets UjSzemelyekSzama to 1.
        /// </summary>
        public List<EFOSor> Beolvas(string fileName)
        {
            var objReturn = new List<EFOSor>();

            var file = CSVReader.OlvasCSVFile(fileName, ';');

            var header = false;


            List<string> ujak = new List<string>();

            foreach (var row in file)
            {
                if (!header)
                {
                    header = true;
                }
                else
                {
                    var efosor = OlvasEFOSor(row);

                    objReturn.Add(efosor);

                    // Only rows without error messages are counted, and they are matched to
                    // existing people by exact ADOAZON equality.
                    if (efosor.FeldolgozasiEredmeny.NullOrEmpty() && Adatbazis.DB.vallalat.SZEMELY.FirstOrDefault(sz => sz.ADOAZON== efosor.Adoazonosito) == null)
                    {
                        ujak.Add(efosor.Adoazonosito);
                    }
                }
            }

            // Distinct makes repeated tax IDs in the file count as one new person.
            UjSzemelyekSzama = ujak.Distinct().Count();

            return objReturn;
        }

        /// <summary>
        /// Copies the record's values as they stand, sets empty or fixed defaults for address,
        /// contact and spouse data, and stamps the current user and time.
        /// </summary>
        public SZEMELY SzemelyHozzaad(EFOSor eFOSor)
        {
            SZEMELY sz = new SZEMELY();

            sz.VEZNEV = eFOSor.CsaladiNev;
            sz.UTONEV = eFOSor.UtonevNevek;
            // A null title becomes an empty string.
            sz.TITULUS = eFOSor.Titulus??"";
            sz.ADOAZON = eFOSor.Adoazonosito;
            sz.TAJ = eFOSor.TAJ;
            sz.NEVVALTDATUM = null;
            sz.LVEZNEV = eFOSor.SzuletesiCsaladiNev;
            sz.LUTONEV = eFOSor.SzuletesiUtonevNevek;
            sz.AVEZNEV = eFOSor.AnyjaCsaladiNev;
            sz.AUTONEV = eFOSor.AnyjaUtonevNevek;
            sz.SZULHELY = eFOSor.SzuletesiHely;
            sz.NEME = eFOSor.Nem;
            sz.ALLAMPOLG = eFOSor.Allampolgarsag;
            sz.ISKVEGZ = Allando.IskolaiVegzettseg.Ismeretlen;
            sz.IRSZAM = "";
            sz.HELYSEG = "";
            sz.KOZTNEV = "";
            sz.KOZTER = "utca";
            sz.HAZSZAM = "";
            sz.EPULET = "";
            sz.LEPCSO = "";
            sz.EMELET = "";
            sz.AJTO = "";
            sz.LEVVAN = false;
            sz.LIRSZAM = "";
            sz.LHELYSEG = "";
            sz.LKOZTNEV = "";
            sz.LKOZTER = "utca";
            sz.LHAZSZAM = "";
            sz.LEPULET = "";
            sz.LLEPCSO = "";
            sz.LEMELET = "";
            sz.LAJTO = "";
            sz.Diak = false;
            sz.SZULIDO = eFOSor.SzuletesiIdo;
            sz.TELEFON = "";
            sz.BANKSZ = "";
            sz.SzamlavezetoBankNeve = "";
            sz.EMAIL = "";

            sz.EKHOMaximum = 60000000;
            sz.EGTTagallambanBiztositott = false;
            sz.HozottEKHO = null;
            sz.NyugdijasIdoszakSzuneteltetes = false;
            sz.NyugdijasIdoszakSzunetKezdet = null;
            sz.NyugdijasIdoszakSzunetVeg = null;
            sz.NyugdijasIdoszakKezdet = null;
            sz.NyugdijasIdoszakVeg = null;

            sz.HazasTTipus = Allando.HazastarsTipus.Nincs0;
            sz.HazasTVezeteknev = "";
            sz.HazasTUtonev = "";
            sz.HazasTAdoazonosito = "";
            sz.HazasTValtozasDatum = null;
            sz.NYUGTSZ = "";
            sz.NYUGDKOD = Allando.NyugdijKod08.NemReszesul0;
            sz.MODDATE = DateTime.Now;
            sz.MODNEV = Globalis.Felhasznalo.Nev;


            // Adds the record to the company's people and saves immediately, so each call writes
            // to the database on its own.
            Adatbazis.DB.vallalat.SZEMELY.Add(sz);
            Adatbazis.DB.SaveDB(szemelySet: true, vallalatSet: true);

            return sz;
        }

        /// <summary>
        /// Column layout: 0 company tax number, 1 name, 2 birth name, 3 sex, 4 tax ID, 5 TAJ, 6
        /// citizenship, 7 mother's name, 8 birthplace, 9 birth date, 10 employment code, 11 and 12
        /// start and end dates, 13 days, 14 pay. Any exception, such as a row with fewer than 15
        /// columns, is caught. Fields set before the failure keep their values.
        /// </summary>
        private EFOSor OlvasEFOSor(string[] sor)
        {
            EFOSor ef = new EFOSor();

            try
            {
                ef.CegAdoszam = sor[0].Trim();
                // Exact string comparison, so a different format of the same number also fails.
                if (ef.CegAdoszam != Adatbazis.DB.vallalat.ADOSZAM)
                    ef.FeldolgozasiEredmeny += "A megadott adószám nem ehhez a vállalathoz tartozik. ";

                Segedeszkoz.NevBontas(sor[1], ref ef.Titulus, ref ef.CsaladiNev, ref ef.UtonevNevek);

                // Truncates to 30 characters first, then turns a lone "-" into empty, so "-"
                // counts as a missing name.
                ef.CsaladiNev =MinuszjelTorol(ef.CsaladiNev.Left(30));
                if(ef.CsaladiNev.NullOrEmpty())
                    ef.FeldolgozasiEredmeny += "Nincs családi név. ";

                ef.UtonevNevek = MinuszjelTorol(ef.UtonevNevek.Left(30));
                if (ef.UtonevNevek.NullOrEmpty())
                    ef.FeldolgozasiEredmeny += "Nincs utónév. ";

                string szuletesiTitulus = "";

                // The birth-name title is read into a throwaway local, which is reused for the
                // mother's name.
                Segedeszkoz.NevBontas(sor[2], ref szuletesiTitulus, ref ef.SzuletesiCsaladiNev, ref ef.SzuletesiUtonevNevek);

                ef.SzuletesiCsaladiNev = MinuszjelTorol(ef.SzuletesiCsaladiNev.Left(30));
                ef.SzuletesiUtonevNevek = MinuszjelTorol(ef.SzuletesiUtonevNevek.Left(30));

                if (sor[3].Trim() != "2")
                    ef.Nem = true; // 2-es a Nő

                ef.Adoazonosito = sor[4].Trim();
                // The check also yields a birth date through the ref parameter. A rejected ID is
                // cleared, so the row cannot match an existing person.
                if (!Segedeszkoz.AdoAzonositoEllenorzes(ef.Adoazonosito, ref ef.SzuletesiIdo))
                {
                    ef.FeldolgozasiEredmeny += "Hibás adóazonosító. ";
                    ef.Adoazonosito = "";
                }

                // Strips "=" and quote characters, so a cell written as ="123" reads as 123.
                ef.TAJ = sor[5].Trim().Replace("=", "").Replace("\"", "");
                if (!Segedeszkoz.TajSzamEllenorzes(ef.TAJ, true))
                {
                    ef.FeldolgozasiEredmeny += "Hibás TAJ-szám. ";
                    ef.TAJ = "";
                }

                ef.Allampolgarsag = sor[6].Trim();
                // "magyar" is matched case-insensitively. Other values must equal an AllamNev
                // exactly, and an unknown country leaves an empty code without adding an error.
                if (ef.Allampolgarsag.ToLower() == "magyar")
                    ef.Allampolgarsag = "348"; // Magyarország
                else
                {

                    Ber.Konstans.Orszag o = CSVReader.Orszag.FirstOrDefault(o1 => o1.AllamNev == ef.Allampolgarsag);
                    if (o != null)
                        ef.Allampolgarsag = o.OrszagAzon;
                    else
                        ef.Allampolgarsag = "";
                }

                Segedeszkoz.NevBontas(sor[7], ref szuletesiTitulus, ref ef.AnyjaCsaladiNev, ref ef.AnyjaUtonevNevek);
                ef.AnyjaCsaladiNev = MinuszjelTorol(ef.AnyjaCsaladiNev.Left(30));
                ef.AnyjaUtonevNevek = MinuszjelTorol(ef.AnyjaUtonevNevek.Left(30));

                ef.SzuletesiHely = MinuszjelTorol(sor[8].Trim().Left(30));

                // An unparsable column 9 keeps the date taken from the tax ID.
                ef.SzuletesiIdo = Segedeszkoz.DatumStringbol(sor[9].Trim()) ?? ef.SzuletesiIdo;

                // Only codes 03, 05, 06 and 07 are mapped. Any other value adds an error and stays
                // as the raw text.
                ef.FoglalkoztatasModja = sor[10].Trim().Replace("=", "").Replace("\"", "");
                if (ef.FoglalkoztatasModja=="03")
                    ef.FoglalkoztatasModja = Allando.FoglalkoztatasModja.MezogazdIdeny7;
                else if (ef.FoglalkoztatasModja=="05")
                    ef.FoglalkoztatasModja = Allando.FoglalkoztatasModja.TurisztIdeny8;
                else if (ef.FoglalkoztatasModja=="06")
                    ef.FoglalkoztatasModja = Allando.FoglalkoztatasModja.Alkalmi6;
                else if (ef.FoglalkoztatasModja=="07")
                    ef.FoglalkoztatasModja = Allando.FoglalkoztatasModja.FilmipariStatiszta9;
                else
                    ef.FeldolgozasiEredmeny += "Hibás foglalkoztatás jele mező. ";

                // The CSV gives month name and day without a year, so the payroll year is prefixed
                // and dots are removed: "március 5." becomes "<year> március 5". It is parsed with
                // hu-HU month names, then with en-GB ones. If both fail, the date stays
                // DateTime.MinValue.
                string datumStr = Globalis.szamfejtesiEv + " " + sor[11].Trim().Replace(".", "");

                if (
                    !DateTime.TryParseExact(datumStr, "yyyy MMMM d", new System.Globalization.CultureInfo("hu-HU"),
                                            System.Globalization.DateTimeStyles.AllowWhiteSpaces, out ef.KezdoDatum)
                    &&
                    !DateTime.TryParseExact(datumStr, "yyyy MMMM d", new System.Globalization.CultureInfo("en-GB"),
                                            System.Globalization.DateTimeStyles.AllowWhiteSpaces, out ef.KezdoDatum)
                    )
                    ef.FeldolgozasiEredmeny += "Hibás vagy hiányzó kezdő dátum. ";

                datumStr = Globalis.szamfejtesiEv + " " + sor[12].Trim().Replace(".", "");

                if (
                    !DateTime.TryParseExact(datumStr, "yyyy MMMM d", new System.Globalization.CultureInfo("hu-HU"),
                                            System.Globalization.DateTimeStyles.AllowWhiteSpaces, out ef.VegDatum)
                    &&
                    !DateTime.TryParseExact(datumStr, "yyyy MMMM d", new System.Globalization.CultureInfo("en-GB"),
                                            System.Globalization.DateTimeStyles.AllowWhiteSpaces, out ef.VegDatum)
                    )
                    ef.FeldolgozasiEredmeny += "Hibás vagy hiányzó vég dátum. ";

                // Days and pay are converted without adding any error message.
                ef.NapokSzama = Segedeszkoz.toInt(sor[13].Trim());
                ef.KifizetettBer = Segedeszkoz.toDecimal(sor[14].Trim());
            }
            catch{
                ef.FeldolgozasiEredmeny += "Nem feldolgozható vagy hiányzó adatmezők. ";
            }

            return ef;
        }

        /// <summary>
        /// Only a value that is exactly "-" after trimming becomes empty, and the untrimmed
        /// original is returned otherwise. A null argument throws from Trim.
        /// </summary>
        private string MinuszjelTorol(string ertek)
        {
            if (ertek.Trim() == "-")
                return "";

            return ertek;
        }

    }
}
