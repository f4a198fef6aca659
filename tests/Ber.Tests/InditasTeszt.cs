using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Ber.Tests
{
    public class InditasTeszt : TesztAdatbazis
    {
        [Fact]
        public void FoablakAVallalatSzemelyeitEsJogviszonyaitListazza()
        {
            using (var f = new FoForm())
            {
                // Five rows, one per relationship in the sample data; the leaving date is a
                // preformatted string, not a DateTime.
                var sorok = f.jogviszonyGrid.Rows.Cast<DataGridViewRow>().ToList();
                Assert.Equal(5, sorok.Count);
                Assert.Contains(sorok, r => (string)r.Cells["Nev"].Value == "Kovács Anna" && (int)r.Cells["Jogviszony"].Value == 1);
                Assert.Contains(sorok, r => (string)r.Cells["Nev"].Value == "Tóth Éva" && (string)r.Cells["Kilepes"].Value == "2020.06.30.");
                // The transfer format tests expect this same 2020.10.31 for an item without a
                // value date.
                Assert.Equal(new System.DateTime(2020, 10, 31), Globalis.AktualisSzamfejtesiDatum);
            }
        }
    }
}
