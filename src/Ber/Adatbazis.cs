using Microsoft.EntityFrameworkCore;
using NAVM2MCmd;
using System.Configuration;

namespace Ber
{
    /// <summary>
    /// The company database of the process; the first use creates the upload table when it is
    /// missing.
    /// </summary>
    public class Adatbazis
    {
        private static Adatbazis db = null;

        public static Adatbazis DB
        {
            get
            {
                if (db == null)
                {
                    db = new Adatbazis();
                }
                return db;
            }
        }

        public readonly VallalatContext vallalat;

        private Adatbazis()
        {
            vallalat = new VallalatContext();
            vallalat.Database.ExecuteSqlRaw(vallalat.Database.GenerateCreateScript().Replace("CREATE TABLE", "CREATE TABLE IF NOT EXISTS"));
        }

        public VallalatContext DbForintBer
        {
            get { return vallalat; }
        }

        /// <summary>
        /// Saves the changes of the company context; vallalat and DbForintBer are the same context,
        /// so the flags that name them both lead to the one save.
        /// </summary>
        public void SaveDB(bool vallalatMentes, bool forintBerMentes, bool kozosMentes)
        {
            vallalat.SaveChanges();
        }
    }

    public class VallalatContext : DbContext
    {
        public DbSet<NAVM2MDokumentum> NAVM2MDokumentum { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseNpgsql(ConfigurationManager.ConnectionStrings["Vallalat"].ConnectionString);
        }
    }
}
