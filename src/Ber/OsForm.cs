/*
 * A base for the program's windows that shares shortcut handling, validation helpers and popup
 * placement. Shortcuts act only when a subclass sets BillentyukezelesOsFormon and assigns the
 * matching buttons. Validation runs in two steps: VaneHiba finds the first control carrying an
 * error, and HibasKontrolKezeles switches FoTabControl to its page and focuses it.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Ber
{
    /// <summary>
    /// A program ablakainak közös őse: billentyűkezelés (Esc, Ctrl+Enter, Ctrl+Delete), hibakezelés, felugró ablakok
    /// </summary>
    public class OsForm : Form
    {
        public enum MegjelenitesiMod { Jobbrol, Lentrol }

        public MegjelenitesiMod Megjelenites { get; set; }

        /// <summary>
        /// Owns the error provider and the tooltip, so Dispose releases them together.
        /// </summary>
        private readonly IContainer osKomponensek = new Container();
        protected ErrorProvider errorProviderAll;
        protected ToolTip toolTip;

        public bool BillentyukezelesOsFormon { get; set; }
        public Button EscGomb { get; set; }
        public Button CtrlEnterGomb { get; set; }
        public Button TorlesGomb { get; set; }
        public TabControl FoTabControl { get; set; }

        public OsForm()
        {
            errorProviderAll = new ErrorProvider(osKomponensek) { ContainerControl = this };
            toolTip = new ToolTip(osKomponensek);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (BillentyukezelesOsFormon)
            {
                // Only these exact key combinations match; Escape with a modifier, for example,
                // falls through to the base handling.
                Button gomb = keyData == Keys.Escape ? EscGomb
                            : keyData == (Keys.Control | Keys.Enter) ? CtrlEnterGomb
                            : keyData == (Keys.Control | Keys.Delete) ? TorlesGomb : null;
                if (gomb != null && gomb.Enabled)
                {
                    gomb.PerformClick();
                    // Returning true marks the key as handled, so the focused control never
                    // receives it.
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected void AltalanosEventekBeallitasa(Control szulo)
        {
            foreach (Control c in szulo.Controls)
            {
                // Recurses through the whole tree, so TextBoxes inside panels and tab pages also
                // select their text when entered.
                if (c is TextBox tb)
                    tb.Enter += (o, e) => tb.SelectAll();
                AltalanosEventekBeallitasa(c);
            }
        }

        static DataGridViewCell HibasCella(DataGridView g)
        {
            // Scans row by row, left to right, and returns the first cell with a non-empty
            // ErrorText, or null.
            return g.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).FirstOrDefault(c => c.ErrorText != "");
        }

        /// <summary>
        /// Returns false, with the control in hibas, at the first error found depth-first, and
        /// returns true with null when the tree has none. A grid counts as faulty when any of its
        /// cells has ErrorText, and a TabPage's own error is ignored while its children are still
        /// searched.
        /// </summary>
        protected bool VaneHiba(Control szulo, ErrorProvider ep, out Control hibas)
        {
            // Mono: a GetError a szülőhöz rejtett (nem nyilvános típusú) hibaablakot ad, ezért másolaton megyünk végig, azok nélkül
            foreach (Control c in szulo.Controls.Cast<Control>().Where(c => c.GetType().IsVisible).ToList())
            {
                if ((!(c is TabPage) && ep.GetError(c) != "") || (c is DataGridView g && HibasCella(g) != null))
                {
                    hibas = c;
                    return false;
                }
                if (!VaneHiba(c, ep, out hibas))
                    return false;
            }
            hibas = null;
            return true;
        }

        protected void HibasKontrolKezeles(Control control)
        {
            // Every ancestor that is a page of FoTabControl is selected, so the faulty control
            // becomes visible before it gets focus.
            for (Control c = control; c != null; c = c.Parent)
                if (c is TabPage lap && lap.Parent == FoTabControl)
                    FoTabControl.SelectedTab = lap;
            if (control is DataGridView g)
                g.CurrentCell = HibasCella(g);
            control.Focus();
        }

        public static DateTime DatumValidalas(MaskedTextBox mezo, ErrorProvider ep, bool hibaJelzes, bool uresLehet)
        {
            // Separators are dropped, so any mask that leaves the year, month and day digits in
            // that order will parse.
            string s = new string(mezo.Text.Where(char.IsDigit).ToArray());
            bool jo = DateTime.TryParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime datum);
            string hiba = s == "" ? (uresLehet ? "" : "Kötelező megadni a dátumot!") : (jo ? "" : "Hibás dátum!");
            if (hibaJelzes)
                ep.SetError(mezo, hiba);
            // DateTime.MinValue stands for no valid date, for both empty and bad input, even when
            // hibaJelzes is false.
            return jo ? datum : DateTime.MinValue;
        }

        protected void PopupFormBeallitas(Form popup, MegjelenitesiMod mod, bool modalis, bool tulajdonos)
        {
            popup.StartPosition = FormStartPosition.Manual;
            // Lentrol places the popup at this form's bottom-left corner; otherwise it goes at the
            // top-right corner.
            popup.Location = mod == MegjelenitesiMod.Lentrol ? new System.Drawing.Point(Left, Bottom) : new System.Drawing.Point(Right, Top);
            if (tulajdonos)
                popup.Owner = this;
            if (modalis)
                popup.ShowDialog(this);
            else
                popup.Show();
        }

        public void VarAmigKeszenlesz()
        {
            // Pumps the message loop every 20 ms until the form is hidden or disposed, blocking
            // the caller until then.
            while (Visible && !IsDisposed)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                osKomponensek.Dispose();
            base.Dispose(disposing);
        }
    }
}
