/*
 * Main window: shows the current company and settlement date, lists each person of the company
 * with one grid row per employment, and offers menu actions that work on the selected row or on
 * the current month's settlement rows. A row's Tag is a JOGVISZONY, or a SZEMELY when the person
 * has no employment, and the two selection properties read those tags. Actions that change data
 * save through DB and call Frissit so the grid reflects the database. HaviSzamfejtesek feeds both
 * the monthly recalculation and the bank transfer list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Adatbazis;
using Ber.CustomControls.AtutalasiMegbizasControl;
using ClassExtensions;

namespace Ber
{
    /// <summary>
    /// A főablak: az aktuális vállalat, a személyei a jogviszonyaikkal, és a feladatok menüje
    /// </summary>
    public class FoForm : OsForm
    {
        readonly MenuStrip menu = new MenuStrip { LayoutStyle = ToolStripLayoutStyle.Flow };
        readonly Label vallalatLabel = new Label { Dock = DockStyle.Top, Height = 40 };
        internal readonly DataGridView jogviszonyGrid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
        };

        public FoForm()
        {
            Text = "Bér";
            Width = 900;
            Height = 600;
            jogviszonyGrid.Columns.Add("Nev", "Név");
            jogviszonyGrid.Columns.Add("Adoazonosito", "Adóazonosító");
            jogviszonyGrid.Columns.Add("Jogviszony", "Jogviszony");
            jogviszonyGrid.Columns.Add("Jelleg", "Jelleg");
            jogviszonyGrid.Columns.Add("Belepes", "Belépés");
            jogviszonyGrid.Columns.Add("Kilepes", "Kilépés");
            // The grid is added first and the menu last; WinForms lays out docked controls
            // starting from the last added, so the menu takes the top edge, the label sits under
            // it, and the grid fills what is left.
            Controls.Add(jogviszonyGrid);
            Controls.Add(vallalatLabel);
            Controls.Add(menu);
            MainMenuStrip = menu;
            menu.Items.Add("Számfejtés", null, (o, e) => MessageBox.Show(SzamfejtesFuttatasa() + " számfejtési sor kiszámítva.", "Számfejtés"));
            menu.Items.Add("EFO import", null, (o, e) => EFOImport());
            // Selection-based actions do nothing when no row is current or the row holds a person
            // without employment.
            menu.Items.Add("Bírósági végzés (MIL lap)", null, (o, e) => { if (KivalasztottJogviszony != null) BirosagiVegzes(KivalasztottJogviszony, true); });
            menu.Items.Add("Tartozásigazolás", null, (o, e) => { if (KivalasztottJogviszony != null) BirosagiVegzes(KivalasztottJogviszony, false); });
            menu.Items.Add("Egyéb kifizetések igazolása", null, (o, e) => { if (KivalasztottJogviszony != null) new EgyebKifizetesekIgazolas(KivalasztottJogviszony.JOGAZON).Megjelenit(); });
            menu.Items.Add("08 bevallás", null, (o, e) => MessageBox.Show("A bevallás elkészült: " + Bevallas08(), "08 bevallás"));
            menu.Items.Add("Elektronikus utalás", null, (o, e) => ElektronikusUtalas().Show());
            menu.Items.Add("SZJA adatlap", null, (o, e) => { if (KivalasztottSzemely != null) SZJAAdatlap(KivalasztottSzemely)?.Show(); });
            menu.Items.Add("Kilépő adatlap", null, (o, e) => { if (KivalasztottJogviszony != null) MessageBox.Show("Az adatlap elkészült: " + KilepoAdatlap(KivalasztottJogviszony), "Kilépő adatlap"); });
            Frissit();
        }

        /// <summary>
        /// Works for both row kinds: a person row yields its SZEMELY directly, and an employment
        /// row yields that employment's person; null when no row is current.
        /// </summary>
        public SZEMELY KivalasztottSzemely => (jogviszonyGrid.CurrentRow?.Tag as SZEMELY) ?? (jogviszonyGrid.CurrentRow?.Tag as JOGVISZONY)?.SZEMELY;

        public JOGVISZONY KivalasztottJogviszony => jogviszonyGrid.CurrentRow?.Tag as JOGVISZONY;

        /// <summary>
        /// Keeps rows with AKTUALIS set and HOKOZI not set whose start falls in the settlement year
        /// and whose IDOSZAK equals the settlement month; e.g. with settlement date March 2021,
        /// only period-3 rows starting in 2021 count.
        /// </summary>
        public List<SZAMFEJT> HaviSzamfejtesek()
        {
            return DB.Jogviszonyok().SelectMany(j => j.SZAMFEJT)
                .Where(sz => sz.AKTUALIS && !sz.HOKOZI && sz.SzamfejtesKezdet.Year == Globalis.szamfejtesiEv && sz.IDOSZAK == Globalis.AktualisSzamfejtesiDatum.Month)
                .ToList();
        }

        /// <summary>
        /// Recalculates each selected row, then saves once after all of them; returns the number of
        /// rows processed.
        /// </summary>
        public int SzamfejtesFuttatasa()
        {
            var sorok = HaviSzamfejtesek();
            foreach (var sz in sorok)
                new SzamfejtesAlkalmazott(sz).Szamol();
            DB.SaveDB();
            return sorok.Count;
        }

        void EFOImport()
        {
            using (var dlg = new OpenFileDialog { Filter = "CSV állomány (*.csv)|*.csv|Minden állomány (*.*)|*.*" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                // The reader is kept because its new-person count is shown in the preview and it
                // also adds the persons afterwards.
                var olvaso = new EFOCSVOlvaso(dlg.FileName);
                var sorok = olvaso.Beolvas(dlg.FileName);
                // Persons are added only when the preview form returns Yes; any other result
                // leaves the database unchanged.
                using (var f = new EFOImportForm(sorok, olvaso.UjSzemelyekSzama))
                    if (f.ShowDialog(this) == DialogResult.Yes)
                        EFOSzemelyekFelvetele(olvaso, sorok);
            }
        }

        /// <summary>
        /// Adds only rows whose FeldolgozasiEredmeny is empty and whose tax identifier is not
        /// already among the company's persons. The grid is refreshed even when nothing was added,
        /// and the number added is returned.
        /// </summary>
        public int EFOSzemelyekFelvetele(EFOCSVOlvaso olvaso, List<EFOCSVOlvaso.EFOSor> sorok)
        {
            int db = 0;
            foreach (var s in sorok.Where(s => s.FeldolgozasiEredmeny.NullOrEmpty()))
                if (!DB.vallalat.SZEMELY.Any(sz => sz.ADOAZON == s.Adoazonosito))
                {
                    olvaso.SzemelyHozzaad(s);
                    db++;
                }
            Frissit();
            return db;
        }

        /// <summary>
        /// Takes deductions that have a HatarozatSzam from the employment's AKTUALIS, non-HOKOZI
        /// rows and keeps one entry per number, with its text from the first deduction found.
        /// MILlap selects the report variant: the menu passes true for the MIL sheet and false for
        /// the debt certificate.
        /// </summary>
        public Form BirosagiVegzes(JOGVISZONY jv, bool MILlap)
        {
            var hatarozatok = jv.SZAMFEJT.Where(sz => sz.AKTUALIS && !sz.HOKOZI).SelectMany(sz => sz.SZLEVON).Where(l => l.HatarozatSzam != null)
                .GroupBy(l => l.HatarozatSzam)
                .Select(g => new BirosagiVegzesMILRiport.Hatarozat { HatarozatSzam = g.Key, Szoveg = g.First().MEGNEVEZES }).ToList();
            return new BirosagiVegzesMILRiport(jv.JOGAZON, hatarozatok, MILlap, hatarozatok.Count).Megjelenit();
        }

        public List<AtutalandoElem> HaviAtutalasok()
        {
            string kozlemeny = Globalis.AktualisSzamfejtesiDatum.ToString("yyyy. MMMM", MyExtensions.Hu) + " havi munkabér";
            // Only rows with a positive payable amount and a non-empty personal bank account
            // become transfers. Company account and name and the shared note go into every item,
            // and ErtekNap is left unset.
            return HaviSzamfejtesek().Where(sz => sz.KIFIZETENDO > 0 && !string.IsNullOrEmpty(sz.JOGVISZONY.SZEMELY.BANKSZ))
                .Select(sz => new AtutalandoElem
                {
                    FizetoSzamlaszamFormazott = DB.vallalat.BANKSZ,
                    CegNev = DB.vallalat.VNEV,
                    KedvSzamlaszamFormazott = sz.JOGVISZONY.SZEMELY.BANKSZ,
                    Kedvezmenyezett = Segedeszkoz.TeljesNev(sz.JOGVISZONY.SZEMELY, Segedeszkoz.NevTipus.Mostani),
                    KedvezmenyezettCime = Segedeszkoz.TeljesCim(sz.JOGVISZONY.SZEMELY),
                    Osszeg = sz.KIFIZETENDO,
                    MegbizasKelte = Globalis.AktualisSzamfejtesiDatum,
                    Kozlemeny = kozlemeny
                }).ToList();
        }

        public ElektronikusUtalasForm ElektronikusUtalas()
        {
            return new ElektronikusUtalasForm(HaviAtutalasok());
        }

        public SZJAAdatszolgaltatasAdatlapForm SZJAAdatlap(SZEMELY szemely)
        {
            // When the person has no data yet, creation is first tried normally. Only if that
            // yields nothing is the user asked, with No as the default button, whether to take
            // data from ended employments. The result is saved either way.
            if (szemely.SzemelySZJAAdat.Count == 0)
            {
                new SZJAAdatok().Letrehoz(szemely);
                if (szemely.SzemelySZJAAdat.Count == 0 && MsgBox.Kerdes("Megszűnt jogviszonyok adatainak átvétele?", "Kérdés", MessageBoxDefaultButton.Button2) == MsgBoxDialogResult.Yes)
                    new SZJAAdatok().Letrehoz(szemely, false, true);
                DB.SaveDB();
            }
            // Still empty means no settlement in the year; returning null lets the menu handler
            // skip Show through ?..
            if (szemely.SzemelySZJAAdat.Count == 0)
            {
                MessageBox.Show("A személynek nincs az évben számfejtése.", "SZJA adatlap");
                return null;
            }
            var f = new SZJAAdatszolgaltatasAdatlapForm(szemely);
            // Closing the data sheet refreshes this window's grid.
            f.BezarEvent += Frissit;
            return f;
        }

        public string Bevallas08()
        {
            var ny = new Nyomtatvany08(Globalis.szamfejtesiEv, Globalis.AktualisSzamfejtesiDatum.Month);
            // Kitolt must run before Ment, and Ment's return value is what the menu message shows.
            ny.Kitolt();
            return ny.Ment();
        }

        public string KilepoAdatlap(JOGVISZONY jv)
        {
            var riport = new KilepoAdatlapRiport(new List<int> { jv.JOGAZON });
            riport.Szamol(true);
            riport.Letrehoz();
            // Saved under a name built from tax id and employment id, e.g.
            // Adatlap_8000000008_12.rtf.
            return riport.Ment("Adatlap_" + jv.SZEMELY.ADOAZON + "_" + jv.JOGAZON + ".rtf");
        }

        public void Frissit()
        {
            vallalatLabel.Text = DB.vallalat.VNEV + " (azonosító: " + Globalis.AktualisVAzon + ", adószám: " + DB.vallalat.ADOSZAM + ")\n"
                + "Számfejtési dátum: " + Globalis.AktualisSzamfejtesiDatum.toStringSpecHu(true) + " (" + Globalis.szamfejtesiEv + ")   Felhasználó: " + Globalis.Felhasznalo.Nev;
            // Rows are cleared and rebuilt, so the previous selection is lost. Persons are ordered
            // by surname, then given name; a person without employment gets one row with name and
            // tax id only, otherwise one row per employment in JOGAZON order.
            jogviszonyGrid.Rows.Clear();
            foreach (var sz in DB.vallalat.SZEMELY.OrderBy(s => s.VEZNEV).ThenBy(s => s.UTONEV))
            {
                string nev = Segedeszkoz.TeljesNev(sz, Segedeszkoz.NevTipus.Mostani);
                if (sz.JOGVISZONY.Count == 0)
                    jogviszonyGrid.Rows[jogviszonyGrid.Rows.Add(nev, sz.ADOAZON)].Tag = sz;
                foreach (var j in sz.JOGVISZONY.OrderBy(j => j.JOGAZON))
                    jogviszonyGrid.Rows[jogviszonyGrid.Rows.Add(nev, sz.ADOAZON, j.JOGAZON, j.FoglalkozasJellege,
                        j.BELEPES.toStringSpecHu(false), j.KILEPES.toStringSpecHu(false))].Tag = j;
            }
        }
    }
}
