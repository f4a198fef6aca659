/*
 * Fills the 08 form for one year and month from the current company's SZAMFEJT rows and writes it
 * to a text file. Kitolt must run before Ment. It fills ceges with company-level fields and
 * szemelyek with one NyomtatvanyElemDictionary per person, and Ment then serializes both.
 */
using System.IO;
using System.Linq;
using System.Text;
using Adatbazis;

namespace Ber
{
    /// <summary>
    /// A havi 08-as bevallás: a vállalat fejadatai, és személyenként az M lapok 10 (EKHO), 12 (szocho kedvezmények), 13 (egyszerűsített foglalkoztatás)
    /// </summary>
    internal partial class Nyomtatvany08
    {
        readonly int ev;
        readonly int honap;

        internal readonly NyomtatvanyElemDictionary ceges = new NyomtatvanyElemDictionary();
        internal readonly System.Collections.Generic.Dictionary<SZEMELY, NyomtatvanyElemDictionary> szemelyek = new System.Collections.Generic.Dictionary<SZEMELY, NyomtatvanyElemDictionary>();

        public Nyomtatvany08(int ev, int honap)
        {
            this.ev = ev;
            this.honap = honap;
        }

        public void Kitolt()
        {
            vallalat = DB.vallalat;
            ALapFejlec("01", ceges, true);
            // Keeps AKTUALIS, non-HOKOZI rows whose start year is ev and whose IDOSZAK is honap,
            // grouped per person.
            foreach (var sorok in DB.Jogviszonyok().SelectMany(j => j.SZAMFEJT)
                         .Where(sz => sz.AKTUALIS && !sz.HOKOZI && sz.SzamfejtesKezdet.Year == ev && sz.IDOSZAK == honap)
                         .GroupBy(sz => sz.JOGVISZONY.SZEMELY))
            {
                aktualisSzemely = sorok.Key;
                var szem = new NyomtatvanyElemDictionary();
                // A counter shared by reference across one person's rows and reset for the next
                // person.
                int egyszerusitettJogviszonySzam = 0;
                // Sorted by start and then by SZAMFAZON, so rows with the same start are handled
                // in a fixed order.
                foreach (var sz in sorok.OrderBy(s => s.SzamfejtesKezdet).ThenBy(s => s.SZAMFAZON))
                {
                    Lap08M_10(sz, szem, ceges, 1);
                    Lap08M_12(sz, szem, ceges, 1);
                    Lap08M_13(sz, szem, ceges, 1, ref egyszerusitettJogviszonySzam);
                }
                // Persons with no filled field are left out of the file.
                if (szem.KitoltottMezok().Any())
                    szemelyek[aktualisSzemely] = szem;
            }
        }

        public string Ment()
        {
            var sb = new StringBuilder();
            foreach (var m in ceges.KitoltottMezok())
                sb.AppendLine("A;" + m.Item1 + ";" + m.Item2 + ";" + m.Item3);
            foreach (var sz in szemelyek)
                foreach (var m in sz.Value.KitoltottMezok())
                    sb.AppendLine("M " + sz.Key.ADOAZON + ";" + m.Item1 + ";" + m.Item2 + ";" + m.Item3);
            Directory.CreateDirectory(RTFRiportAlap.KimenetKonyvtar);
            // The month is padded to two digits, so honap 3 gives a name of 08_, then ev, then
            // 03.txt, in the output folder.
            string utvonal = Path.Combine(RTFRiportAlap.KimenetKonyvtar, "08_" + ev + honap.ToString("D2") + ".txt");
            File.WriteAllText(utvonal, sb.ToString(), Encoding.UTF8);
            return utvonal;
        }
    }
}
