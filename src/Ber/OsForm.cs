using System.ComponentModel;
using System.Windows.Forms;

namespace Ber
{
    /// <summary>
    /// A program ablakainak közös őse
    /// </summary>
    public class OsForm : Form
    {
        public enum MegjelenitesiMod { Jobbrol, Lentrol }

        public MegjelenitesiMod Megjelenites { get; set; }

        private readonly IContainer osKomponensek = new Container();
        protected ErrorProvider errorProviderAll;
        protected ToolTip toolTip;

        public OsForm()
        {
            errorProviderAll = new ErrorProvider(osKomponensek) { ContainerControl = this };
            toolTip = new ToolTip(osKomponensek);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                osKomponensek.Dispose();
            base.Dispose(disposing);
        }
    }
}
