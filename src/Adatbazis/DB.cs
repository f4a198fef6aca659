/*
 * Keeps one shared DbForintBer context and the current VALLAL row as static state for the rest of
 * the program. Megnyit must run first. It rebuilds the context and, for a newly created database,
 * optionally runs a sample-data script. It then picks the company, loads that company's rows into
 * the context and sets Globalis's current company id and payroll date. Jogviszonyok walks the
 * navigation collections that those loads filled, and Ujratolt and SaveDB act on the same shared
 * context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Ber;
using Microsoft.EntityFrameworkCore;

namespace Adatbazis
{
    /// <summary>
    /// Az adatbázis elérése: az aktuális vállalat és a táblái
    /// </summary>
    public static class DB
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DB));

        /// <summary>
        /// Replaced on each Megnyit call, after the previous instance has been disposed.
        /// </summary>
        public static DbForintBer DbForintBer { get; private set; }

        /// <summary>
        /// Set only by Megnyit; AlaptablakSzamfejtesekFrissitese and Jogviszonyok dereference it,
        /// so they need Megnyit to have run.
        /// </summary>
        public static VALLAL vallalat { get; private set; }

        public static void Megnyit(string kapcsolat = null, string mintaAdatok = null)
        {
            DbForintBer?.Dispose();
            // Without an argument, the connection string comes from the DbForintBer entry of the
            // application configuration.
            DbForintBer = new DbForintBer(kapcsolat ?? ConfigurationManager.ConnectionStrings["DbForintBer"].ConnectionString);
            // EnsureCreated returns true only when it had to create the database, so the sample
            // script runs only on a fresh database and never over existing data.
            if (DbForintBer.Database.EnsureCreated() && mintaAdatok != null)
            {
                log.Info("Mintaadatok betöltése: " + mintaAdatok);
                // Every brace is doubled so ExecuteSqlRaw reads the file's braces as literal text
                // rather than as parameter placeholders.
                DbForintBer.Database.ExecuteSqlRaw(File.ReadAllText(mintaAdatok).Replace("{", "{{").Replace("}", "}}"));
            }
            // The company with the smallest VAZON becomes current; First throws if the VALLAL
            // table is empty.
            vallalat = DbForintBer.VALLAL.OrderBy(v => v.VAZON).First();
            AlaptablakSzamfejtesekFrissitese();
            Globalis.AktualisVAzon = vallalat.VAZON;
            // Relies on the loads above. It takes the latest SzamfejtesVeg among AKTUALIS rows, or
            // today when there are none, and DefaultIfEmpty keeps Max from throwing on an empty
            // sequence.
            Globalis.AktualisSzamfejtesiDatum = Jogviszonyok().SelectMany(j => j.SZAMFEJT).Where(sz => sz.AKTUALIS)
                                                    .Select(sz => sz.SzamfejtesVeg).DefaultIfEmpty(DateTime.Today).Max();
        }

        /// <summary>
        /// Pulls the current company's rows of each table into the context's tracker, filtering
        /// through navigation paths that end at SZEMELY.VAZON; EGYEBJUT is loaded whole. Fix-up
        /// then fills the navigation collections that Jogviszonyok walks.
        /// </summary>
        public static void AlaptablakSzamfejtesekFrissitese()
        {
            int vazon = vallalat.VAZON;
            var db = DbForintBer;
            db.SZEMELY.Where(s => s.VAZON == vazon).Load();
            db.JOGVISZONY.Where(j => j.SZEMELY.VAZON == vazon).Load();
            db.JOGEltartott.Where(j => j.JOGVISZONY.SZEMELY.VAZON == vazon).Load();
            db.KilepoAdatlapAdat.Where(k => k.JOGVISZONY.SZEMELY.VAZON == vazon).Load();
            db.SZJAAdatlapAdat.Where(k => k.SZEMELY.VAZON == vazon).Load();
            db.SzemelySZJAAdat.Where(k => k.SZEMELY.VAZON == vazon).Load();
            db.SZAMFEJT.Where(sz => sz.JOGVISZONY.SZEMELY.VAZON == vazon).Load();
            db.EGYEBJUT.Load();
            db.SZEJUT.Where(s => s.SZAMFEJT.JOGVISZONY.SZEMELY.VAZON == vazon).Load();
            db.SZNEMREND.Where(s => s.SZAMFEJT.JOGVISZONY.SZEMELY.VAZON == vazon).Load();
            db.SZLEVON.Where(s => s.SZAMFEJT.JOGVISZONY.SZEMELY.VAZON == vazon).Load();
            db.SZTBEL.Where(s => s.SZAMFEJT.JOGVISZONY.SZEMELY.VAZON == vazon).Load();
            db.SZTAVOL.Where(s => s.SZAMFEJT.JOGVISZONY.SZEMELY.VAZON == vazon).Load();
        }

        public static IEnumerable<JOGVISZONY> Jogviszonyok()
        {
            return vallalat.SZEMELY.SelectMany(s => s.JOGVISZONY);
        }

        public static void Ujratolt(IEnumerable entitasok)
        {
            // The sequence is copied to a list first. Only Modified or Unchanged entries are then
            // re-read, and unsaved edits on Modified ones are lost; Added, Deleted and Detached
            // entries are left as they are.
            foreach (var e in entitasok.Cast<object>().ToList())
            {
                var entry = DbForintBer.Entry(e);
                if (entry.State == EntityState.Modified || entry.State == EntityState.Unchanged)
                    entry.Reload();
            }
        }

        public static void SaveDB(bool mindent = true, bool UpdateELMARADTmezoiis = false, bool csakSZVALT = false, bool csakSZEJUT = false,
                                  bool szemelySet = false, bool vallalatSet = false)
        {
            // Writes all pending changes tracked by the shared context in one SaveChanges call.
            DbForintBer.SaveChanges();
        }
    }
}
