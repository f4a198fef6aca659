/*
 * Checks every bank transfer file writer against the same three transfers: file name, code page,
 * line count, record length and field layout. Each test instance writes into its own temp folder,
 * and Sorok reads a named file from it with a given code page. The third transfer has no ErtekNap,
 * and the writers are expected to put 2020.10.31 there. The 272000.40 amount is written as 272000,
 * so the expected total is 847000.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Ber.CustomControls.AtutalasiMegbizasControl;
using Xunit;

namespace Ber.Tests
{
    public class UtalasFormatumTeszt : TesztAdatbazis
    {
        /// <summary>
        /// Longer than 70 characters, so the tests can check truncation to 70 and splitting into
        /// 35-character pieces.
        /// </summary>
        const string Hosszu = "2020. október havi munkabér és a szeptemberi túlóra elszámolása, valamint a jutalom előlege";
        /// <summary>
        /// A new GUID folder per test instance keeps each test's files apart from the others.
        /// </summary>
        readonly string mappa = Path.Combine(Path.GetTempPath(), "utalas_" + Guid.NewGuid(), "uj");

        static List<AtutalandoElem> Atutalasok() => new List<AtutalandoElem>
        {
            new AtutalandoElem { FizetoSzamlaszamFormazott = "11735005-20512345-00000000", CegNev = "Minta Kft.", KedvSzamlaszamFormazott = "11773016-11111111-00000000",
                                 Kedvezmenyezett = "Kovács Anna", KedvezmenyezettCime = "6720 Szeged, Tisza Lajos körút 12.", Osszeg = 272000.40m, ErtekNap = new DateTime(2020, 11, 2), Kozlemeny = Hosszu },
            new AtutalandoElem { FizetoSzamlaszamFormazott = "11735005-20512345-00000000", CegNev = "Minta Kft.", KedvSzamlaszamFormazott = "10918001-22222222-00000000",
                                 Kedvezmenyezett = "Őrsi Űrszula Árvíztűrő", KedvezmenyezettCime = "1011 Budapest, Fő utca 1.", Osszeg = 150000, ErtekNap = new DateTime(2020, 11, 3), Kozlemeny = "Munkabér" },
            new AtutalandoElem { FizetoSzamlaszamFormazott = "11735005-20512345-00000000", CegNev = "Minta Kft.", KedvSzamlaszamFormazott = "11600006-33333333-00000000",
                                 Kedvezmenyezett = "Nagy Péter", KedvezmenyezettCime = "7621 Pécs, Király utca 3.", Osszeg = 425000, Kozlemeny = "Munkabér" },
        };

        /// <summary>
        /// Reads with the given code page, so accented names match only if the writer used the same
        /// page.
        /// </summary>
        string[] Sorok(string file, int kodlap) => File.ReadAllLines(Path.Combine(mappa, file), Encoding.GetEncoding(kodlap));

        [Fact]
        public void ElectraCSRekordokEsOsszesen()
        {
            // Expects 5 lines of 174 characters: a header, three items and a trailer with count 3
            // and total 847000. Account numbers lose their hyphens, names are padded to 35 and the
            // note is cut to 70.
            new ElectraCSUtalas(Atutalasok(), false).Elkeszit(mappa, "TELEP1", false);
            var s = Sorok("cs0011031.121", 852);
            Assert.Equal(5, s.Length);
            Assert.All(s, r => Assert.Equal(174, r.Length));
            Assert.StartsWith("01ATUTAL0TELEP1       20201031" + "0001" + "117350052051234500000000".PadRight(24) + "20201031Minta Kft.", s[0]);
            Assert.StartsWith("020000010000272000117730161111111100000000" + new string(' ', 24) + "Kovács Anna".PadRight(35) + Hosszu.Substring(0, 70), s[1]);
            Assert.Contains("Őrsi Űrszula Árvíztűrő", s[2]);
            Assert.StartsWith("030000030000000000847000", s[4]);
        }

        [Fact]
        public void ElectraCSBontasBankonBelulEsKivulEsMKB()
        {
            // With an empty site code and the split flag set, two files are written. cs1 holds
            // only the Kovács transfer, whose account shares the 117 prefix with the payer,
            // totalling 272000. cs2 holds the other two, totalling 575000.
            new ElectraCSUtalas(Atutalasok(), false).Elkeszit(mappa, "", true);
            Assert.Equal(new[] { "cs10011031.121", "cs20011031.121" }, Directory.GetFiles(mappa).Select(Path.GetFileName).OrderBy(f => f));
            Assert.StartsWith("030000010000000000272000", Sorok("cs10011031.121", 852)[2]);
            Assert.StartsWith("030000020000000000575000", Sorok("cs20011031.121", 852)[3]);
            // The constructor flag set to true switches output to an MKB .CAT file in code page
            // 1250.
            new ElectraCSUtalas(Atutalasok(), true).Elkeszit(mappa, "", false);
            Assert.Contains("Őrsi Űrszula Árvíztűrő", Sorok("mkb0011031.CAT", 1250)[2]);
        }

        [Fact]
        public void TagoltEsMKB()
        {
            // Semicolon-separated lines; the note is kept at full length.
            new TagoltUtalas(Atutalasok()).Elkeszit(mappa);
            var s = Sorok("tag0011031.csv", 1250);
            Assert.Equal("117350052051234500000000;117730161111111100000000;Kovács Anna;272000;2020.11.02;" + Hosszu, s[0]);
            Assert.Equal("117350052051234500000000;116000063333333300000000;Nagy Péter;425000;2020.10.31;Munkabér", s[2]);
            // One header line plus three items, each with a HUF currency field.
            new MKBUtalas(Atutalasok()).Elkeszit(mappa);
            var m = Sorok("mkbnb0011031.csv", 1250);
            Assert.Equal(4, m.Length);
            Assert.Equal("117350052051234500000000;Őrsi Űrszula Árvíztűrő;109180012222222200000000;150000;HUF;2020.11.03;Munkabér", m[2]);
            // This variant upper-cases names and notes and strips their accents.
            new ElectraCSUtalas2(Atutalasok()).Elkeszit(mappa);
            Assert.Equal("117350052051234500000000;109180012222222200000000;ORSI URSZULA ARVIZTURO;150000;2020.11.03;MUNKABER", Sorok("boly0011031.csv", 1250)[1]);
        }

        [Fact]
        public void ElectraEDIFACT()
        {
            // EDIFACT output, one segment per line. The UNA line declares '?' as the release
            // character, so "BIZ+1" is written as "BIZ?+1". The FTX note is split into
            // 35-character components, the last one trimmed. UNT must count all lines except
            // three.
            new ElectraEUtalas(Atutalasok(), "BIZ+1").Elkeszit(mappa);
            var s = Sorok("e0011031.HUF", 28592);
            Assert.Equal("UNA:+.? '", s[0]);
            Assert.Contains("BGM+452+BIZ?+1+9'", s);
            Assert.Contains("MOA+9:272000:HUF'", s);
            Assert.Contains("DTM+203:20201031:102'", s);
            Assert.Contains("NAD+BE+++Őrsi Űrszula Árvíztűrő+1011 Budapest, Fő utca 1.'", s);
            Assert.Contains("FTX+PMD+++" + Hosszu.Substring(0, 35) + ":" + Hosszu.Substring(35, 35) + ":" + Hosszu.Substring(70).TrimEnd() + "'", s);
            Assert.Contains("CNT+39:847000'", s);
            Assert.Contains("UNT+" + (s.Length - 3) + "+1'", s);
            // The Unicredit variant puts the date in BGM instead of the given reference.
            new ElectraUnicreditUtalas(Atutalasok()).Elkeszit(mappa);
            Assert.Contains("BGM+452+20201031+9'", Sorok("e0011031.PAY", 28592));
        }

        [Fact]
        public void BudapestBankEsInternetbank()
        {
            // 200-character records. The header ends with count 3 and total 847000. Worked width:
            // 1 + 24 + 32 + 15 + 8 + 96 = 176 characters are compared, with the 15-digit amount
            // zero-padded.
            new BudapestBankUtalas(Atutalasok()).Elkeszit(mappa);
            var s = Sorok("bb0011031.txt", 852);
            Assert.All(s, r => Assert.Equal(200, r.Length));
            Assert.EndsWith("000003000000000000847000", s[0].TrimEnd());
            Assert.Equal("T117730161111111100000000" + "Kovács Anna".PadRight(32) + "000000000272000" + "20201102" + Hosszu.PadRight(96), s[1].TrimEnd().PadRight(176));
            // Semicolon variant with the same 15-digit amount and two trailing empty fields.
            new BudapestInternetbankUtalas(Atutalasok()).Elkeszit(mappa);
            Assert.Equal("T;116000063333333300000000;Nagy Péter;000000000425000;20201031;Munkabér;;", Sorok("bbi0011031.txt", 1250)[3]);
        }

        [Fact]
        public void RaiffeisenExpress()
        {
            // 250-character records. Item records start with "2", a five-digit sequence and the
            // account. The trailer has "9", the count 00003 and a 15-digit total of 847000.
            new RaiffeisenExpressUtalas(Atutalasok()).Elkeszit(mappa);
            var s = Sorok("rai0011031.txt", 852);
            Assert.Equal(5, s.Length);
            Assert.All(s, r => Assert.Equal(250, r.Length));
            Assert.StartsWith("200002109180012222222200000000" + "Őrsi Űrszula Árvíztűrő".PadRight(35), s[2]);
            Assert.StartsWith("900003000000000847000", s[4]);
        }

        [Fact]
        public void CitibankEsCitibank2()
        {
            // Code page 65001 is UTF-8. The file is quoted CSV with a header line and dd/MM/yyyy
            // dates, while the second variant uses ISO dates and adds the beneficiary address.
            new CitibankUtalas(Atutalasok()).Elkeszit(mappa);
            var s = Sorok("citi0011031.txt", 65001);
            Assert.Equal(4, s.Length);
            Assert.Equal("\"117350052051234500000000\",\"109180012222222200000000\",\"Őrsi Űrszula Árvíztűrő\",\"150000\",\"HUF\",\"03/11/2020\",\"Munkabér\"", s[2]);
            new Citibank2Utalas(Atutalasok()).Elkeszit(mappa);
            var s2 = Sorok("citi20011031.txt", 65001);
            Assert.EndsWith("\"Beneficiary Address\",\"Order Date\"", s2[0]);
            Assert.EndsWith("\"2020-10-31\",\"Munkabér\",\"7621 Pécs, Király utca 3.\",\"2020-10-31\"", s2[3]);
        }

        [Fact]
        public void CIBSzovegesEsExcel()
        {
            // CIB output is tab-separated in code page 1250. The .xls variant is SpreadsheetML
            // XML, so XDocument can load it. The amount cell must be typed Number.
            new CIBBankUtalas(Atutalasok()).Elkeszit(mappa);
            Assert.Equal("Nagy Péter\t116000063333333300000000\t425000\tHUF\tMunkabér\t2020.10.31\t117350052051234500000000", Sorok("cib0011031.inp", 1250)[3]);
            new CIBBankExcelUtalas(Atutalasok()).Elkeszit(mappa);
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            var sorok = XDocument.Load(Path.Combine(mappa, "cibx0011031.xls")).Descendants(ss + "Row").ToList();
            Assert.Equal(4, sorok.Count);
            var cellak = sorok[1].Descendants(ss + "Data").ToList();
            Assert.Equal("Kovács Anna", cellak[0].Value);
            Assert.Equal("272000", cellak[2].Value);
            Assert.Equal("Number", (string)cellak[2].Attribute(ss + "Type"));
        }
    }
}
