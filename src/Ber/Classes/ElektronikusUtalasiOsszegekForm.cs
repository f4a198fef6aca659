/*
 * Shows a list of transfers in a grid where only the amount can be edited, with a running total
 * below it. Each row's Tag holds the AtutalandoElem object itself, and since that is a class, an
 * accepted edit changes the object in the caller's list rather than a copy. After each edit the
 * cell is rewritten in display format and the total is recomputed from the list, not from the
 * grid.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ber.CustomControls.AtutalasiMegbizasControl;
using ClassExtensions;

namespace Ber.Classes
{
    /// <summary>
    /// Az átutalandó összegek: kedvezményezett, számlaszám, összeg (módosítható), és az összesen
    /// </summary>
    public class ElektronikusUtalasiOsszegekForm : OsForm
    {
        readonly List<AtutalandoElem> atutalandok;
        internal readonly DataGridView osszegekGrid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
        };
        internal readonly Label osszesenLabel = new Label { Dock = DockStyle.Bottom, Height = 24, TextAlign = System.Drawing.ContentAlignment.MiddleRight };

        public ElektronikusUtalasiOsszegekForm(ref List<AtutalandoElem> atutalandok)
        {
            Text = "Átutalandó összegek";
            Width = 600;
            Height = 350;
            var bezar = new Button { Text = "Bezárás (Esc)", Dock = DockStyle.Bottom };
            bezar.Click += (o, e) => Close();
            osszegekGrid.Columns.Add("Kedvezmenyezett", "Kedvezményezett");
            osszegekGrid.Columns.Add("Szamlaszam", "Számlaszám");
            osszegekGrid.Columns.Add("Osszeg", "Összeg");
            osszegekGrid.Columns["Kedvezmenyezett"].ReadOnly = osszegekGrid.Columns["Szamlaszam"].ReadOnly = true;
            osszegekGrid.Columns["Osszeg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            foreach (var a in atutalandok)
                osszegekGrid.Rows[osszegekGrid.Rows.Add(a.Kedvezmenyezett, a.KedvSzamlaszamFormazott, a.Osszeg.toStringHu())].Tag = a;
            // Must be assigned before OsszesenKiirasa runs, because the total is summed from this
            // field.
            this.atutalandok = atutalandok;
            osszegekGrid.CellEndEdit += OsszegekGrid_CellEndEdit;
            OsszesenKiirasa();
            // The grid is added first and the button last; WinForms docks the last added control
            // first, so the button sits at the very bottom, the label above it, and the grid fills
            // the rest.
            Controls.Add(osszegekGrid);
            Controls.Add(osszesenLabel);
            Controls.Add(bezar);
            BillentyukezelesOsFormon = true;
            EscGomb = bezar;
        }

        void OsszesenKiirasa()
        {
            osszesenLabel.Text = "Összesen (" + atutalandok.Count + " tétel): " + atutalandok.Sum(a => a.Osszeg).toStringHu() + " Ft";
        }

        /// <summary>
        /// Only the amount column reaches here with user input, as the other two columns are
        /// read-only. Whitespace is dropped and dots become commas before parsing, so '12 500.5' is
        /// read as '12500,5' under MyExtensions.Hu. On failure the cell shows an error, keeps the
        /// typed text, and the item keeps its old amount.
        /// </summary>
        private void OsszegekGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell c = osszegekGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            string s = (c.Value ?? "").ToString();
            if (!Segedeszkoz.tryToDecimal(s))
            {
                c.ErrorText = "Hibás érték!";
                return;
            }
            var a = (AtutalandoElem)osszegekGrid.Rows[e.RowIndex].Tag;
            a.Osszeg = Segedeszkoz.toDecimal(s);
            c.Value = a.Osszeg.toStringHu();
            c.ErrorText = "";
            OsszesenKiirasa();
        }
    }
}
