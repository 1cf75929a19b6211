/*
 * Adds an optional description column to the segu.Abortos table when applied, and removes it again
 * when the migration is rolled back; the attributes bind it to SolvoRaDbContext under a
 * timestamped migration id.
 */
using SolvoRa.Infrastructure.Data.Contexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SolvoRa.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20251111113639_003_Add_Dsc_Aborto_Aborto_Table")]
    public partial class _003_Add_Dsc_Aborto_Aborto_Table : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows simply get null and no default value is needed;
            // nvarchar(50) matches maxLength 50.
            migrationBuilder.AddColumn<string>(
                name: "DscAborto",
                schema: "segu",
                table: "Abortos",
                type: "nvarchar(50)",
                maxLength: 50,
                nullable: true,
                comment: "Descripción de motivo de cancelación del aborto");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any descriptions already stored, so rolling back loses
            // that data.
            migrationBuilder.DropColumn(
                name: "DscAborto",
                schema: "segu",
                table: "Abortos");
        }
    }
}
