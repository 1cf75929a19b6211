/*
 * Runs two SQL scripts against the database when this migration is applied, one after the other;
 * the scripts are read from resources embedded in this assembly.
 */
using SolvoRa.Infrastructure.Data.Contexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System.Reflection;

#nullable disable
namespace SolvoRa.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20260716124851_Alter_SPs_TmpTables")]
    public partial class Alter_SPs_TmpTables : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Passing true runs each script outside the migration's transaction, so if the second
            // script fails, the first stays applied.
            migrationBuilder.Sql(
                ResourceReader.ReadSqlFile(@$"{Assembly.GetExecutingAssembly().GetName().Name}.CustomSQL.Normalized.ALTER_SP_updGrafo_Mass.sql"),
                true);

            migrationBuilder.Sql(
                ResourceReader.ReadSqlFile(@$"{Assembly.GetExecutingAssembly().GetName().Name}.CustomSQL.Normalized.ALTER_SP_PreProcessGenesDetails_By_Pedigree.sql"),
                true);
        }

        /// <summary>
        /// Reverting this migration makes no database change.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }
    }
}
