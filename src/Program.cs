/*
 * Starts the app: configures log4net, makes hu-HU the culture for new threads and the main thread,
 * opens the database with the first command-line argument if there is one, then runs the main
 * form.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Ber
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            log4net.Config.XmlConfigurator.Configure();
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = ClassExtensions.MyExtensions.Hu;
            System.Threading.Thread.CurrentThread.CurrentCulture = ClassExtensions.MyExtensions.Hu;
            Application.EnableVisualStyles();
            Adatbazis.DB.Megnyit(null, args.FirstOrDefault());
            Application.Run(new FoForm());
        }
    }
}
