/*
 * Entity Framework context bound to the connection string named TjalDataEntities; TjalDatas is the
 * set Save adds rows to.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace TjalstavConsole
{
    public class TjalDataEntities : DbContext
    {
        public TjalDataEntities()
            : base("name=TjalDataEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Blocks code-first model building, so the model must come from the connection
            // string's metadata.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<TjalData> TjalDatas { get; set; }
    }
}
