/*
 * Drives the personal income tax data sheet end to end. The form is opened from the main form,
 * grid cells are edited by tag, recomputed totals and validation are checked, OK is clicked, and
 * the saved rows are read back through a new DbForintBer context. In the terminated-employment
 * test a UI timer answers the message boxes and records their captions. The last two tests call
 * SZJAAdatok.Letrehoz and EltartottRelevansJogviszony directly on entities, with no form involved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Adatbazis;
using ClassExtensions;
using Xunit;

namespace Ber.Tests
{
    public class SZJAAdatlapTeszt : TesztAdatbazis
    {
        /// <summary>
        /// First throws if no person in DB.vallalat has this SZEMAZON.
        /// </summary>
        static SZEMELY Szemely(int azon) => DB.vallalat.SZEMELY.First(s => s.SZEMAZON == azon);

        /// <summary>
        /// Imitates user input: selects the tagged cell, types into its editing control and ends
        /// the edit. It then moves to cell "6-B" and calls Application.DoEvents so pending messages
        /// are processed before the test reads any cell. Editing "6-B" itself would leave the
        /// current cell where it is.
        /// </summary>
        static void Beir(GridViewControl grid, string tag, string ertek)
        {
            grid.CurrentCell = grid.FindCellbyTag(tag);
            grid.BeginEdit(true);
            grid.EditingControl.Text = ertek;
            grid.EndEdit();
            grid.CurrentCell = grid.FindCellbyTag("6-B");
            Application.DoEvents();
        }

        [Fact]
        public void SZJAAdatlapASzamfejtesbolKeszulSzerkeszthetoEsMentheto()
        {
            using (var fo = new FoForm())
            using (var f = fo.SZJAAdatlap(Szemely(5)))
            {
                f.Show();
                Application.DoEvents();
                var grid = (GridViewControl)f.Controls.Find("AdatokGridView", true).Single();
                // Initial values come from person 5's payroll and are compared as
                // Hungarian-formatted strings via toStringHu. The 18-D total is captured here so
                // the next step can check that it rises.
                Assert.Equal(758000m.toStringHu(), grid.FindCellbyTag("1-D").Value);
                Assert.Equal(72500m.toStringHu(), grid.FindCellbyTag("65-B").Value);
                Assert.Equal(700000m.toStringHu(), grid.FindCellbyTag("IV_13-A").Value);
                decimal osszesen = Segedeszkoz.toDecimal((string)grid.FindCellbyTag("18-D").Value);

                // Worked example: 100000 in 2-B minus 20000 in 2-C gives 80000 in 2-D. The 18-D
                // total rises by the same 80000.
                Beir(grid, "2-B", "100000");
                Beir(grid, "2-C", "20000");
                Assert.Equal(80000m.toStringHu(), grid.FindCellbyTag("2-D").Value);
                Assert.Equal((osszesen + 80000m).toStringHu(), grid.FindCellbyTag("18-D").Value);

                // A non-numeric entry sets the cell's ErrorText, and clicking OK then leaves the
                // form open. Clearing the cell lets the final OK close the form, and the empty 3-B
                // is then absent from the saved rows.
                Beir(grid, "3-B", "abc");
                Assert.Equal("Hibás érték!", grid.FindCellbyTag("3-B").ErrorText);
                ((Button)f.Controls.Find("okButton", true).Single()).PerformClick();
                Assert.False(f.IsDisposed);
                Beir(grid, "3-B", "");

                // After ValidateChildren, postcode 6720 fills the town box with "Szeged".
                var irszam = f.Controls.Find("K110CimIrszamTextBox", true).Single();
                irszam.Text = "6720";
                f.ValidateChildren();
                Assert.Equal("Szeged", f.Controls.Find("K110CimHelysegTextBox", true).Single().Text);

                ((Button)f.Controls.Find("okButton", true).Single()).PerformClick();
                Assert.True(f.IsDisposed);
            }
            // A new context reads what OK persisted rather than the tracked entities. The header
            // must have type M, the entered address and "utca" as street type, although the test
            // never set the street type.
            using (var db = new DbForintBer(Kapcsolat))
            {
                var adatok = db.SZJAAdatlapAdat.Where(a => a.SZEMAZON == 5).ToList();
                Assert.Equal(100000m, adatok.Single(a => a.Cimke == "2-B").SzamErtek);
                Assert.Equal(80000m, adatok.Single(a => a.Cimke == "2-D").SzamErtek);
                Assert.DoesNotContain(adatok, a => a.Cimke == "3-B");
                var fej = db.SzemelySZJAAdat.Single(a => a.SZEMAZON == 5);
                Assert.Equal(Allando.SZJAIgazolasTipus.Munkaltatoi_M, fej.IgazolasTipus);
                Assert.Equal("6720", fej.K110Iranyitoszam);
                Assert.Equal("Szeged", fej.K110Helyseg);
                Assert.Equal("utca", fej.K110KozteruletJellege);
            }
        }

        [Fact]
        public void SZJAAdatlapMegszuntJogviszonybolAKerdesre()
        {
            var uzenetek = new List<string>();
            // Timer resolves to the Windows Forms timer, whose ticks run on the UI thread while a
            // modal box is open. Each tick finds an open form whose type name contains
            // "MessageBox" and records its caption. It then clicks the button whose text contains
            // "Yes", or the first button if none does.
            var idozito = new Timer { Interval = 100 };
            idozito.Tick += (o, e) =>
            {
                var doboz = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (doboz == null) return;
                uzenetek.Add(doboz.Text);
                doboz.Controls.OfType<Button>().OrderBy(b => !b.Text.Contains("Yes")).First().PerformClick();
            };
            idozito.Start();
            using (var fo = new FoForm())
            {
                // Person 3 must yield no form, and person 4 must yield one showing 1650000 in 1-D.
                // Together the two calls must raise exactly three boxes, captioned "Kérdés", "SZJA
                // adatlap", "Kérdés" in that order.
                Assert.Null(fo.SZJAAdatlap(Szemely(3)));
                using (var f = fo.SZJAAdatlap(Szemely(4)))
                {
                    f.Show();
                    Application.DoEvents();
                    var grid = (GridViewControl)f.Controls.Find("AdatokGridView", true).Single();
                    Assert.Equal(1650000m.toStringHu(), grid.FindCellbyTag("1-D").Value);
                    ((Button)f.Controls.Find("okButton", true).Single()).PerformClick();
                    Assert.True(f.IsDisposed);
                }
            }
            // Stopped before the captions are compared, so no later tick can add to the list.
            idozito.Stop();
            Assert.Equal(new[] { "Kérdés", "SZJA adatlap", "Kérdés" }, uzenetek);
            using (var db = new DbForintBer(Kapcsolat))
            {
                // Person 4 is saved with certificate type E, and the 1-D value is stored as well.
                Assert.Equal(Allando.SZJAIgazolasTipus.Egyeb_E, db.SzemelySZJAAdat.Single(a => a.SZEMAZON == 4).IgazolasTipus);
                Assert.Equal(1650000m, db.SZJAAdatlapAdat.Single(a => a.SZEMAZON == 4 && a.Cimke == "1-D").SzamErtek);
            }
        }

        [Fact]
        public void LetrehozSzabalyai()
        {
            // számfejtés nélkül: a mezők kiürülnek
            var szabo = Szemely(3);
            // Person 3 has no payroll. Letrehoz keeps the existing 1-D row but sets its SzamErtek
            // to null, and it creates no header record.
            szabo.SZJAAdatlapAdat.Add(new SZJAAdatlapAdat { Cimke = "1-D", SzamErtek = 5 });
            new SZJAAdatok().Letrehoz(szabo);
            Assert.Null(szabo.SZJAAdatlapAdat.Single().SzamErtek);
            Assert.Empty(szabo.SzemelySZJAAdat);

            // csak egyéb jogviszony: kifizetői igazolás
            var laszlo = Szemely(5);
            // Turning person 5's only employment into Egyeb5 makes the certificate type K.
            laszlo.JOGVISZONY.Single().FoglalkozasJellege = Allando.FoglalkoztatasJellege.Egyeb5;
            new SZJAAdatok().Letrehoz(laszlo);
            Assert.Equal(Allando.SZJAIgazolasTipus.Kifizetoi_K, laszlo.SzemelySZJAAdat.Single().IgazolasTipus);

            // megszűnt jogviszony: E, a hozott adatok a IV. sorokban
            var eva = Szemely(4);
            // With arguments (false, true), terminated person 4 gets type E and VanHozottAdat set.
            // The IV_1 rows and the 175-A text are filled with the carried-over data.
            new SZJAAdatok().Letrehoz(eva, false, true);
            var fej = eva.SzemelySZJAAdat.Single();
            Assert.Equal(Allando.SZJAIgazolasTipus.Egyeb_E, fej.IgazolasTipus);
            Assert.True(fej.VanHozottAdat);
            Assert.Equal(370000m, eva.SZJAAdatlapAdat.Single(a => a.Cimke == "IV_1-A").SzamErtek);
            Assert.Equal(64700m, eva.SZJAAdatlapAdat.Single(a => a.Cimke == "IV_1-B").SzamErtek);
            Assert.Equal("Ingatlan bérbeadás", eva.SZJAAdatlapAdat.Single(a => a.Cimke == "175-A").StringErtek);
        }

        /// <summary>
        /// Adds employments one by one to an in-memory person, each optionally with a dependant,
        /// and checks the chosen one after each step. Trace: a lone employee without a dependant is
        /// chosen first. An Egyeb5 employment with a dependant then wins. Next, of two employee
        /// jobs with dependants, the later exit (30 Jun over 31 Mar) wins over the Egyeb5 one.
        /// Finally, an open-ended employee job wins over both exited ones.
        /// </summary>
        [Fact]
        public void EltartottRelevansJogviszonyValasztasiSorrendje()
        {
            var sz = new SZEMELY();
            JOGVISZONY Jv(string jelleg, DateTime? kilepes, bool eltartott)
            {
                var j = new JOGVISZONY { FoglalkozasJellege = jelleg, KILEPES = kilepes };
                if (eltartott) j.JOGEltartott.Add(new JOGEltartott { JOGVISZONY = j, Tipus = "1" });
                sz.JOGVISZONY.Add(j);
                return j;
            }
            var alap = Jv(Allando.FoglalkoztatasJellege.Alkalmazott2, null, false);
            Assert.Same(alap, SZJAAdatok.EltartottRelevansJogviszony(sz));
            var egyeb = Jv(Allando.FoglalkoztatasJellege.Egyeb5, null, true);
            Assert.Same(egyeb, SZJAAdatok.EltartottRelevansJogviszony(sz));
            Jv(Allando.FoglalkoztatasJellege.Alkalmazott2, new DateTime(2020, 3, 31), true);
            var kesobbi = Jv(Allando.FoglalkoztatasJellege.Alkalmazott2, new DateTime(2020, 6, 30), true);
            Assert.Same(kesobbi, SZJAAdatok.EltartottRelevansJogviszony(sz));
            var nyitott = Jv(Allando.FoglalkoztatasJellege.Alkalmazott2, null, true);
            Assert.Same(nyitott, SZJAAdatok.EltartottRelevansJogviszony(sz));
        }
    }
}
