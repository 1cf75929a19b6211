using System;
using SolvoRa.Infrastructure.Data.Contexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace SolvoRa.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20260208181846_AddVisitaIndicadorProducaoRenda")]
    public partial class AddVisitaIndicadorProducaoRenda : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "VISITA_INDICADOR_PRODUCAO_RENDA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ITEM = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    RENDA_TEORICA = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    RENDA_REAL = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    CONVERSAO_CX_KG = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    DtInclusao = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DtManutencao = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DtExclusao = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DtUltimaSincronizacao = table.Column<DateTime>(type: "datetime2", nullable: true),
                    CodUsuarioInclusao = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CodUsuarioManutencao = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Sincronizado = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.VISITA_INDICADOR_PRODUCAO_RENDA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_VISITA_INDICADOR_PRODUCAO_RENDA_ITEM",
                        column: x => x.COD_ITEM,
                        principalTable: "ITEM",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_VISITA_INDICADOR_PRODUCAO_RENDA_VISITA",
                        column: x => x.COD_VISITA,
                        principalTable: "VISITA",
                        principalColumn: "ROWID");
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "VISITA_INDICADOR_PRODUCAO_RENDA");
        }
    }
}
