/*
 * An Entity Framework Core context that exposes one DbSet per Ber entity class and connects
 * through Npgsql with the connection string given to its constructor. While the model is built, it
 * adds database-side defaults so that non-nullable numeric and bool columns start at 0 or false.
 * DeleteObject only marks an entity for removal until the next save.
 */
using System.Linq;
using Ber;
using Microsoft.EntityFrameworkCore;

namespace Adatbazis
{
    /// <summary>
    /// A bérprogram adatbázisa (PostgreSQL)
    /// </summary>
    public class DbForintBer : DbContext
    {
        /// <summary>
        /// Kept for OnConfiguring, which runs when the context is first used rather than in the
        /// constructor.
        /// </summary>
        readonly string kapcsolat;

        public DbForintBer(string kapcsolat)
        {
            this.kapcsolat = kapcsolat;
        }

        public DbSet<VALLAL> VALLAL { get; set; }
        public DbSet<SZEMELY> SZEMELY { get; set; }
        public DbSet<JOGVISZONY> JOGVISZONY { get; set; }
        public DbSet<JOGEltartott> JOGEltartott { get; set; }
        public DbSet<KilepoAdatlapAdat> KilepoAdatlapAdat { get; set; }
        public DbSet<SZJAAdatlapAdat> SZJAAdatlapAdat { get; set; }
        public DbSet<SzemelySZJAAdat> SzemelySZJAAdat { get; set; }
        public DbSet<SZAMFEJT> SZAMFEJT { get; set; }
        public DbSet<EGYEBJUT> EGYEBJUT { get; set; }
        public DbSet<SZEJUT> SZEJUT { get; set; }
        public DbSet<SZNEMREND> SZNEMREND { get; set; }
        public DbSet<SZLEVON> SZLEVON { get; set; }
        public DbSet<SZTBEL> SZTBEL { get; set; }
        public DbSet<SZTAVOL> SZTAVOL { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseNpgsql(kapcsolat);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // a nem üres szám- és logikai mezők alapértéke az adatbázisban is 0 / hamis
            foreach (var p in modelBuilder.Model.GetEntityTypes().SelectMany(t => t.GetProperties())
                         .Where(p => !p.IsNullable && !p.IsKey() && !p.IsForeignKey()))
            {
                // Keys and foreign keys are skipped, and only int, decimal and bool get defaults,
                // so non-nullable DateTime columns such as SZEMELY.MODDATE get none.
                if (p.ClrType == typeof(decimal) || p.ClrType == typeof(int))
                    p.SetDefaultValueSql("0");
                else if (p.ClrType == typeof(bool))
                    p.SetDefaultValueSql("false");
            }
        }

        public void DeleteObject(object entitas)
        {
            // Only changes the tracking state; nothing is deleted in the database until the next
            // SaveChanges, for example through DB.SaveDB.
            Remove(entitas);
        }
    }
}
