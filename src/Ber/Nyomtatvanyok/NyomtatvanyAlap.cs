/*
 * Keeps form field values by name and page number, and the shared helpers used when filling return
 * forms. Reading a field through the indexer or Elem creates it empty if absent, so lookups never
 * return null, and KitoltottMezok later skips fields that stayed empty. The indexer uses
 * JogviszonySorszam as the page, so callers set it before writing a repeated page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClassExtensions;

namespace Ber
{
    /// <summary>A nyomtatvány egy mezője</summary>
    public class NyomtatvanyElem
    {
        public string Value { get; set; } = "";

        /// <summary>
        /// Empty or unparsable text reads as 0. Writing keeps at most two decimals with no trailing
        /// zeros, so 7.00 is stored as 7.
        /// </summary>
        public decimal ValueD
        {
            get => Segedeszkoz.toDecimal(Value);
            set => Value = value.ToString("0.##", MyExtensions.Hu);
        }

        public bool KiVanToltve => !string.IsNullOrEmpty(Value);
    }

    /// <summary>
    /// A nyomtatvány mezői név szerint, ismétlődő lapoknál a lap sorszáma (JogviszonySorszam) szerint;
    /// a még nem kitöltött mező üresen jön létre
    /// </summary>
    public class NyomtatvanyElemDictionary
    {
        readonly SortedDictionary<int, Dictionary<string, NyomtatvanyElem>> lapok = new SortedDictionary<int, Dictionary<string, NyomtatvanyElem>>();

        public int JogviszonySorszam { get; set; } = 1;

        public NyomtatvanyElem this[string nev] => Elem(JogviszonySorszam, nev);

        public NyomtatvanyElem Elem(int sorszam, string nev)
        {
            if (!lapok.TryGetValue(sorszam, out var lap))
                lapok[sorszam] = lap = new Dictionary<string, NyomtatvanyElem>();
            if (!lap.TryGetValue(nev, out var elem))
                lap[nev] = elem = new NyomtatvanyElem();
            return elem;
        }

        public IEnumerable<Tuple<int, string, string>> KitoltottMezok()
        {
            // Pages come out in page-number order because they are kept in a SortedDictionary;
            // each item is page, field name and text.
            return lapok.SelectMany(l => l.Value.Where(m => m.Value.KiVanToltve).Select(m => Tuple.Create(l.Key, m.Key, m.Value.Value)));
        }
    }

    /// <summary>
    /// Bevallási nyomtatványok közös része: fejadatok, lapok, dátum- és arányszámítás
    /// </summary>
    internal abstract class NyomtatvanyAlap
    {
        protected VALLAL vallalat;
        protected SZEMELY aktualisSzemely;

        protected bool TobbMunkaidoHonapbanVagyNullasFelmIdo;

        /// <summary>
        /// Returns the first page from jogviszonySzama upward whose tax id field for this sheet is
        /// empty; e.g. with pages 1 and 2 filled, starting at 1 returns 3.
        /// </summary>
        protected int ElsoSzabadOldal(NyomtatvanyElemDictionary szem, string lapSzam, int jogviszonySzama)
        {
            while (szem.Elem(jogviszonySzama, "adoazonosito_jel_" + lapSzam).KiVanToltve)
                jogviszonySzama++;
            return jogviszonySzama;
        }

        protected string datumforma(DateTime datum, bool rovid)
        {
            return datum.ToString(rovid ? "MMdd" : "yyyyMMdd");
        }

        protected string AlkalmazasMinosegeKod(SZAMFEJT sz)
        {
            // FOGJEL 6 maps to 60, 1 to 25, and any other value to 20.
            if (sz.FOGJEL == Allando.FoglalkoztatasJellege.EgyszerusitettFoglalkoztatas6) return "60";
            if (sz.FOGJEL == Allando.FoglalkoztatasJellege.Ostermelo_Vallalkozo1) return "25";
            return "20";
        }

        protected string JogviszonyTolRovidFejlec(SZAMFEJT sz)
        {
            return sz.JOGVISZONY.BELEPES?.ToString("yyMMdd") ?? "000000";
        }

        /// <summary>
        /// Without the flag the whole value is returned. Otherwise the share is ertek times arany
        /// rounded by Kerekit, and the last call returns ertek minus that share, so the two calls
        /// at the same arany add up exactly: 1000 at 0.4 gives 400, and the last gives 600.
        /// </summary>
        protected decimal AranytSzamol(decimal ertek, decimal arany, bool utolso, int jogviszonySzama)
        {
            if (!TobbMunkaidoHonapbanVagyNullasFelmIdo)
                return ertek;
            decimal elso = (ertek * arany).Kerekit();
            return utolso ? ertek - elso : elso;
        }
    }
}
