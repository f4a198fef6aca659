/*
 * Opens an RDLC report in a new window that returns at once; the definition file comes from
 * DefinicioNev in the shared report folder and the data from the subclass's AdatForras.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Ber
{
    /// <summary>
    /// RDLC definícióval megjelenített riport: a definíció és az adatforrásai
    /// </summary>
    public abstract class RiportAlap
    {
        protected string DefinicioNev;
        protected string AdatForrasNev;

        public abstract List<ReportDataSource> AdatForras();

        public Form Megjelenit()
        {
            var viewer = new ReportViewer { Dock = DockStyle.Fill };
            viewer.LocalReport.ReportPath = Path.Combine(RTFRiportAlap.RiportKonyvtar, DefinicioNev);
            // AdatForras is called anew on each display; each source's name must match a dataset
            // name in the definition.
            foreach (var forras in AdatForras())
                viewer.LocalReport.DataSources.Add(forras);
            var ablak = new OsForm { Text = DefinicioNev, Width = 800, Height = 600 };
            ablak.Controls.Add(viewer);
            viewer.RefreshReport();
            // Show is non-modal, so the caller gets back the already open window.
            ablak.Show();
            return ablak;
        }
    }
}
