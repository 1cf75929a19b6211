/*
 * Adds a nullable nvarchar(max) column DSC_ABORTO to the ABORTO table in Up and removes it in
 * Down, so reverting undoes exactly what applying did.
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
            // Nullable, so existing ABORTO rows take NULL and need no default value.
            migrationBuilder.AddColumn<string>(
                name: "DSC_ABORTO",
                table: "ABORTO",
                type: "nvarchar(max)",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any text already stored in it, and reapplying Up does
            // not restore it.
            migrationBuilder.DropColumn(
                name: "DSC_ABORTO",
                table: "ABORTO");
        }
    }
}
