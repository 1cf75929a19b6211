/*
 * An Entity Framework Core migration for SolvoRaDbContext whose Up step runs the SQL text kept in
 * AlterProcedures.EXECUTAR_INDICADORES against the database.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SolvoRa.Infrastructure.Data.Contexts;
using SolvoRa.Infrastructure.Data.Seeds;

#nullable disable

namespace SolvoRa.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20260624115102_AlterStoredProcedures")]
    public partial class AlterStoredProcedures : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The constant is read when the migration is applied, and EF does not rerun recorded
            // migrations, so later edits to it never reach databases already past this one.
            migrationBuilder.Sql(AlterProcedures.EXECUTAR_INDICADORES);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
