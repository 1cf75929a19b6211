/*
 * Entity Framework Core migration that, when applied, runs the SQL script held in
 * SqlProcedures.EXECUTAR_INDICADORES; rolling it back runs nothing.
 */
using SolvoRa.Infrastructure.Data.Contexts;
using SolvoRa.Infrastructure.Data.Seeds;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SolvoRa.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20250910150724_002_Add_Sql_Procedures")]
    public partial class _002_Add_Sql_Procedures : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The script's text is sent to the database unchanged, as raw SQL.
            migrationBuilder.Sql(SqlProcedures.EXECUTAR_INDICADORES);
        }

        /// <summary>
        /// With an empty body, reverting this migration leaves whatever the script created in
        /// place.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
