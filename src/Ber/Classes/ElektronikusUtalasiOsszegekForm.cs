using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ber.CustomControls.AtutalasiMegbizasControl;
using ClassExtensions;

namespace Ber.Classes
{
    /// <summary>
    /// Az átutalandó összegek: kedvezményezett, számlaszám, összeg, és az összesen
    /// </summary>
    public class ElektronikusUtalasiOsszegekForm : OsForm
    {
        internal readonly DataGridView osszegekGrid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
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
            osszegekGrid.Columns["Osszeg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            foreach (var a in atutalandok)
                osszegekGrid.Rows.Add(a.Kedvezmenyezett, a.KedvSzamlaszamFormazott, a.Osszeg.toStringHu());
            osszesenLabel.Text = "Összesen (" + atutalandok.Count + " tétel): " + atutalandok.Sum(a => a.Osszeg).toStringHu() + " Ft";
            Controls.Add(osszegekGrid);
            Controls.Add(osszesenLabel);
            Controls.Add(bezar);
            BillentyukezelesOsFormon = true;
            EscGomb = bezar;
        }
    }
}
