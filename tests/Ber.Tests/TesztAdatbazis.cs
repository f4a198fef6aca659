/*
 * Base class for every database test. xUnit creates a test-class instance per test, so this
 * constructor runs before each test. It sets the thread culture, drops and recreates the public
 * schema when the database already exists, and then has DB.Megnyit load the sample SQL script. The
 * assembly-level attribute turns off parallel runs, because every test shares one database and the
 * static DB.
 */
using System;
using System.IO;
using Adatbazis;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ber.Tests
{
    /// <summary>
    /// Minden teszt új adatbázist kap a mintaadatokkal (ber_teszt, ugyanazon a gépen).
    /// </summary>
    public abstract class TesztAdatbazis
    {
        public const string Kapcsolat = "Host=localhost;Port=5432;Database=ber_teszt;Username=ber;Password=ber";

        /// <summary>
        /// Computed once per process, on first use of the class.
        /// </summary>
        public static readonly string Gyoker = KeresGyoker();

        /// <summary>
        /// Walks up from the base directory until stubs/mintaadatok.sql is found. If no ancestor
        /// has it, d becomes null and the loop throws a NullReferenceException.
        /// </summary>
        static string KeresGyoker()
        {
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "stubs", "mintaadatok.sql")))
                d = d.Parent;
            return d.FullName;
        }

        protected TesztAdatbazis()
        {
            // Parsing and formatting on the test thread then follow the Hu culture, which the
            // formatted-value assertions rely on.
            System.Threading.Thread.CurrentThread.CurrentCulture = ClassExtensions.MyExtensions.Hu;
            // a táblák törlése (az adatbázis eldobása helyett, amit egy autovacuum-folyamat megakadályozhat)
            using (var db = new DbForintBer(Kapcsolat))
                if (db.Database.GetService<IRelationalDatabaseCreator>().Exists())
                    db.Database.ExecuteSqlRaw("DROP SCHEMA public CASCADE; CREATE SCHEMA public;");
            // Runs only after the schema reset, so the script loads into an empty public schema.
            DB.Megnyit(Kapcsolat, Path.Combine(Gyoker, "stubs", "mintaadatok.sql"));
        }
    }
}
