/*
 * Entity Framework Core migration that adds an optional text column DSC_MOTIVO_MOVIMENTACAO to the
 * MOVIMENTACAO_ANIMAL table, and removes it again on rollback.
 */
using SolvoRa.Infrastructure.Data.Contexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SolvoRa.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20251112164953_004_Add_Dsc_Motivo_Movimentacao_MovimentacaoAnimal_Table")]
    public partial class _004_Add_Dsc_Motivo_Movimentacao_MovimentacaoAnimal_Table : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing rows need no default value when it is added.
            // nvarchar(max) means the stored text has no fixed length.
            migrationBuilder.AddColumn<string>(
                name: "DSC_MOTIVO_MOVIMENTACAO",
                table: "MOVIMENTACAO_ANIMAL",
                type: "nvarchar(max)",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back drops the column, so any text written to it after Up ran is lost.
            migrationBuilder.DropColumn(
                name: "DSC_MOTIVO_MOVIMENTACAO",
                table: "MOVIMENTACAO_ANIMAL");
        }
    }
}
