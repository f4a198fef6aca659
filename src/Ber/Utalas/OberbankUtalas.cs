/*
 * Writes a bank transfer file in fixed-width form from a list of AtutalandoElem items. Elkeszit
 * turns each item into an UtalasSor, sums the amounts and counts the items. It then builds one
 * UtalasFejlec from those totals and the current company's name and address. Ment writes the
 * header and then every record as one continuous stream of text, in code page 852. Its file name
 * comes from the company ID and the payroll date, and the result is true only when writing
 * finished without an exception.
 */
using System;
using System.Collections.Generic;
using ClassExtensions;
using System.IO;
using System.Text;
using Ber.CustomControls.AtutalasiMegbizasControl;
using Adatbazis;
namespace Ber
{
    /// <summary>
    /// Oberbanki elektronikus átutalásai állomány előállítása
    /// </summary>
    class OberbankUtalas
    {
        /// <summary>
        /// Header fields are written in exactly this order by Ment. The Konstans fields carry the
        /// ":01:" to ":08:" tags and a final 229-character filler.
        /// </summary>
        struct UtalasFejlec
        {
            public string Konstans1;
            public string Globalihivatkozas;
            public string Konstans2;
            public string Megbizasok_osszege;
            public string Konstans3;
            public string Megbizasok_szama;
            public string Konstans4;
            public string Megbizo_bankszama;
            public string Konstans5;
            public string Megbizo_Neve;
            public string Megbizo_címe;
            public string Konstans6;
            public string Felhasznalo_azonositoja;
            public string Konstans7;
            public string Allomany_file_neve;
            public string Konstans8;
            public string Megbizas_tipusa;
            public string Konstans9;
        }

        /// <summary>
        /// One transfer record. Ment writes its fields in this declared order, which the file
        /// layout depends on.
        /// </summary>
        struct UtalasSor
        {
            public string Tetel_kod;
            public string Tranzakcio_kod;
            public string Tranzakcio_alkod;
            public string Megbizo_bankjanak_szama;
            public string Tranzakcio_Beviteli_datum;
            public string Tranzakcio_Sorszam;
            public string Tranzakcio_Kotegszam;
            public string Kedvezmenyezett_bankjanak_szama;
            public string Osszeg;
            public string Penznem_ISO_kod;
            public string Penznem_Decimalis_szam;
            public string Erteknap;
            public string Megbizo_orszagkodja;
            public string Jogcimkod;
            public string Jovahagyo_kodja1;
            public string Tartalekterulet1;
            public string Hiba_kod;
            public string Jovahagyo_kodja2;
            public string Tartalekterulet2;
            public string Megbizo_hivatkozasi_szama;
            public string Megbizo_Szamlaszama;
            public string Megbizo_Nev;
            public string Megbizo_Cim;
            public string Penzforgalmi_jelolo_adat;
            public string Kedvezmenyezett_Szamlaszama;
            public string Kedvezmenyezett_Nev;
            public string Kedvezmenyezett_Cim;
            public string Értéknap;
            public string Kozlemeny1;
            public string Kozlemeny2;
            public string Kozlemeny3;
            public string Megbizo_kiegeszito_szamlaszama;
            public string Cimzett_kiegeszíto_szamlaszama;
            public string Tartalekterulet3;
            public string Kedvezmenyezett_orszagkodja;
        }

        /// <summary>
        /// Holds the list passed to the constructor, not a copy.
        /// </summary>
        List<AtutalandoElem> Atutalandok;

        public OberbankUtalas(List<AtutalandoElem> atutalandok)
        {
            Atutalandok = atutalandok;
        }

        /// <summary>
        /// The folder is combined with the generated name, and the result of Ment is returned.
        /// </summary>
        public bool Elkeszit(string MentesiUtvonal)
        {
            // The name is "u", then the company ID in display form, then the payroll date's month
            // and day, then ".ung".
            string nev = "u" + Segedeszkoz.VAzonMegjelenitFormara(Globalis.AktualisVAzon) + Globalis.AktualisSzamfejtesiDatum.ToString("MMdd") + ".ung";

            decimal megbizasOsszeg = 0;
            string ceg = "";

            // Counts the items and feeds the header's item-count field.
            decimal megbizasokSzama = 0;

            List<UtalasSor> lstSorok = new List<UtalasSor>();

            foreach (AtutalandoElem atut in Atutalandok)
            {
                megbizasokSzama++;

                // Takes the first eight characters of the payer account with dashes removed. It is
                // reassigned on every pass, so the header uses the last item's value and an empty
                // list leaves it "".
                ceg = atut.FizetoSzamlaszamFormazott.Replace("-","");
                ceg = ceg.Left(8);


                UtalasSor sor;
                sor.Tetel_kod = "02";// 1
                sor.Tranzakcio_kod = "001";// 2
                sor.Tranzakcio_alkod = "00";// 3
                // A 12-wide blank prefix plus the right-hand cut left-pads the eight characters to
                // 12.
                sor.Megbizo_bankjanak_szama = Segedeszkoz.Right("".FixHossz(12) + ceg, 12);// 4
                // A missing order date falls back to the payroll date; the value date at 389 and
                // 405 does the same.
                sor.Tranzakcio_Beviteli_datum = (atut.MegbizasKelte ?? Globalis.AktualisSzamfejtesiDatum).ToString("yyyyMMdd");// 5
                sor.Tranzakcio_Sorszam = "0000000";// 6
                sor.Tranzakcio_Kotegszam = "00";// 7
                sor.Kedvezmenyezett_bankjanak_szama = Segedeszkoz.Right("".FixHossz(12) + atut.KedvSzamlaszamFormazott.Left(8), 12);// 8
                // The amount is cut to an int, "00" is appended for two decimals, and the result
                // is zero-padded to 18. Example: 12345.67 gives 12345, then "1234500", then
                // "000000000001234500".
                sor.Osszeg = Segedeszkoz.Right("0000000000000000" + ((int)atut.Osszeg).ToString() + "00", 18);// 9
                // Adds the same truncated amount, so the header total equals the sum of the
                // written records.
                megbizasOsszeg += (int)atut.Osszeg;
                sor.Penznem_ISO_kod = "HUF";// 10
                sor.Penznem_Decimalis_szam = "2";// 11
                sor.Erteknap = (atut.ErtekNap ?? Globalis.AktualisSzamfejtesiDatum).ToString("yyyyMMdd");// 12
                sor.Megbizo_orszagkodja = "HU";// 13
                sor.Jogcimkod = "000";// 14
                sor.Jovahagyo_kodja1 = "".FixHossz(8);// 15
                sor.Tartalekterulet1 = "".FixHossz(2);// 16
                sor.Hiba_kod = "00";
                sor.Jovahagyo_kodja2 = "".FixHossz(8);// 19
                sor.Tartalekterulet2 = "".FixHossz(1);// 20
                sor.Megbizo_hivatkozasi_szama = "123456".FixHossz(6);// 22
                // Dashes and spaces are removed, the result is sized to 24, and the rightmost 16
                // characters are kept.
                sor.Megbizo_Szamlaszama = Segedeszkoz.Right((atut.FizetoSzamlaszamFormazott.Replace("-", "").Replace(" ", "")).FixHossz(24), 16); // 26
                sor.Megbizo_Nev = atut.CegNev.FixHossz(16);// 29
                sor.Megbizo_Cim = Segedeszkoz.TeljesCim(Adatbazis.DB.vallalat).FixHossz(16);// 30
                sor.Penzforgalmi_jelolo_adat = "000 ";// 33
                sor.Kedvezmenyezett_Szamlaszama = Segedeszkoz.Right((atut.KedvSzamlaszamFormazott.Replace("-", "").Replace(" ", "")).FixHossz(24), 16);// 46
                sor.Kedvezmenyezett_Nev = atut.Kedvezmenyezett.FixHossz(16);// 47
                sor.Kedvezmenyezett_Cim = atut.KedvezmenyezettCime.FixHossz(16);// 48
                sor.Értéknap = (atut.ErtekNap ?? Globalis.AktualisSzamfejtesiDatum).ToString("yyyyMMdd");// 49
                // The text is sized to 96 and split into three 32-character lines. Substring(32,
                // 32) at 407 needs FixHossz to return at least 64 characters.
                sor.Kozlemeny1 = atut.Kozlemeny.FixHossz(3 * 32).Left(32);// 51
                sor.Kozlemeny2 = atut.Kozlemeny.FixHossz(3 * 32).Substring(32, 32);
                sor.Kozlemeny3 = Segedeszkoz.Right(atut.Kozlemeny.FixHossz(3 * 32), 32);// 53
                sor.Megbizo_kiegeszito_szamlaszama = "".FixHossz(4);// 28
                sor.Cimzett_kiegeszíto_szamlaszama = "".FixHossz(4);// 45
                sor.Tartalekterulet3 = "".FixHossz(31);// 54
                sor.Kedvezmenyezett_orszagkodja = "HU";// 55

 


                lstSorok.Add(sor);
            }


            UtalasFejlec fejlec;

            fejlec.Konstans1 = ":01:";
            fejlec.Globalihivatkozas = "".FixHossz(6);
            fejlec.Konstans2 = ":02:";
            // Zero-padded to 15 digits with ",00" appended. Example: a total of 250000 gives
            // "000000000250000,00".
            fejlec.Megbizasok_osszege = Segedeszkoz.Right("000000000000" + ((int)megbizasOsszeg).ToString(), 15) + ",00";
            fejlec.Konstans3 = ":03:";
            // Example: three items give "00003".
            fejlec.Megbizasok_szama = Segedeszkoz.Right("00000" + megbizasokSzama.toStringHu(0), 5);
            fejlec.Konstans4 = ":04:";
            // Uses the same value as each record's payer bank field, taken from the last item.
            fejlec.Megbizo_bankszama = Segedeszkoz.Right("".FixHossz(12) + ceg, 12);
            fejlec.Konstans5 = ":05:";
            fejlec.Megbizo_Neve = Adatbazis.DB.vallalat.VNEV.FixHossz(16);
            fejlec.Megbizo_címe = Segedeszkoz.TeljesCim(Adatbazis.DB.vallalat).FixHossz(16);
            fejlec.Konstans6 = ":06:";
            fejlec.Felhasznalo_azonositoja = "".FixHossz(8);
            fejlec.Konstans7 = ":07:";
            // The file name, including its extension, is sized to 12 characters inside the header.
            fejlec.Allomany_file_neve = nev.FixHossz(12);
            fejlec.Konstans8 = ":08:";
            fejlec.Megbizas_tipusa = "1"; // 1= Jóváírási megbízás
            fejlec.Konstans9 = "".FixHossz(229);

            return Ment(Path.Combine(MentesiUtvonal, nev), fejlec, lstSorok);

        }

        /// <summary>
        /// Any exception during folder creation or writing shows an error message and returns
        /// false. A file already opened may be left partly written.
        /// </summary>
        private bool Ment(string TeljesFileNev, UtalasFejlec fejlec, List<UtalasSor> sorok)
        {
            try
            {
                // Makes sure the target folder exists before the stream opens; CreateDirectory
                // does nothing for a folder that already exists.
                if (!File.Exists(TeljesFileNev.GetDirectoryNameEx()))
                    Directory.CreateDirectory(TeljesFileNev.GetDirectoryNameEx());

                // FileMode.Create replaces an existing file with the same name. Code page 852 sets
                // how accented names are encoded.
                using (FileStream fs = new FileStream(TeljesFileNev, FileMode.Create))
                using (StreamWriter wr = new StreamWriter(fs, Encoding.GetEncoding(852)))
                {


                    // No separators or line breaks are written, so each field's position depends
                    // only on the widths of the fields before it.
                    wr.Write(fejlec.Konstans1);
                    wr.Write(fejlec.Globalihivatkozas);
                    wr.Write(fejlec.Konstans2);
                    wr.Write(fejlec.Megbizasok_osszege);
                    wr.Write(fejlec.Konstans3);
                    wr.Write(fejlec.Megbizasok_szama);
                    wr.Write(fejlec.Konstans4);
                    wr.Write(fejlec.Megbizo_bankszama);
                    wr.Write(fejlec.Konstans5);
                    wr.Write(fejlec.Megbizo_Neve);
                    wr.Write(fejlec.Megbizo_címe);
                    wr.Write(fejlec.Konstans6);
                    wr.Write(fejlec.Felhasznalo_azonositoja);
                    wr.Write(fejlec.Konstans7);
                    wr.Write(fejlec.Allomany_file_neve);
                    wr.Write(fejlec.Konstans8);
                    wr.Write(fejlec.Megbizas_tipusa);
                    wr.Write(fejlec.Konstans9);

                    // Records follow the header directly, each one flush against the last.
                    foreach (UtalasSor sor in sorok)
                    {
                        wr.Write(sor.Tetel_kod);
                        wr.Write(sor.Tranzakcio_kod);
                        wr.Write(sor.Tranzakcio_alkod);
                        wr.Write(sor.Megbizo_bankjanak_szama);
                        wr.Write(sor.Tranzakcio_Beviteli_datum);
                        wr.Write(sor.Tranzakcio_Sorszam);
                        wr.Write(sor.Tranzakcio_Kotegszam);
                        wr.Write(sor.Kedvezmenyezett_bankjanak_szama);
                        wr.Write(sor.Osszeg);
                        wr.Write(sor.Penznem_ISO_kod);
                        wr.Write(sor.Penznem_Decimalis_szam);
                        wr.Write(sor.Erteknap);
                        wr.Write(sor.Megbizo_orszagkodja);
                        wr.Write(sor.Jogcimkod);
                        wr.Write(sor.Jovahagyo_kodja1);
                        wr.Write(sor.Tartalekterulet1);
                        wr.Write(sor.Hiba_kod);
                        wr.Write(sor.Jovahagyo_kodja2);
                        wr.Write(sor.Tartalekterulet2);
                        wr.Write(sor.Megbizo_hivatkozasi_szama);
                        wr.Write(sor.Megbizo_Szamlaszama);
                        wr.Write(sor.Megbizo_Nev);
                        wr.Write(sor.Megbizo_Cim);
                        wr.Write(sor.Penzforgalmi_jelolo_adat);
                        wr.Write(sor.Kedvezmenyezett_Szamlaszama);
                        wr.Write(sor.Kedvezmenyezett_Nev);
                        wr.Write(sor.Kedvezmenyezett_Cim);
                        wr.Write(sor.Értéknap);
                        wr.Write(sor.Kozlemeny1);
                        wr.Write(sor.Kozlemeny2);
                        wr.Write(sor.Kozlemeny3);
                        wr.Write(sor.Megbizo_kiegeszito_szamlaszama);
                        wr.Write(sor.Cimzett_kiegeszíto_szamlaszama);
                        wr.Write(sor.Tartalekterulet3);
                        wr.Write(sor.Kedvezmenyezett_orszagkodja);

                    }
                }
            }
            catch
            {
                MsgBox.Hiba("Hiba az elektronikus átutalási állomány előállítása közben!", "Hiba!");
                return false;
            }

            return true;
        }

    }
}
