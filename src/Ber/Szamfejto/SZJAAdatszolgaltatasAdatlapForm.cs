/*
 * Edits one person's SZJA data sheet in two tabs. The first tab is a grid of tagged cells; the
 * second holds the K37, K71, K91 and K110 sections. The constructor wires the shortcuts, fills the
 * list controls and builds the fixed grid layout before loading any values, because values are
 * placed by finding cells through their Tag. Grid values are kept in the person's SZJAAdatlapAdat
 * records, keyed by tag (Cimke). All other fields go to the person's first SzemelySZJAAdat record.
 * Editing a grid cell recomputes the derived totals; saving writes both stores and calls SaveDB,
 * and the delete button regenerates the data and reloads the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ber.Konstans;
using ClassExtensions;
using System.Reflection;
using log4net;

namespace Ber
{
    public partial class SZJAAdatszolgaltatasAdatlapForm : OsForm
    {
        /// <summary>
        /// Logger for this type, used for stored tags that have no grid cell and for errors caught
        /// while saving the grid.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The person being edited; its SZJAAdatlapAdat collection holds the grid values.
        /// </summary>
        private SZEMELY szemely;
        /// <summary>
        /// First SzemelySZJAAdat of the person, taken once in the constructor. Loading and saving
        /// read and write its fields directly, so the person is expected to have such a record.
        /// </summary>
        private SzemelySZJAAdat adat;
        /// <summary>
        /// Raised just before the form closes, after a save and after a confirmed exit alike.
        /// </summary>
        public delegate void BezarEventHandler();
        public event BezarEventHandler BezarEvent;

        /// <summary>
        /// The order of calls matters: controls must exist before they are configured, and the grid
        /// must have its tagged rows before AdatokBetoltese looks cells up by tag.
        /// </summary>
        public SZJAAdatszolgaltatasAdatlapForm(SZEMELY Szemely)
        {
            InitializeComponent();

            // Lets the base form handle keys: Esc is tied to the exit button and Ctrl+Enter to the
            // save button, as their captions also show.
            BillentyukezelesOsFormon = true;
            EscGomb = megseButton;
            CtrlEnterGomb = okButton;
            FoTabControl = tabControl;

            szemely = Szemely;
            // Only the first record is edited; any further SzemelySZJAAdat records are left alone.
            adat = szemely.SzemelySZJAAdat.FirstOrDefault();

            AltalanosEventekBeallitasa(this);

            KontrollokInitializalasa();

            AdatokBetoltese();
        }

        /// <summary>
        /// Ctrl+T clicks the delete-and-regenerate button and returns true so the key is consumed;
        /// every other key goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Control | Keys.T:
                    TorlesButton.PerformClick();
                    break;

                default: return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Sets up the lists, builds the main grid, attaches the shared error provider to all three
        /// grids and prepares the K71 combo column. It then adds the fixed rows: three for K71 and
        /// four for K91, which loading and saving address by index 0–2 and 0–3.
        /// </summary>
        private void KontrollokInitializalasa()
        {
            TipusListaControl.ListaMegadas((new Allando.SZJAIgazolasTipus()));
            JellegListaControl.ListaMegadas((new Allando.SZJASzolgaltatasJelleg()));
            K91JogviszonyListaControl.ListaMegadas((new Allando.SZJAK91Jogviszony()));

            AdatokGridLetrehozasa();

            AdatokGridView.errorProvider = errorProviderAll;

            K71GridView.errorProvider = errorProviderAll;
            // The K71 grid accepts only numbers; these text and combo columns are exempted from
            // that check, and the remaining columns stay under it.
            K71GridView.NemKellEllenorizniSzamraOszlop.Add(K71_KOD);
            K71GridView.NemKellEllenorizniSzamraOszlop.Add(K71_NEV);
            K71GridView.NemKellEllenorizniSzamraOszlop.Add(K71_KOVETOEN);

            K91GridView.errorProvider = errorProviderAll;

            // Combo template: the empty first item lets the user clear the choice. Each item shows
            // "Azon-Szoveg" but keeps Azon as its value (ValueMember), so an item with Azon "A"
            // and Szoveg "X" displays "A-X" and is saved as "A".
            var cell = new DataGridViewComboBoxCell();
            cell.Items.Clear();
            cell.DropDownWidth = 320;
            cell.FlatStyle = FlatStyle.Flat;
            cell.ValueMember = "Azon";
            cell.DisplayMember = "Szoveg";
            cell.Items.Add(new Allando.KodElem("", ""));
            foreach (var item in new Allando.SZJAK71().ToList())
            {
                cell.Items.Add(new Allando.KodElem(item.Azon, item.Azon + "-" + item.Szoveg));
            }

            // The template is set before the rows are added so the new rows' cells are created
            // from it.
            K71_KOVETOEN.CellTemplate = cell;

            K71GridView.Rows.Add();
            K71GridView.Rows.Add();
            K71GridView.Rows.Add();

            // The read-only quarter column gets the numbers 1–4; the two amount columns start
            // empty.
            K91GridView.Rows.Add(new object[] { "1" });
            K91GridView.Rows.Add(new object[] { "2" });
            K91GridView.Rows.Add(new object[] { "3" });
            K91GridView.Rows.Add(new object[] { "4" });

            // The street-type list shows names only, and the same Nev property serves as key and
            // text. Loading and saving therefore use KivalasztottElem for this list instead of
            // KivalasztottAzon.
            K110CimKoztJellListaControl.AzonositoLatszik = false;
            K110CimKoztJellListaControl.ListaMegadas(CSVReader.Kozterulet.OrderBy(k => k.Nev).AsQueryable(), "Nev", "Nev");
        }

        /// <summary>
        /// Copies the stored values into the controls under an hourglass cursor. Flags become
        /// "I"/"N", or "X"/"" for the carried-over box, and AdatokMentese reverses each of these
        /// mappings.
        /// </summary>
        private void AdatokBetoltese()
        {
            using (new HourGlass())
            {
                this.labelFH90.Text = "SZJA adatszolgáltatás - " + Segedeszkoz.TeljesNev(this.szemely, Segedeszkoz.NevTipus.Mostani) + " (" + szemely.ADOAZON + ") ";
                TipusListaControl.KivalasztottAzon = adat.IgazolasTipus;
                JellegListaControl.KivalasztottAzon = adat.Jelleg;
                HozottAdatChBox.Text = adat.VanHozottAdat ? "X" : "";
                // Fills the grid and recomputes its totals before the other sections are loaded.
                AdatokGridFeltoltese();
                // The designer sets Maximum 2 and leaves the default Minimum of 0, so the stored
                // count must be 0–2; NumericUpDown throws on any value outside that range.
                RendNyilSzamaUpDown.Value = adat.RendelkezoNyilatkozatokSzama;

                K37HelyesbitChBox.Text = adat.K37Helyesbit ? "I" : "N";
                K71HelyesbitChBox.Text = adat.K71Helyesbit ? "I" : "N";
                K91HelyesbitChBox.Text = adat.K91Helyesbit ? "I" : "N";
                // The K110 correction box is stored in the LakasKedvNyilatkozat flag.
                K110HelyesbitChBox.Text = adat.LakasKedvNyilatkozat ? "I" : "N";
                K37OsszegCalcBox.ValueDecimal = adat.K37Osszeg;
                K71GridView.Rows[0].Cells[K71_KOD.Index].Value = adat.K71Kod1;
                K71GridView.Rows[1].Cells[K71_KOD.Index].Value = adat.K71Kod2;
                K71GridView.Rows[2].Cells[K71_KOD.Index].Value = adat.K71Kod3;
                K71GridView.Rows[0].Cells[K71_NEV.Index].Value = adat.K71Nev1;
                K71GridView.Rows[1].Cells[K71_NEV.Index].Value = adat.K71Nev2;
                K71GridView.Rows[2].Cells[K71_NEV.Index].Value = adat.K71Nev3;
                // Amounts are shown as text through toStringHu; saving turns them back into
                // decimals with Segedeszkoz.toDecimal.
                K71GridView.Rows[0].Cells[K71_NEVERTEK.Index].Value = adat.K71Nevertek1.toStringHu();
                K71GridView.Rows[1].Cells[K71_NEVERTEK.Index].Value = adat.K71Nevertek2.toStringHu();
                K71GridView.Rows[2].Cells[K71_NEVERTEK.Index].Value = adat.K71Nevertek3.toStringHu();
                K71GridView.Rows[0].Cells[K71_KOVETOEN.Index].Value = adat.K71Kovetoen1;
                K71GridView.Rows[1].Cells[K71_KOVETOEN.Index].Value = adat.K71Kovetoen2;
                K71GridView.Rows[2].Cells[K71_KOVETOEN.Index].Value = adat.K71Kovetoen3;
                K71GridView.Rows[0].Cells[K71_ATALAKIT.Index].Value = adat.K71Atalakit1;
                K71GridView.Rows[1].Cells[K71_ATALAKIT.Index].Value = adat.K71Atalakit2;
                K71GridView.Rows[2].Cells[K71_ATALAKIT.Index].Value = adat.K71Atalakit3;
                K91GridView.Rows[0].Cells[K91_60MFT.Index].Value = adat.K91Hatar60N1.toStringHu();
                K91GridView.Rows[1].Cells[K91_60MFT.Index].Value = adat.K91Hatar60N2.toStringHu();
                K91GridView.Rows[2].Cells[K91_60MFT.Index].Value = adat.K91Hatar60N3.toStringHu();
                K91GridView.Rows[3].Cells[K91_60MFT.Index].Value = adat.K91Hatar60N4.toStringHu();
                K91GridView.Rows[0].Cells[K91_125MFT.Index].Value = adat.K91Hatar125N1.toStringHu();
                K91GridView.Rows[1].Cells[K91_125MFT.Index].Value = adat.K91Hatar125N2.toStringHu();
                K91GridView.Rows[2].Cells[K91_125MFT.Index].Value = adat.K91Hatar125N3.toStringHu();
                K91GridView.Rows[3].Cells[K91_125MFT.Index].Value = adat.K91Hatar125N4.toStringHu();
                K91JogviszonyListaControl.KivalasztottAzon = adat.K91Jogviszony;
                K110CimIrszamTextBox.Text = adat.K110Iranyitoszam;
                K110CimHelysegTextBox.Text = adat.K110Helyseg;
                K110CimKoztTextBox.Text = adat.K110KozteruletNeve;
                // The street type is matched by its name text, because this list uses the name as
                // its key.
                K110CimKoztJellListaControl.KivalasztottElem = adat.K110KozteruletJellege;
                K110CimHszTextBox.Text = adat.K110Hazszam;
                K110CimEpuletTextBox.Text = adat.K110Epulet;
                K110CimLepcsohazTextBox.Text = adat.K110Lepcsohaz;
                K110CimEmeletTextBox.Text = adat.K110Emelet;
                K110CimAjtoTextBox.Text = adat.K110Ajto;

                // Runs validation on the loaded values so errors show at once. This also raises
                // the postal-code Validated handler, which fills an empty town field.
                ValidateChildren();
            }
        }

        /// <summary>
        /// Rebuilds the main grid from scratch, keeping it hidden while rows are added. Every input
        /// or computed cell gets a tag of the form "row-letter", such as "2-B"; cells without a tag
        /// are blanked with VakMezo. Loading, saving and CellaSummakSzamitasa all find cells by
        /// these tag strings, and the stored Cimke values use them too, so a tag must be changed in
        /// all these places at once.
        /// </summary>
        private void AdatokGridLetrehozasa()
        {
            AdatokGridView.Visible = false;

            AdatokGridView.Rows.Clear();

            AdatokGridView.BelsoFejlecSor(AdatokGridView.Rows.Add(new object[] { "", "I. ÖSSZEVONT ADÓALAPBA TARTOZÓ JÖVEDELMEK(BEVÉTELEK)", "", "Bevétel\nb)", "Költség\nc)", "Jövedelem\nd)" }));

            SorHozzaadAdatlap(1, "Munkaviszonyból származó bérjövedelem érdekképviseleti tagdíj nélkül", null, null, null, "1-D");
            // For rows with B and C cells, CellaSummakSzamitasa derives D from them, and
            // SzamitottMezo marks D as computed. Row 18 passes true; all other rows pass false.
            SorHozzaadAdatlap(2, "Munkaviszonnyal kapcsolatos költségtérítés", null, "2-B", "2-C", "2-D"); AdatokGridView.FindCellbyTag("2-D").SzamitottMezo(false);
            SorHozzaadAdatlap(3, "Külszolgálatért kapott összeg", null, "3-B", "3-C", "3-D"); AdatokGridView.FindCellbyTag("3-D").SzamitottMezo(false);
            SorHozzaadAdatlap(4, "Más bérjövedelem", null, null, null, "4-D");
            SorHozzaadAdatlap(5, "Más nem önálló tevékenységből származó jövedelmek", null, null, null, "5-D");
            SorHozzaadAdatlap(6, "Nem önálló tevékenységből származó jövedelmek", null, "6-B", "6-C", "6-D"); AdatokGridView.FindCellbyTag("6-D").SzamitottMezo(false);
            SorHozzaadAdatlap(7, "Önálló tevékenységből származó jövedelem", null, "7-B", "7-C", "7-D"); AdatokGridView.FindCellbyTag("7-D").SzamitottMezo(false);
            SorHozzaadAdatlap(8, "    A 7. sorból az ingatlan bérbeadásból származó jövedelem", null, "8-B", "8-C", "8-D"); AdatokGridView.FindCellbyTag("8-D").SzamitottMezo(false);
            SorHozzaadAdatlap(14, "Egyéb jogcímen kapott jövedelem", null, "14-B", "14-C", "14-D"); AdatokGridView.FindCellbyTag("14-D").SzamitottMezo(false);
            SorHozzaadAdatlap(16, "A kettős adóztatást kizáró egyezmény alapján külföldön adózott, de a külföldön megfizetett adó beszámításával belföldön is adóköteles jövedelem", null, "16-B", "16-C", "16-D"); AdatokGridView.FindCellbyTag("16-D").SzamitottMezo(false);
            SorHozzaadAdatlap(17, "A kettős adóztatást kizáró egyezmény hiányában külföldön is adózott jövedelem", null, "17-B", "17-C", "17-D"); AdatokGridView.FindCellbyTag("17-D").SzamitottMezo(false);
            SorHozzaadAdatlap(18, "Összevont adóalapba tartozó jövedelmek összege", null, null, null, "18-D"); AdatokGridView.FindCellbyTag("18-D").SzamitottMezo(true);
            // Row 65 has only one value, tagged "65-B" but placed in the last column.
            SorHozzaadAdatlap(65, "Levont adóelőleg összege", null, null, null, "65-B");

            AdatokGridView.BelsoFejlecSor(AdatokGridView.Rows.Add(new object[] { "", "II. ELKÜLÖNÜLTEN ADÓZÓ JÖVEDELMEK", "Kifizetés alapjául\nszolgáló\nbruttó összeg\nb)", "Adó alapja\nc)", "Adóalapot\nterhelő adó\nd)", "Levont adó\ne)" }));

            // In section II the tag letters are shifted by one from the grid columns: the AOSZLOP
            // cell is tagged -B and the DOSZLOP cell -E.
            SorHozzaadAdatlap(165, "Árfolyamnyereségből származó jövedelem és adója", "165-B", "165-C", "165-D", "165-E");
            AdatokGridView.FindCellbyTag("165-D").SzamitottMezo(false);
            SorHozzaadAdatlap(167, "Osztalék címén megszerzett jövedelem és adója", "167-B", "167-C", "167-D", "167-E");
            SorHozzaadAdatlap(168, "A privatizációs lízing jövedelme és adója", "168-B", "168-C", "168-D", "168-E");
            AdatokGridView.FindCellbyTag("168-D").SzamitottMezo(false);
            SorHozzaadAdatlap(173, "Vállalkozásból kivont jövedelem és adója", "173-B", "173-C", "173-D", "173-E");
            SorHozzaadAdatlap(175, "Egyéb forrásadós jövedelmek és ezek adója", "175-B", "175-C", "175-D", "175-E");
            // A second row numbered 175 holds the free-text name of the income in column A. That
            // cell is left-aligned and accepts 40 characters instead of 12, and CellValidated
            // skips the "175-A" tag so the text is not rejected as a non-number.
            var rowIndex = SorHozzaadAdatlap(175, "A jövedelem megnevezése", "175-A", null, null, null);
            AdatokGridView.Rows[rowIndex].Cells[AOSZLOP.Index].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            ((DataGridViewTextBoxCell)AdatokGridView.Rows[rowIndex].Cells[AOSZLOP.Index]).MaxInputLength = 40;

            // All four cells of row 176 are totals of rows 165–175.
            SorHozzaadAdatlap(176, "A külön adózó jövedelmek összege", "176-B", "176-C", "176-D", "176-E");
            AdatokGridView.FindCellbyTag("176-B").SzamitottMezo(true);
            AdatokGridView.FindCellbyTag("176-C").SzamitottMezo(true);
            AdatokGridView.FindCellbyTag("176-D").SzamitottMezo(true);
            AdatokGridView.FindCellbyTag("176-E").SzamitottMezo(true);

            // 67-E is computed from the same E cells as 176-E.
            SorHozzaadAdatlap(67, "Levont (forrás)adó összege", null, null, null, "67-E");
            AdatokGridView.FindCellbyTag("67-E").SzamitottMezo(false);

            AdatokGridView.BelsoFejlecSor(AdatokGridView.Rows.Add(new object[] { "", "III. EGYÉB ADATOK", "a)", "", "", "b)" }));

            SorHozzaadAdatlap(610, "Az adóelőleg megállapításánál figyelembe vett családi kedvezmény összege", null, null, null, "610-B");
            SorHozzaadAdatlap(611, "Az adóelőleg megállapításánál figyelembe vett első házasok kedvezményének összege (érvényesítésének módja)", null, null, null, "611-B");
            SorHozzaadAdatlap(45, "Az adóelőleg megállapításánál figyelembe vett súlyos fogyatékosság miatti adókedvezmény összege", null, null, null, "45-B");
            SorHozzaadAdatlap(55, "A bevételből levont érdekképviseleti tagdíj", null, null, null, "55-B");
            // Row 56 holds two values: the advance in column A and the tax deducted from it in the
            // last column.
            SorHozzaadAdatlap(56, "A 2018-ban kifizetett osztalékelőleg\t\t(Az osztalékelőlegből levont adó)", "56-A", null, null, "56-B");
            SorHozzaadAdatlap(57, "A kettős adóztatást kizáró egyezmény szerint belföldön az adó alól mentesített jövedelem", null, null, null, "57-B");

            AdatokGridView.BelsoFejlecSor(AdatokGridView.Rows.Add(new object[] { "", "IV. CSALÁDI JÁRULÉKKEDVEZMÉNNYEL KAPCSOLATOS TÁJÉKOZTATÁS", "Járulékalapot képező\njövedelem\na)", "Megállapított\neg.biztosítási\nés ny.járulék\nösszege\nb)", "Év közben\nérvényesített\ncsaládi\njár.kedvezmény\nösszege\nc)", "Levont\neg.biztosítási\nés ny.járulék\nösszege\nd)" }));

            // The month rows reuse numbers 1–12 from section I, so their tags carry the "IV_"
            // prefix to stay unique. Row 13 holds the column totals.
            SorHozzaadAdatlap(1, "Január", "IV_1-A", "IV_1-B", "IV_1-C", "IV_1-D");
            SorHozzaadAdatlap(2, "Február", "IV_2-A", "IV_2-B", "IV_2-C", "IV_2-D");
            SorHozzaadAdatlap(3, "Március", "IV_3-A", "IV_3-B", "IV_3-C", "IV_3-D");
            SorHozzaadAdatlap(4, "Április", "IV_4-A", "IV_4-B", "IV_4-C", "IV_4-D");
            SorHozzaadAdatlap(5, "Május", "IV_5-A", "IV_5-B", "IV_5-C", "IV_5-D");
            SorHozzaadAdatlap(6, "Június", "IV_6-A", "IV_6-B", "IV_6-C", "IV_6-D");
            SorHozzaadAdatlap(7, "Július", "IV_7-A", "IV_7-B", "IV_7-C", "IV_7-D");
            SorHozzaadAdatlap(8, "Augusztus", "IV_8-A", "IV_8-B", "IV_8-C", "IV_8-D");
            SorHozzaadAdatlap(9, "Szeptember", "IV_9-A", "IV_9-B", "IV_9-C", "IV_9-D");
            SorHozzaadAdatlap(10, "Október", "IV_10-A", "IV_10-B", "IV_10-C", "IV_10-D");
            SorHozzaadAdatlap(11, "November", "IV_11-A", "IV_11-B", "IV_11-C", "IV_11-D");
            SorHozzaadAdatlap(12, "December", "IV_12-A", "IV_12-B", "IV_12-C", "IV_12-D");
            SorHozzaadAdatlap(13, "Összesen", "IV_13-A", "IV_13-B", "IV_13-C", "IV_13-D");
            AdatokGridView.FindCellbyTag("IV_13-A").SzamitottMezo(false);
            AdatokGridView.FindCellbyTag("IV_13-B").SzamitottMezo(false);
            AdatokGridView.FindCellbyTag("IV_13-C").SzamitottMezo(false);
            AdatokGridView.FindCellbyTag("IV_13-D").SzamitottMezo(false);

            // A blank header row closes the grid.
            AdatokGridView.BelsoFejlecSor(AdatokGridView.Rows.Add(new object[] { "", "", "", "", "", "" }));

            AdatokGridView.Visible = true;
        }

        /// <summary>
        /// Adds a data row with its number and name and returns its index, which the 175-A row
        /// needs for its special formatting. A non-null argument becomes the tag of that column's
        /// cell; null blanks the cell with VakMezo.
        /// </summary>
        private int SorHozzaadAdatlap(int Sorszam, string Nev, string MezoA, string MezoB, string MezoC, string MezoD)
        {
            var i = AdatokGridView.Rows.Add(new object[] { Sorszam.ToString(), Nev });

            if (MezoA != null)
                AdatokGridView.Rows[i].Cells["AOSZLOP"].Tag = MezoA;
            else
                AdatokGridView.Rows[i].Cells["AOSZLOP"].VakMezo();
            if (MezoB != null)
                AdatokGridView.Rows[i].Cells["BOSZLOP"].Tag = MezoB;
            else
                AdatokGridView.Rows[i].Cells["BOSZLOP"].VakMezo();
            if (MezoC != null)
                AdatokGridView.Rows[i].Cells["COSZLOP"].Tag = MezoC;
            else
                AdatokGridView.Rows[i].Cells["COSZLOP"].VakMezo();
            if (MezoD != null)
                AdatokGridView.Rows[i].Cells["DOSZLOP"].Tag = MezoD;
            else
                AdatokGridView.Rows[i].Cells["DOSZLOP"].VakMezo();

            return i;
        }

        /// <summary>
        /// Refreshes the person's SZJAAdatlapAdat collection from the database, then puts each
        /// record into the cell with the same tag. Text is used when StringErtek is set; otherwise
        /// the number is formatted with toStringHu. A tag with no cell is only logged.
        /// </summary>
        private void AdatokGridFeltoltese()
        {
            Adatbazis.DB.Ujratolt(szemely.SZJAAdatlapAdat);

            if (szemely == null)
                return;

            foreach (var a in szemely.SZJAAdatlapAdat)
            {
                var c = AdatokGridView.FindCellbyTag(a.Cimke);
                if (c != null)
                {
                    if (a.StringErtek != null)
                        c.Value = a.StringErtek;
                    else
                        c.Value = a.SzamErtek.toStringHu();
                }
                else
                {
                    log.ErrorFormat("hiányzó mező az SZJA adatszolgáltatás adatlapnál: {0}",a.Cimke);
                }
            }
            // Passes the "2-B" cell so that, if it clears the read-only/tag guard, row 2's
            // difference and all the unconditional totals (18, 176, 67, IV_13) are recomputed.
            // Other differences and the 165/168 taxes keep their loaded values.
            CellaSummakSzamitasa(AdatokGridView.FindCellbyTag("2-B"));
        }

        /// <summary>
        /// Saves the form. It first writes the header fields, then syncs each tagged grid cell into
        /// a SZJAAdatlapAdat record: a cell that parses as a decimal is saved as a number, anything
        /// else as text. Records left with no value are deleted. After that it writes the K
        /// sections into the adat record and commits everything with SaveDB.
        /// </summary>
        private void AdatokMentese()
        {
            adat.IgazolasTipus = TipusListaControl.KivalasztottAzon;
            adat.Jelleg = JellegListaControl.KivalasztottAzon;
            adat.VanHozottAdat = HozottAdatChBox.Text == "X" ? true : false; // ha üres vagy az X akkor is ez mentődjön

            try
            {
                foreach (DataGridViewCell c in AdatokGridView.AllCells())
                {
                    if (c.Tag != null)
                    {
                        string mezoCimke = c.Tag.ToString();
                        // Records are matched by tag; if two share a Cimke, only the first is
                        // updated.
                        SZJAAdatlapAdat mezoErtek = szemely.SZJAAdatlapAdat.FirstOrDefault(k => k.Cimke == mezoCimke);

                        if (mezoErtek == null)
                        {
                            // An empty cell with no existing record creates nothing, so blank
                            // fields do not add rows.
                            if (c.FormattedValue.ToString() == "")
                                continue;
                            mezoErtek = new SZJAAdatlapAdat();
                            mezoErtek.Cimke = mezoCimke;
                            szemely.SZJAAdatlapAdat.Add(mezoErtek);
                        }

                        decimal e;

                        // Value holds either toStringHu output or the user's text. If it parses as
                        // a decimal under the current culture, it becomes SzamErtek. Otherwise the
                        // displayed text is stored, such as the 175-A income name.
                        if (decimal.TryParse(c.Value.ToString(), out e))
                        {
                            mezoErtek.SzamErtek = e;
                            mezoErtek.StringErtek = null;
                        }
                        else
                        {
                            mezoErtek.SzamErtek = null;
                            if (c.FormattedValue.ToString().Length > 0)
                                mezoErtek.StringErtek = c.FormattedValue.ToString();
                            else
                                mezoErtek.StringErtek = null;
                        }
                    }
                }

                // Any record with neither value, for example one whose cell was cleared, is
                // deleted. The query is materialized with ToList before the loop deletes from it.
                foreach (var mezo in szemely.SZJAAdatlapAdat.Where(k => k.StringErtek == null && k.SzamErtek == null).ToList())
                {
                    Adatbazis.DB.DbForintBer.DeleteObject(mezo);
                }
            }
            catch (Exception ex)
            {
                // Grid sync errors are logged and swallowed; the remaining fields are still
                // written and saved.
                log.Error("szja adatlap mentési hiba", ex);
            }

            // The up-down value is a decimal between 0 and 2, so the int cast loses nothing.
            adat.RendelkezoNyilatkozatokSzama = (int)RendNyilSzamaUpDown.Value;
            adat.K37Helyesbit = K37HelyesbitChBox.Text == "I" ? true : false;
            adat.K37Osszeg = K37OsszegCalcBox.ValueDecimal;
            adat.K71Helyesbit = K71HelyesbitChBox.Text == "I" ? true : false;
            adat.K91Helyesbit = K91HelyesbitChBox.Text == "I" ? true : false;
            adat.LakasKedvNyilatkozat = K110HelyesbitChBox.Text == "I" ? true : false;
            adat.K71Kod1 = K71GridView.Rows[0].Cells[K71_KOD.Index].FormattedValue.ToString();
            adat.K71Kod2 = K71GridView.Rows[1].Cells[K71_KOD.Index].FormattedValue.ToString();
            adat.K71Kod3 = K71GridView.Rows[2].Cells[K71_KOD.Index].FormattedValue.ToString();
            adat.K71Nev1 = K71GridView.Rows[0].Cells[K71_NEV.Index].FormattedValue.ToString();
            adat.K71Nev2 = K71GridView.Rows[1].Cells[K71_NEV.Index].FormattedValue.ToString();
            adat.K71Nev3 = K71GridView.Rows[2].Cells[K71_NEV.Index].FormattedValue.ToString();
            adat.K71Nevertek1 = Segedeszkoz.toDecimal(K71GridView.Rows[0].Cells[K71_NEVERTEK.Index].FormattedValue.ToString());
            adat.K71Nevertek2 = Segedeszkoz.toDecimal(K71GridView.Rows[1].Cells[K71_NEVERTEK.Index].FormattedValue.ToString());
            adat.K71Nevertek3 = Segedeszkoz.toDecimal(K71GridView.Rows[2].Cells[K71_NEVERTEK.Index].FormattedValue.ToString());
            // The combo cell's Value is the selected Azon code, not the "Azon-Szoveg" display
            // text.
            adat.K71Kovetoen1 = (string)K71GridView.Rows[0].Cells[K71_KOVETOEN.Index].Value;
            adat.K71Kovetoen2 = (string)K71GridView.Rows[1].Cells[K71_KOVETOEN.Index].Value;
            adat.K71Kovetoen3 = (string)K71GridView.Rows[2].Cells[K71_KOVETOEN.Index].Value;
            // The checkbox state is stored by casting the cell value to bool.
            adat.K71Atalakit1 = (bool)K71GridView.Rows[0].Cells[K71_ATALAKIT.Index].Value;
            adat.K71Atalakit2 = (bool)K71GridView.Rows[1].Cells[K71_ATALAKIT.Index].Value;
            adat.K71Atalakit3 = (bool)K71GridView.Rows[2].Cells[K71_ATALAKIT.Index].Value;
            adat.K91Hatar60N1 = Segedeszkoz.toDecimal(K91GridView.Rows[0].Cells[K91_60MFT.Index].FormattedValue.ToString());
            adat.K91Hatar60N2 = Segedeszkoz.toDecimal(K91GridView.Rows[1].Cells[K91_60MFT.Index].FormattedValue.ToString());
            adat.K91Hatar60N3 = Segedeszkoz.toDecimal(K91GridView.Rows[2].Cells[K91_60MFT.Index].FormattedValue.ToString());
            adat.K91Hatar60N4 = Segedeszkoz.toDecimal(K91GridView.Rows[3].Cells[K91_60MFT.Index].FormattedValue.ToString());
            adat.K91Hatar125N1 = Segedeszkoz.toDecimal(K91GridView.Rows[0].Cells[K91_125MFT.Index].FormattedValue.ToString());
            adat.K91Hatar125N2 = Segedeszkoz.toDecimal(K91GridView.Rows[1].Cells[K91_125MFT.Index].FormattedValue.ToString());
            adat.K91Hatar125N3 = Segedeszkoz.toDecimal(K91GridView.Rows[2].Cells[K91_125MFT.Index].FormattedValue.ToString());
            adat.K91Hatar125N4 = Segedeszkoz.toDecimal(K91GridView.Rows[3].Cells[K91_125MFT.Index].FormattedValue.ToString());
            adat.K91Jogviszony = K91JogviszonyListaControl.KivalasztottAzon;
            adat.K110Iranyitoszam = K110CimIrszamTextBox.Text;
            adat.K110Helyseg = K110CimHelysegTextBox.Text;
            adat.K110KozteruletNeve = K110CimKoztTextBox.Text;
            adat.K110KozteruletJellege = K110CimKoztJellListaControl.KivalasztottElem;
            adat.K110Hazszam = K110CimHszTextBox.Text;
            adat.K110Epulet = K110CimEpuletTextBox.Text;
            adat.K110Lepcsohaz = K110CimLepcsohazTextBox.Text;
            adat.K110Emelet = K110CimEmeletTextBox.Text;
            adat.K110Ajto = K110CimAjtoTextBox.Text;

            // A single commit covers the adat fields, the new and changed grid records and the
            // deletions.
            Adatbazis.DB.SaveDB(true);
        }

        /// <summary>
        /// Validates every child control first. If VaneHiba returns false, the control it reports
        /// goes to HibasKontrolKezeles and nothing is saved.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            this.ValidateChildren();
            Control control;
            if (!VaneHiba(this, errorProviderAll, out control))
            {
                HibasKontrolKezeles(control);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            // Pumps pending messages so the wait cursor appears before the save blocks the UI.
            Application.DoEvents();
            AdatokMentese();
            this.Cursor = Cursors.Default;
            this.BezarEvent();
            this.Close();
        }

        /// <summary>
        /// Asks for confirmation with No as the default button; only Yes closes the form, and
        /// unsaved changes are dropped.
        /// </summary>
        private void megseButton_Click(object sender, EventArgs e)
        {
            if (MsgBox.Show("Biztosan kilép mentés nélkül?", "Bezárás", MsgButtons.YesNo, MsgBoxIcon.Question, MessageBoxDefaultButton.Button2, MsgBoxAnimateStyle.FadeIn) != MsgBoxDialogResult.Yes)
                return;

            this.BezarEvent();
            this.Close();
        }

        /// <summary>
        /// Normalizes an editable, tagged, non-combo cell after editing, except the free-text 175-A
        /// cell. Empty input clears the value and the error. A parsable number is rewritten in the
        /// toStringHu format, for example "1500" is reformatted by toStringHu. Any other text gets
        /// the error "Hibás érték!".
        /// </summary>
        private void AdatokGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell c = AdatokGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (c.ReadOnly || c.Tag == null)
                return;

            if (c.Tag.ToString() == "175-A")
                return;

            decimal ertek = 0;

            if (!(c is DataGridViewComboBoxCell))
            {
                if (c.FormattedValue.ToString() == "")
                {
                    c.Value = "";
                    c.ErrorText = "";
                }
                else if (decimal.TryParse(c.FormattedValue.ToString(), out ertek))
                {
                    c.Value = ertek.toStringHu();
                    c.ErrorText = "";
                }
                else
                    c.ErrorText = "Hibás érték!";
            }
            AdatokGridView.CurrentCell = c;
        }

        private void TorlesButton_Click(object sender, EventArgs e)
        {
            // The answer, defaulting to No, decides whether data from ended employment
            // relationships is taken over during regeneration.
            bool kerdes = (MsgBox.Kerdes("Megszűnt jogviszonyok adatainak átvétele?", "Kérdés", MessageBoxDefaultButton.Button2) == MsgBoxDialogResult.Yes);

            using (new HourGlass())
            {
                var seged = new Ber.SZJAAdatok();
                // Regenerates the person's SZJA data and saves it. Unsaved edits on the form are
                // not written first; the reload replaces them with the regenerated values.
                seged.Letrehoz(szemely, true, kerdes);
                
                Adatbazis.DB.SaveDB(true);

                // Rebuilds the grid and reloads every control. AdatokBetoltese also calls
                // AdatokGridFeltoltese, so the grid is filled twice.
                AdatokGridLetrehozasa();
                AdatokGridFeltoltese();
                AdatokBetoltese();
            }
        }

        /// <summary>
        /// Fires only when the user leaves edit mode. The values written by LegyenAMezoErteke do
        /// not raise this event, so recomputing never loops back into itself.
        /// </summary>
        private void AdatokGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CellaSummakSzamitasa(AdatokGridView.Rows[e.RowIndex].Cells[e.ColumnIndex]);
        }

        /// <summary>
        /// Recomputes the derived cells after the given cell changes. A row's D = B − C is
        /// recomputed only when that row's B or C was edited, and the 165/168 tax only when their C
        /// was edited. The totals for rows 18, 176, 67 and IV_13 are recomputed on every call.
        /// Differences and taxes come first because the totals read them.
        /// </summary>
        private void CellaSummakSzamitasa(DataGridViewCell mezo)
        {
            //  I.

            if (mezo.ReadOnly || mezo.Tag == null)
                return;

            // 2. sor

            if (mezo.Tag.ToString() == "2-B" || mezo.Tag.ToString() == "2-C")
            {
                // Example: 2-B 500 000 and 2-C 100 000 give 2-D 400 000. If C is larger, the
                // result is negative: 100 and 300 give −200.
                LegyenAMezoErteke("2-D", MezoErteke("2-B") - MezoErteke("2-C"));
            }

            // 3. sor

            if (mezo.Tag.ToString() == "3-B" || mezo.Tag.ToString() == "3-C")
            {
                LegyenAMezoErteke("3-D", MezoErteke("3-B") - MezoErteke("3-C"));
            }

            // 6. sor

            if (mezo.Tag.ToString() == "6-B" || mezo.Tag.ToString() == "6-C")
            {
                LegyenAMezoErteke("6-D", MezoErteke("6-B") - MezoErteke("6-C"));
            }

            // 7. sor

            if (mezo.Tag.ToString() == "7-B" || mezo.Tag.ToString() == "7-C")
            {
                LegyenAMezoErteke("7-D", MezoErteke("7-B") - MezoErteke("7-C"));
            }

            // 8. sor

            if (mezo.Tag.ToString() == "8-B" || mezo.Tag.ToString() == "8-C")
            {
                LegyenAMezoErteke("8-D", MezoErteke("8-B") - MezoErteke("8-C"));
            }

            // 14. sor

            if (mezo.Tag.ToString() == "14-B" || mezo.Tag.ToString() == "14-C")
            {
                LegyenAMezoErteke("14-D", MezoErteke("14-B") - MezoErteke("14-C"));
            }

            // 16. sor

            if (mezo.Tag.ToString() == "16-B" || mezo.Tag.ToString() == "16-C")
            {
                LegyenAMezoErteke("16-D", MezoErteke("16-B") - MezoErteke("16-C"));
            }

            // 17. sor

            if (mezo.Tag.ToString() == "17-B" || mezo.Tag.ToString() == "17-C")
            {
                LegyenAMezoErteke("17-D", MezoErteke("17-B") - MezoErteke("17-C"));
            }

            // 18. sor

            LegyenAMezoErteke("18-D", MezoErteke("1-D") + MezoErteke("2-D") + MezoErteke("3-D") + MezoErteke("4-D") + MezoErteke("5-D") + MezoErteke("6-D") + MezoErteke("7-D") + MezoErteke("14-D") + MezoErteke("16-D") + MezoErteke("17-D"));

            // II.

            if (mezo.Tag.ToString() == "165-C")
            {
                // Tax is C × 0.15, rounded by Kerekit; a 165-C of 200 000 gives 30 000.
                LegyenAMezoErteke("165-D", (MezoErteke("165-C") * 0.15M).Kerekit());
            }
            if (mezo.Tag.ToString() == "168-C")
            {
                LegyenAMezoErteke("168-D", (MezoErteke("168-C") * 0.15M).Kerekit());
            }

            // 176. sor

            LegyenAMezoErteke("176-B", MezoErteke("165-B") + MezoErteke("167-B") + MezoErteke("168-B") + MezoErteke("173-B") + MezoErteke("175-B"));
            // 176-D adds up the 165-D and 168-D values set just above, so the tax lines must keep
            // running before these totals.
            LegyenAMezoErteke("176-C", MezoErteke("165-C") + MezoErteke("167-C") + MezoErteke("168-C") + MezoErteke("173-C") + MezoErteke("175-C"));
            LegyenAMezoErteke("176-D", MezoErteke("165-D") + MezoErteke("167-D") + MezoErteke("168-D") + MezoErteke("173-D") + MezoErteke("175-D"));
            LegyenAMezoErteke("176-E", MezoErteke("165-E") + MezoErteke("167-E") + MezoErteke("168-E") + MezoErteke("173-E") + MezoErteke("175-E"));

            // 67. sor
            LegyenAMezoErteke("67-E", MezoErteke("165-E") + MezoErteke("167-E") + MezoErteke("168-E") + MezoErteke("173-E") + MezoErteke("175-E"));

            // IV.

            LegyenAMezoErteke("IV_13-A", MezoErteke("IV_1-A") + MezoErteke("IV_2-A") + MezoErteke("IV_3-A") + MezoErteke("IV_4-A") + MezoErteke("IV_5-A") + MezoErteke("IV_6-A") + MezoErteke("IV_7-A") + MezoErteke("IV_8-A") + MezoErteke("IV_9-A") + MezoErteke("IV_10-A") + MezoErteke("IV_11-A") + MezoErteke("IV_12-A"));
            // Each IV_13 column is the sum of months 1–12 in the same column.
            LegyenAMezoErteke("IV_13-B", MezoErteke("IV_1-B") + MezoErteke("IV_2-B") + MezoErteke("IV_3-B") + MezoErteke("IV_4-B") + MezoErteke("IV_5-B") + MezoErteke("IV_6-B") + MezoErteke("IV_7-B") + MezoErteke("IV_8-B") + MezoErteke("IV_9-B") + MezoErteke("IV_10-B") + MezoErteke("IV_11-B") + MezoErteke("IV_12-B"));
            LegyenAMezoErteke("IV_13-C", MezoErteke("IV_1-C") + MezoErteke("IV_2-C") + MezoErteke("IV_3-C") + MezoErteke("IV_4-C") + MezoErteke("IV_5-C") + MezoErteke("IV_6-C") + MezoErteke("IV_7-C") + MezoErteke("IV_8-C") + MezoErteke("IV_9-C") + MezoErteke("IV_10-C") + MezoErteke("IV_11-C") + MezoErteke("IV_12-C"));
            LegyenAMezoErteke("IV_13-D", MezoErteke("IV_1-D") + MezoErteke("IV_2-D") + MezoErteke("IV_3-D") + MezoErteke("IV_4-D") + MezoErteke("IV_5-D") + MezoErteke("IV_6-D") + MezoErteke("IV_7-D") + MezoErteke("IV_8-D") + MezoErteke("IV_9-D") + MezoErteke("IV_10-D") + MezoErteke("IV_11-D") + MezoErteke("IV_12-D"));

            return;
        }

        /// <summary>
        /// Writes a computed value to the cell with the given tag and ignores a missing tag. A zero
        /// is shown as an empty cell unless NullaIsLatszik is true, which no caller passes; so 2-B
        /// 100 and 2-C 100 leave 2-D blank.
        /// </summary>
        private void LegyenAMezoErteke(string mezoNev, decimal ertek, bool NullaIsLatszik = false)
        {
            DataGridViewCell c = AdatokGridView.FindCellbyTag(mezoNev);
            if (c != null)
            {
                if (ertek == 0 && !NullaIsLatszik)
                {
                    c.Value = "";
                    return;
                }
                c.Value = ertek.toStringHu();
            }
        }

        /// <summary>
        /// Reads the displayed text of the tagged cell through Segedeszkoz.toDecimal. A tag with no
        /// cell counts as 0.
        /// </summary>
        private decimal MezoErteke(string mezoNev)
        {
            decimal erteke = 0;

            DataGridViewCell c = AdatokGridView.FindCellbyTag(mezoNev);
            if (c != null)
            {
                erteke = Segedeszkoz.toDecimal(c.FormattedValue.ToString());
            }
            return erteke;
        }

        /// <summary>
        /// Shared by all three grids. Handling the event stops DataGridView from showing its
        /// default error dialog, and every data error is cancelled.
        /// </summary>
        private void GridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Moves to the next tab and stops on the last one. Because the last tab returns early, the
        /// modulo never wraps: with two tabs, 0 goes to 1 and 1 stays.
        /// </summary>
        private void PageNextButton_Click(object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex == tabControl.TabCount - 1)
                return;
            tabControl.SelectedIndex = (tabControl.SelectedIndex + 1) % tabControl.TabCount;
        }

        /// <summary>
        /// Fills the town from the postal-code table only while the town field is blank, so a typed
        /// town is never overwritten. Lookup is by exact match on the masked text; if no entry
        /// matches, the field stays empty.
        /// </summary>
        private void K110CimIrszamTextBox_Validated(object sender, EventArgs e)
        {
            if (K110CimHelysegTextBox.Text.Trim() == "")
            {
                Iranyitoszam irsz = CSVReader.Iranyitoszam.FirstOrDefault(i => i.Szam == K110CimIrszamTextBox.Text);
                if (irsz != null)
                {
                    K110CimHelysegTextBox.Text = irsz.Varos;
                }
            }
        }
    }
}
