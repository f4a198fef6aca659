/*
 * A dialog that lists the parsed EFO rows, one grid row each, showing the name, tax id and
 * processing result, and asks whether to add the new persons. The caller reads the answer from
 * DialogResult, which the two buttons set to Yes or No.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ber
{
    /// <summary>
    /// A beolvasott EFO sorok a feldolgozás eredményével; Igen: az új, hibátlan személyek felvétele
    /// </summary>
    public class EFOImportForm : OsForm
    {
        internal readonly DataGridView sorokGrid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
        };

        public EFOImportForm(List<EFOCSVOlvaso.EFOSor> sorok, int ujSzemelyekSzama)
        {
            Text = "EFO import";
            Width = 900;
            Height = 400;
            sorokGrid.Columns.Add("Nev", "Név");
            sorokGrid.Columns.Add("Adoazonosito", "Adóazonosító");
            sorokGrid.Columns.Add("Eredmeny", "Feldolgozás eredménye");
            // The name parts are joined with spaces and trimmed, so a missing title leaves no
            // leading space; a null result is shown as Rendben.
            foreach (var s in sorok)
                sorokGrid.Rows.Add((s.Titulus + " " + s.CsaladiNev + " " + s.UtonevNevek).Trim(), s.Adoazonosito,
                                   s.FeldolgozasiEredmeny ?? "Rendben");
            var gombok = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            gombok.Controls.Add(new Button { Text = "Nem", DialogResult = DialogResult.No });
            // Igen is disabled when there is nothing to add, which leaves only Nem.
            gombok.Controls.Add(new Button { Text = "Igen", DialogResult = DialogResult.Yes, Enabled = ujSzemelyekSzama > 0 });
            gombok.Controls.Add(new Label { AutoSize = true, Text = "Új személyek száma: " + ujSzemelyekSzama + ". Felveszi őket?" });
            // The fill-docked grid is added before the bottom panel, so the panel keeps its own
            // strip and the grid takes the rest.
            Controls.Add(sorokGrid);
            Controls.Add(gombok);
        }
    }
}
