/*
 * Entity Framework Core migration for SolvoRaDbContext that, when applied, runs the SQL text in
 * AlterProcedures.EXECUTAR_INDICADORES against the database.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using SolvoRa.Infrastructure.Data.Seeds;
using Microsoft.EntityFrameworkCore.Infrastructure;
using SolvoRa.Infrastructure.Data.Contexts;

namespace SolvoRa.Infrastructure.Data.Migrations {

    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20260716124851_Alter_SPs_TmpTables")]
    public partial class Alter_SPs_TmpTables : Migration {
        protected override void Up(MigrationBuilder migrationBuilder) {
            // The script is passed as raw SQL, with no parameters or checks of its own.
            migrationBuilder.Sql(AlterProcedures.EXECUTAR_INDICADORES);
        }

        protected override void Down(MigrationBuilder migrationBuilder) {
            
        }
    }
}
