// Stand-in for Microsoft.Reporting.WinForms (ReportViewer), which no registry here serves; a renderer is not rebuilt.
// It loads the RDLC definition, and shows for each data set the definition declares the rows of the data source
// of that name, field by field, as plain text. A missing definition or a data source not given is shown as an error.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class LocalReport
    {
        public string ReportPath { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
    }

    public class ReportViewer : UserControl
    {
        readonly TextBox szoveg = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9) };

        public LocalReport LocalReport { get; } = new LocalReport();

        public ReportViewer()
        {
            Controls.Add(szoveg);
        }

        public void RefreshReport()
        {
            var sb = new StringBuilder();
            try
            {
                if (!File.Exists(LocalReport.ReportPath))
                    throw new FileNotFoundException("A riport definíciója nem található: " + LocalReport.ReportPath);
                var xml = XDocument.Load(LocalReport.ReportPath);
                foreach (var dataSet in xml.Descendants().Where(e => e.Name.LocalName == "DataSet"))
                {
                    string nev = (string)dataSet.Attribute("Name");
                    var forras = LocalReport.DataSources.FirstOrDefault(d => d.Name == nev);
                    if (forras == null)
                        throw new InvalidOperationException("Nincs megadva adatforrás a(z) " + nev + " adathalmazhoz.");
                    var mezok = dataSet.Descendants().Where(e => e.Name.LocalName == "Field").Select(e => (string)e.Attribute("Name")).ToList();
                    sb.AppendLine("[" + nev + "]");
                    foreach (var sor in ((System.Collections.IEnumerable)forras.Value).Cast<object>())
                    {
                        foreach (var mezo in mezok)
                            sb.AppendLine(mezo + ": " + sor.GetType().GetProperty(mezo)?.GetValue(sor));
                        sb.AppendLine();
                    }
                }
            }
            catch (Exception ex)
            {
                sb.AppendLine("Hiba: " + ex.Message);
            }
            szoveg.Text = sb.ToString().Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            szoveg.Select(0, 0);
        }

        public override string Text => szoveg.Text;
    }
}
