using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Ber.Classes;
using Xunit;

namespace Ber.Tests
{
    /// <summary>
    /// Globalis.Tulajdonos is static state shared by every test, so Dispose switches the bank
    /// module back off for tests that expect it disabled.
    /// </summary>
    public class ElektronikusUtalasTeszt : TesztAdatbazis, IDisposable
    {
        /// <summary>
        /// A fresh folder per test instance keeps one test's output files from being read by
        /// another.
        /// </summary>
        readonly string mappa = Path.Combine(Path.GetTempPath(), "eutalas_" + Guid.NewGuid());

        public void Dispose() => Globalis.Tulajdonos.BankiModul = false;

        static T Vezerlo<T>(Form f, string nev) where T : Control => (T)f.Controls.Find(nev, true).Single();

        [Fact]
        public void BankiModulNelkulAFormatumokLetiltva()
        {
            using (var fo = new FoForm())
            using (var f = fo.ElektronikusUtalas())
            {
                Assert.False(Vezerlo<Button>(f, "OKButton").Enabled);
                Assert.False(Vezerlo<RadioButton>(f, "OberbankRadioButton").Enabled);
            }
        }

        [Fact]
        public void BankiModullalAHonapAtutalasaiAllomanybaKerulnek()
        {
            Globalis.Tulajdonos.BankiModul = true;
            using (var fo = new FoForm())
            {
                using (var f = fo.ElektronikusUtalas())
                {
                    f.Show();
                    Vezerlo<TextBox>(f, "programHelyeTextBox").Text = mappa;
                    Vezerlo<RadioButton>(f, "OTP178RadioButton").Checked = true;
                    Vezerlo<MaskedTextBox>(f, "esedekesTextBox").Text = "20201105";
                    Vezerlo<Button>(f, "OKButton").PerformClick();
                }
                // Seven lines for the five items, each record exactly 178 characters; the last
                // line carries the 969500 total.
                var otp = File.ReadAllLines(Path.Combine(mappa, "otp0011031.291"), Encoding.GetEncoding(852));
                Assert.Equal(7, otp.Length);
                Assert.All(otp, r => Assert.Equal(178, r.Length));
                Assert.Equal("20201105", otp[0].Substring(58, 8));
                Assert.StartsWith("030000050000000000969500", otp[6]);
                // Reload drops in-memory values and rereads the stored settings, so these asserts
                // show that the form saved its choices.
                Properties.Settings.Default.Reload();
                Assert.Equal(mappa, Properties.Settings.Default.UtolsoEUtalasUtvonal);
                Assert.Equal("OTP178RadioButton", Properties.Settings.Default.UtolsoHasznaltEBankGomb);

                using (var f = fo.ElektronikusUtalas())
                {
                    f.Show();
                    Assert.True(Vezerlo<RadioButton>(f, "OTP178RadioButton").Checked);
                    Assert.Equal(mappa, Vezerlo<TextBox>(f, "programHelyeTextBox").Text);

                    var beirasok = new List<string>();
                    // The totals popup opens modally inside the key handler below, so only a
                    // WinForms timer firing in that modal loop can edit and close it.
                    var idozito = new Timer { Interval = 200 };
                    idozito.Tick += (o, e) =>
                    {
                        var popup = Application.OpenForms.OfType<ElektronikusUtalasiOsszegekForm>().FirstOrDefault();
                        if (popup == null) return;
                        idozito.Stop();
                        var g = popup.osszegekGrid;
                        g.Sort(g.Columns["Kedvezmenyezett"], System.ComponentModel.ListSortDirection.Descending);
                        // The row is found by name because sorting changed the row order.
                        var cella = g.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Kovács Anna").Cells["Osszeg"];
                        foreach (var szoveg in new[] { "abc", "250000" })
                        {
                            g.CurrentCell = cella;
                            g.BeginEdit(true);
                            g.EditingControl.Text = szoveg;
                            g.EndEdit();
                            beirasok.Add(cella.ErrorText + " | " + popup.osszesenLabel.Text);
                        }
                        popup.Close();
                    };
                    idozito.Start();
                    var gomb = Vezerlo<Button>(f, "OsszegekButton");
                    // OnKeyDown is protected, hence the reflection; Ctrl+M opens the totals popup.
                    gomb.GetType().GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gomb, new object[] { new KeyEventArgs(Keys.Control | Keys.M) });
                    Func<decimal, string> osszesen = o => "Összesen (5 tétel): " + o.ToString("N0", ClassExtensions.MyExtensions.Hu) + " Ft";
                    // "abc" is rejected and the total stays 969500; 250000 replaces 272000, so
                    // 969500 − 272000 + 250000 = 947500.
                    Assert.Equal(new[] { "Hibás érték! | " + osszesen(969500m), " | " + osszesen(947500m) }, beirasok);

                    Vezerlo<RadioButton>(f, "OberbankRadioButton").Checked = true;
                    Vezerlo<Button>(f, "OKButton").PerformClick();
                }
                string ober = File.ReadAllText(Path.Combine(mappa, "u0011031.ung"), Encoding.GetEncoding(852));
                // The edited total, not the stored one, reaches the Oberbank file.
                Assert.Contains(":02:000000000947500,00:03:00005", ober);
                Assert.Contains("11773016000000000025000000HUF", ober);
                Assert.Contains("2020. október havi munkabér", ober);
            }
        }
    }
}
