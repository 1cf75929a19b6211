/*
 * Entity Framework Core migration whose Up step creates the many-to-many link table
 * OV_LEITE_MOTIVOS_ABORTO, which pairs rows of OV_LEITE_ABORTO with rows of OV_LEITE_MOTIVO_ABORTO
 * through their ROWID columns.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SolvoRa.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class CreateSchemaTables : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each link row holds two TEXT key columns, and neither allows null, so every row must
            // name both sides.
            migrationBuilder.CreateTable(
                name: "OV_LEITE_MOTIVOS_ABORTO",
                columns: table => new
                {
                    OV_LEITE_ABORTO_RowId = table.Column<object>(type: "TEXT", nullable: false),
                    OV_LEITE_MOTIVO_ABORTO_RowId = table.Column<object>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key lets a given pair appear only once, while either id may
                    // repeat with other partners.
                    table.PrimaryKey("PK_dbo.OV_LEITE_ABORTOOV_LEITE_MOTIVO_ABORTO", x => new { x.OV_LEITE_ABORTO_RowId, x.OV_LEITE_MOTIVO_ABORTO_RowId });
                    // Deleting an OV_LEITE_ABORTO row also deletes its link rows through this
                    // cascade.
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_MOTIVOS_ABORTO_dbo.OV_LEITE_ABORTO_COD_OV_LEITE_ABORTO",
                        column: x => x.OV_LEITE_ABORTO_RowId,
                        principalTable: "OV_LEITE_ABORTO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting an OV_LEITE_MOTIVO_ABORTO row cascades the same way, so no link row
                    // outlives either side.
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_MOTIVOS_ABORTO_dbo.OV_LEITE_MOTIVO_ABORTO_COD_OV_LEITE_MOTIVO_ABORTO",
                        column: x => x.OV_LEITE_MOTIVO_ABORTO_RowId,
                        principalTable: "OV_LEITE_MOTIVO_ABORTO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
