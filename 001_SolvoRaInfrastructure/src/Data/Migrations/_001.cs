using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using SolvoRa.Infrastructure.Data.Contexts;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SolvoRa.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20250910000000_001")]
    public partial class _001 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creates what Down drops, as the model maps it (written by dotnet-ef 10.0.15). DSC_ABORTO,
            // DSC_MOTIVO_MOVIMENTACAO and VISITA_INDICADOR_PRODUCAO_RENDA are left to the later
            // migrations that add them.
            migrationBuilder.CreateTable(
                name: "ACAO_HIS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ACAO_HIS = table.Column<int>(type: "int", nullable: true),
                    COD_META = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_ACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    FLG_EXECUTADO = table.Column<bool>(type: "bit", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ACAO_HIS", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "ANALISE_SWOT_HIS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ANALISE_SWOT = table.Column<int>(type: "int", nullable: true),
                    COD_TIPO_FATOR_SWOT = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PLANEJAMENTO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DSC_ANALISE_SWOT = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    COD_PLANEJAMENTO_HIS = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ANALISE_SWOT_HIS", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "ATIVIDADE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CD_ATIVIDADE = table.Column<int>(type: "int", nullable: false),
                    NM_ATIVIDADE = table.Column<string>(type: "varchar(100)", unicode: false, maxLength: 100, nullable: true),
                    ST_ATIVO = table.Column<bool>(type: "bit", nullable: true),
                    CO_ATIVIDADE_REZOLVE = table.Column<int>(type: "int", nullable: true),
                    FLG_SAFRA = table.Column<bool>(type: "bit", nullable: true),
                    FLG_TIPO_ATIVIDADE = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: true),
                    FLG_INDICADOR_ISA = table.Column<bool>(type: "bit", nullable: true),
                    FLG_AGROINDUSTRIA = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ATIVIDADE", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "CAFE_PROCESSAMENTO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PROCESSAMENTO = table.Column<int>(type: "int", nullable: true),
                    DSC_PROCESSAMENTO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CAFE_PROCESSAMENTO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "CAFE_SECAGEM",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_SECAGEM = table.Column<int>(type: "int", nullable: true),
                    DSC_SECAGEM = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CAFE_SECAGEM", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "CATEGORIA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CATEGORIA = table.Column<int>(type: "int", nullable: false),
                    DSC_CATEGORIA = table.Column<string>(type: "varchar(150)", unicode: false, maxLength: 150, nullable: true),
                    COD_PRIORIDADE = table.Column<int>(type: "int", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CATEGORIA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "CATEGORIA_ANIMAL",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CATEGORIA_ANIMAL = table.Column<int>(type: "int", nullable: true),
                    DSC_NOME = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    FLG_SEXO = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CATEGORIA_ANIMAL", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "CMS_GRUPO_MENSAGEM",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CMS_GRUPO_MENSAGEM = table.Column<int>(type: "int", nullable: true),
                    DSC_CMS_GRUPO_MENSAGEM = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ICONE = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    BASE_URL = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CSS_CLASS = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    REDIRECT_TEXT = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    VISIBLE = table.Column<bool>(type: "bit", nullable: false),
                    PERMITIR_LEITURA = table.Column<bool>(type: "bit", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CMS_GRUPO_MENSAGEM", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "CMS_TIPO_MENSAGEM",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CMS_TIPO_MENSAGEM = table.Column<int>(type: "int", nullable: true),
                    DSC_TIPO_MENSAGEM = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CSS_CLASS = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CMS_TIPO_MENSAGEM", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "CORTE_ANIMAL_CATEGORIA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_ANIMAL_CATEGORIA = table.Column<int>(type: "int", nullable: true),
                    NM_CATEGORIA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    FLG_SEXO = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_ANIMAL_CATEGORIA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "CORTE_FASE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_FASE = table.Column<int>(type: "int", nullable: true),
                    NM_FASE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_FASE", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "CORTE_TIPO_MANEJO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_TIPO_MANEJO = table.Column<int>(type: "int", nullable: true),
                    COD_TIPO_PAI = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NM_TP_MANEJO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_TIPO_MANEJO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_TIPO_MANEJO_dbo.CORTE_TIPO_MANEJO_COD_TIPO_PAI",
                        column: x => x.COD_TIPO_PAI,
                        principalTable: "CORTE_TIPO_MANEJO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "CORTE_TIPO_MOVIMENTACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_TIPO_MOVIMENTACAO = table.Column<int>(type: "int", nullable: true),
                    NM_TIPO_MOVIMENTACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_TIPO_MOVIMENTACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "CORTE_TIPO_MOVIMENTO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_MOVIMENTO = table.Column<int>(type: "int", nullable: true),
                    TIPO = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: false),
                    NM_TIPO_MOVIMENTO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_TIPO_MOVIMENTO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "CULTURA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CULTURA = table.Column<int>(type: "int", nullable: true),
                    NM_CULTURA = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    NM_VARIEDADE = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    FLG_TIPO_CULTURA = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CULTURA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "dbo.USUARIO_CATEGORIA_",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CATEGORIA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.USUARIO_CATEGORIA_", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "DQ_REGRA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_REGRA = table.Column<int>(type: "int", nullable: true),
                    DAT_INICIO = table.Column<DateTime>(type: "datetime", nullable: true),
                    DAT_FIM = table.Column<DateTime>(type: "datetime", nullable: true),
                    NM_REGRA = table.Column<string>(type: "varchar(250)", unicode: false, maxLength: 250, nullable: false),
                    DSC_REGRA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    QUERY_REGRA_ON = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    QUERY_REGRA_OFF = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.DQ_REGRA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "ESPECIE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ESPECIE = table.Column<int>(type: "int", nullable: true),
                    DSC_ESPECIE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ESPECIE", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "ESTADO_CIVIL",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ESTADO_CIVIL = table.Column<int>(type: "int", nullable: true),
                    DSC_ESTADO_CIVIL = table.Column<string>(type: "varchar(15)", unicode: false, maxLength: 15, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ESTADO_CIVIL", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "ESTAGIO_TALHAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ESTAGIO_TALHAO = table.Column<int>(type: "int", nullable: true),
                    NM_ESTAGIO_TALHAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ESTAGIO_TALHAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "FINALIDADE_PODA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FINALIDADE_PODA = table.Column<int>(type: "int", nullable: true),
                    DSC_FINALIDADE = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FINALIDADE_PODA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "FIP_CLASSIFICACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CLASSIFICACAO = table.Column<int>(type: "int", nullable: true),
                    DSC_CLASSIFICACAO = table.Column<string>(type: "varchar(max)", unicode: false, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FIP_CLASSIFICACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "FIP_GRUPO_RECOMENDACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_GRUPO_RECOMENDACAO = table.Column<int>(type: "int", nullable: true),
                    NM_GRUPO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FIP_GRUPO_RECOMENDACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "FIP_STATUS_RECOMENDACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_STATUS = table.Column<int>(type: "int", nullable: true),
                    DSC_STATUS = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FIP_STATUS_RECOMENDACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "FORMACAO_ACADEMICA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FORMACAO_ACADEMICA = table.Column<int>(type: "int", nullable: true),
                    DSC_FORMACAO_ACADEMICA = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ST_ATIVO = table.Column<bool>(type: "bit", nullable: true),
                    NU_ORDEM = table.Column<int>(type: "int", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FORMACAO_ACADEMICA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "FORMULARIO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ExternalId = table.Column<int>(type: "int", nullable: false),
                    IdRow = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Active = table.Column<bool>(type: "bit", nullable: false),
                    Published = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ConfigAnswerProjects = table.Column<bool>(type: "bit", nullable: false),
                    ConfigAnswerActivities = table.Column<bool>(type: "bit", nullable: false),
                    ConfigAnswerRegionals = table.Column<bool>(type: "bit", nullable: false),
                    ConfigAnswerProperties = table.Column<bool>(type: "bit", nullable: false),
                    ConfigAnswerUsers = table.Column<bool>(type: "bit", nullable: false),
                    Tags = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FORMULARIO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "FRUT_FINALIDADE_PODA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_FINALIDADE_PODA = table.Column<int>(type: "int", nullable: true),
                    DSC_FINALIDADE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_FINALIDADE_PODA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "FRUT_INSUMO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_INSUMO = table.Column<int>(type: "int", nullable: true),
                    DSC_INSUMO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_INSUMO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "FRUT_METODO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_METODO = table.Column<int>(type: "int", nullable: true),
                    DSC_METODO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_METODO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "FRUT_OPERACAO_ADUBACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_OPERACAO_ADUBACAO = table.Column<int>(type: "int", nullable: true),
                    NM_OPERACAO_ADUBACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_OPERACAO_ADUBACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "FRUT_PRAGA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_PRAGA = table.Column<int>(type: "int", nullable: true),
                    NM_PRAGA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_PRAGA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "FRUT_PROCESSO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_PROCESSO = table.Column<int>(type: "int", nullable: true),
                    DSC_PROCESSO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_PROCESSO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "FRUT_TIPO_PODA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_TIPO_PODA = table.Column<int>(type: "int", nullable: true),
                    NM_PODA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_TIPO_PODA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "GRUPO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CD_GRUPO = table.Column<int>(type: "int", nullable: false),
                    NM_GRUPO = table.Column<string>(type: "varchar(50)", unicode: false, maxLength: 50, nullable: false),
                    CO_CONTA_REZOLVE = table.Column<string>(type: "varchar(50)", unicode: false, maxLength: 50, nullable: false),
                    ST_ATIVO = table.Column<bool>(type: "bit", nullable: true),
                    CO_CATEGORIA = table.Column<string>(type: "varchar(2)", unicode: false, maxLength: 2, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.GRUPO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "GRUPO_PRODUTOS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_GRUPO_PRODUTOS = table.Column<int>(type: "int", nullable: true),
                    COD_GRUPO_PAI = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NM_GRUPO_PRODUTOS = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.GRUPO_PRODUTOS", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.GRUPO_PRODUTOS_dbo.GRUPO_PRODUTOS_COD_GRUPO_PAI",
                        column: x => x.COD_GRUPO_PAI,
                        principalTable: "GRUPO_PRODUTOS",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "GRUPO_RECOMENDACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_GRUPO_RECOMENDACAO = table.Column<int>(type: "int", nullable: true),
                    DSC_GRUPO_RECOMENDACAO = table.Column<string>(type: "varchar(40)", unicode: false, maxLength: 40, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.GRUPO_RECOMENDACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "IDENTITY_ROLE",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    NormalizedName = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    ConcurrencyStamp = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_IDENTITY_ROLE", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "IDENTITY_USER",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CodUsuario = table.Column<int>(type: "int", nullable: true),
                    UfRegional = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Cpf = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Token = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Nome = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    UserName = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    NormalizedUserName = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    Email = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    NormalizedEmail = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    EmailConfirmed = table.Column<bool>(type: "bit", nullable: false),
                    PasswordHash = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    SecurityStamp = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ConcurrencyStamp = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PhoneNumber = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PhoneNumberConfirmed = table.Column<bool>(type: "bit", nullable: false),
                    TwoFactorEnabled = table.Column<bool>(type: "bit", nullable: false),
                    LockoutEnd = table.Column<DateTimeOffset>(type: "datetimeoffset", nullable: true),
                    LockoutEnabled = table.Column<bool>(type: "bit", nullable: false),
                    AccessFailedCount = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_IDENTITY_USER", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "INFO_SINCRONIZACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    USER_ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    SUCCESS = table.Column<bool>(type: "bit", nullable: false),
                    LOG = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DATA_INICIO_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DATA_FIM_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.INFO_SINCRONIZACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "INPUT_PROP",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Min = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Max = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Step = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Mask = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    LimitSize = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Accept = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    TrueLabel = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    FalseLabel = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DateFormat = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_INPUT_PROP", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "ISA_GUIA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_GUIA = table.Column<int>(type: "int", nullable: true),
                    NM_GUIA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NUM_ORDEM = table.Column<int>(type: "int", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ISA_GUIA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "ISA_QUESTIONARIO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_QUESTIONARIO = table.Column<int>(type: "int", nullable: true),
                    NM_QUESTIONARIO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ISA_QUESTIONARIO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "META_HIS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_META_HIS = table.Column<int>(type: "int", nullable: true),
                    COD_META = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_INDICADOR = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PLANEJAMENTO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    VLR_ATUAL = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    VLR_PLANEJADO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    VLR_EXECUTADO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INICIO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_TERMINO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DSC_JUSTIFICATIVA = table.Column<string>(type: "varchar(max)", unicode: false, nullable: true),
                    COD_PLANEJAMENTO_HIS = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.META_HIS", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "MOTIVO_ABORTO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOTIVO_ABORTO = table.Column<int>(type: "int", nullable: true),
                    DSC_MOTIVO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.MOTIVO_ABORTO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "MOTIVO_ALTERACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOTIVO_ALTERACAO = table.Column<int>(type: "int", nullable: true),
                    DSC_MOTIVO_ALTERACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.MOTIVO_ALTERACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "MOTIVO_DESATIVACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOTIVO_DESATIVACAO = table.Column<int>(type: "int", nullable: true),
                    DSC_MOTIVO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.MOTIVO_DESATIVACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "OLE_TIPO_HORTALICA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_HORTALICA = table.Column<int>(type: "int", nullable: true),
                    NM_TIPO_HORTALICA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OLE_TIPO_HORTALICA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "OPERACAO_ADUBACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OPERACAO_ADUBACAO = table.Column<int>(type: "int", nullable: true),
                    NM_OPERACAO_ADUBACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OPERACAO_ADUBACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "OPTIONS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Type = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OPTIONS", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_ANIMAL_CATEGORIA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_ANIMAL_CATEGORIA = table.Column<int>(type: "int", nullable: true),
                    NM_CATEGORIA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    FLG_SEXO = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_ANIMAL_CATEGORIA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_FASE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_FASE = table.Column<int>(type: "int", nullable: true),
                    NM_FASE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_FASE", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_TIPO_COBERTURA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_COBERTURA = table.Column<int>(type: "int", nullable: true),
                    NM_TIPO_COBERTURA = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_TIPO_COBERTURA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_TIPO_MANEJO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_TIPO_MANEJO = table.Column<int>(type: "int", nullable: true),
                    COD_TIPO_PAI = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NM_TP_MANEJO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_TIPO_MANEJO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_TIPO_MANEJO_dbo.OV_CORTE_TIPO_MANEJO_COD_TIPO_PAI",
                        column: x => x.COD_TIPO_PAI,
                        principalTable: "OV_CORTE_TIPO_MANEJO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_TIPO_MOVIMENTO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_MOVIMENTO = table.Column<int>(type: "int", nullable: true),
                    TIPO = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: true),
                    NM_TIPO_MOVIMENTO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_TIPO_MOVIMENTO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_CATEGORIA_ANIMAL",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_CATEGORIA_ANIMAL = table.Column<int>(type: "int", nullable: true),
                    DSC_NOME = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    FLG_SEXO = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_CATEGORIA_ANIMAL", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_ESPECIE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_ESPECIE = table.Column<int>(type: "int", nullable: true),
                    DSC_ESPECIE = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_ESPECIE", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_MOTIVO_ABORTO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOTIVO_ABORTO = table.Column<int>(type: "int", nullable: true),
                    DSC_MOTIVO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_MOTIVO_ABORTO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_SITUACAO_COBERTURA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_SITUACAO_COBERTURA = table.Column<int>(type: "int", nullable: true),
                    DSC_NOME = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_SITUACAO_COBERTURA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_TIPO_MOVIMENTACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_TIPO_MOVIMENTACAO = table.Column<int>(type: "int", nullable: true),
                    NM_TIPO_MOVIMENTACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_TIPO_MOVIMENTACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_TIPO_OPERACAO_MOVIMENTACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_TIPO_OPERACAO_MOVIMENTACAO = table.Column<int>(type: "int", nullable: true),
                    DSC_NOME = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_TIPO_OPERACAO_MOVIMENTACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_TIPO_USO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_TIPO_USO = table.Column<int>(type: "int", nullable: true),
                    DSC_NOME = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_TIPO_USO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "PISCI_ESPECIE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ESPECIE = table.Column<int>(type: "int", nullable: true),
                    NM_ESPECIE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PISCI_ESPECIE", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "PISCI_PRODUTO_COMERCIALIZACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PROD_COMERCIALIZACAO = table.Column<int>(type: "int", nullable: false),
                    DSC_PROD_COMERCIALIZACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PISCI_PRODUTO_COMERCIALIZACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "PISCI_SISTEMA_PROD",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_SISTEMA_PROD = table.Column<int>(type: "int", nullable: false),
                    DSC_SISTEMA_PROD = table.Column<string>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PISCI_SISTEMA_PROD", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "PLANEJAMENTO_HIS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PLANEJAMENTO_HIS = table.Column<int>(type: "int", nullable: true),
                    DAT_INICIAL = table.Column<DateTime>(type: "datetime", nullable: true),
                    DAT_FINAL = table.Column<DateTime>(type: "datetime", nullable: true),
                    COD_PLANEJAMENTO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_SITUACAO_PLANEJAMENTO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROJETO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_TECNICO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PRODUTOR = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_TALHAO_CULTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CD_UNIDADE_MEDIDA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NU_AREA_CULTIVADA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_PRODUTIVIDADE_ESPERADA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_PRECO_ESTIMADO_VENDA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_CUSTO_TOTAL_MEDIO_HA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_CORRESPONDE_QTD_KG = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PLANEJAMENTO_HIS", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "PLANO_ACAO_STATUS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_STATUS = table.Column<int>(type: "int", nullable: true),
                    DSC_STATUS = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PLANO_ACAO_STATUS", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "PRINCIPIO_ATIVO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PRINCIPIO_ATIVO = table.Column<int>(type: "int", nullable: true),
                    NM_PRINCIPIO_ATIVO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PRINCIPIO_ATIVO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "PROJETO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CD_PROJETO = table.Column<int>(type: "int", nullable: false),
                    NM_PROJETO = table.Column<string>(type: "varchar(255)", unicode: false, maxLength: 255, nullable: true),
                    ST_ATIVO = table.Column<bool>(type: "bit", nullable: true),
                    ST_ABC_CERRADO = table.Column<bool>(type: "bit", nullable: true),
                    CO_PROJETO_REZOLVE = table.Column<int>(type: "int", nullable: true),
                    DAT_INICIO_PROJETO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_PREVISAO_FIM_PROJETO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_ENCERRAMENTO_PROJETO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DSC_PROJETO = table.Column<string>(type: "text", nullable: true),
                    CD_ATIVIDADE = table.Column<int>(type: "int", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PROJETO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "RACA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_RACA = table.Column<int>(type: "int", nullable: true),
                    DSC_RACA = table.Column<string>(type: "nvarchar(80)", maxLength: 80, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.RACA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "RATEIO_ITEM_ONLINE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_RATEIO_ITEM = table.Column<int>(type: "int", nullable: true),
                    COD_RATEIO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NU_QUANTIDADE = table.Column<decimal>(type: "decimal(20,8)", nullable: false),
                    VLR_UNITARIO = table.Column<decimal>(type: "decimal(20,8)", nullable: false),
                    DAT_REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_FIP_AREA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_TALHAO_CULTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DSC_OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.RATEIO_ITEM_ONLINE", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "REGIONAL",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_REGIONAL = table.Column<int>(type: "int", nullable: true),
                    SIGLA_UF = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NM_UF = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.REGIONAL", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "REL_VIS_SITUACAO_RECOMENDACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_REL_VIS_SITUACAO_RECOMENDACAO = table.Column<int>(type: "int", nullable: true),
                    DSC_NOME = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.REL_VIS_SITUACAO_RECOMENDACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "ROLE",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NAME = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ROLE", x => x.ID);
                });

            migrationBuilder.CreateTable(
                name: "SITUACAO_COBERTURA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_SITUACAO_COBERTURA = table.Column<int>(type: "int", nullable: true),
                    DSC_NOME = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.SITUACAO_COBERTURA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "SITUACAO_PLANEJAMENTO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DSC_SITUACAO_PLANEJAMENTO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    COD_SITUACAO_PLANEJAMENTO = table.Column<int>(type: "int", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.SITUACAO_PLANEJAMENTO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "SITUACAO_REL_VISITA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_SITUACAO_REL_VISITA = table.Column<int>(type: "int", nullable: true),
                    DSC_SITUACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.SITUACAO_REL_VISITA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "SITUACAO_VISITA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_SITUACAO_VISITA = table.Column<int>(type: "int", nullable: false),
                    DSC_SITUACAO = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.SITUACAO_VISITA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_CAFE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_CAFE = table.Column<int>(type: "int", nullable: true),
                    DESC_NOME = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_CAFE", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_CAMPO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_CAMPO = table.Column<int>(type: "int", nullable: false),
                    NM_TIPO_CAMPO = table.Column<string>(type: "varchar(50)", unicode: false, maxLength: 50, nullable: false),
                    DS_MARCARA = table.Column<string>(type: "varchar(100)", unicode: false, maxLength: 100, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_CAMPO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_COLHEITA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_COLHEITA = table.Column<int>(type: "int", nullable: true),
                    NM_TP_COLHEITA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_COLHEITA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_COLUNA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CD_TIPO_COLUNA = table.Column<int>(type: "int", nullable: false),
                    NM_TIPO_COLUNA = table.Column<string>(type: "varchar(30)", unicode: false, maxLength: 30, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_COLUNA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_ENDERECO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_ENDERECO = table.Column<int>(type: "int", nullable: false),
                    DSC_TIPO_ENDERECO = table.Column<string>(type: "varchar(30)", unicode: false, maxLength: 30, nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_ENDERECO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_FATOR_SWOT",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_FATOR_SWOT = table.Column<int>(type: "int", nullable: true),
                    DSC_TIPO_FATOR_SWOT = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_FATOR_SWOT", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_FORRAGEIRA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_FORRAGEIRA = table.Column<int>(type: "int", nullable: true),
                    NM_FORRAGEIRA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    FLG_PERENE = table.Column<bool>(type: "bit", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_FORRAGEIRA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_FUNCAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CD_TIPO_FUNCAO = table.Column<int>(type: "int", nullable: false),
                    DS_TIPO_FUNCAO = table.Column<string>(type: "varchar(30)", unicode: false, maxLength: 30, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_FUNCAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_IRRIGACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_IRRIGACAO = table.Column<int>(type: "int", nullable: true),
                    NM_TIPO_IRRIGACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_IRRIGACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_MOVIMENTACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_MOVIMENTACAO = table.Column<int>(type: "int", nullable: true),
                    NM_TIPO_MOVIMENTACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_MOVIMENTACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_MOVIMENTACAO_TALHAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_MOVIMENTACAO_TALHAO = table.Column<int>(type: "int", nullable: true),
                    NM_TIPO_MOVIMENTACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_MOVIMENTACAO_TALHAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_OPERACAO_MOVIMENTACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_OPERACAO = table.Column<int>(type: "int", nullable: true),
                    DSC_NOME = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_OPERACAO_MOVIMENTACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_PODA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_PODA = table.Column<int>(type: "int", nullable: true),
                    NM_PODA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_PODA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_POS_COLHEITA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_POS_COLHEITA = table.Column<int>(type: "int", nullable: true),
                    NM_TP_POS_COLHEITA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_POS_COLHEITA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_TELEFONE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_TELEFONE = table.Column<int>(type: "int", nullable: false),
                    DSC_TIPO_TELEFONE = table.Column<string>(type: "varchar(30)", unicode: false, maxLength: 30, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_TELEFONE", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "TIPO_USO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_USO = table.Column<int>(type: "int", nullable: true),
                    DSC_NOME = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_USO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "UNIDADE_FEDERACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NUM_UF = table.Column<int>(type: "int", nullable: false),
                    SIGLA_UF = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    NOME = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    REGIAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.UNIDADE_FEDERACAO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "UNIDADE_MEDIDA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CD_UNIDADE_MEDIDA = table.Column<int>(type: "int", nullable: false),
                    NM_UNIDADE_MEDIDA = table.Column<string>(type: "varchar(30)", unicode: false, maxLength: 30, nullable: false),
                    DS_SIMBOLO = table.Column<string>(type: "varchar(20)", unicode: false, maxLength: 20, nullable: false),
                    CO_UNIDADE_LANCAMENTO_REZOLVE = table.Column<string>(type: "varchar(10)", unicode: false, maxLength: 10, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.UNIDADE_MEDIDA", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "USUARIO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO = table.Column<long>(type: "bigint", nullable: false),
                    DSC_NOME = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    NUM_CPF = table.Column<string>(type: "nvarchar(14)", maxLength: 14, nullable: true),
                    ACCESS_FAILED_COUNT = table.Column<int>(type: "int", nullable: false),
                    EMAIL = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    EMAIL_CONFIRMED = table.Column<bool>(type: "bit", nullable: false),
                    LOCKOUT_ENABLED = table.Column<bool>(type: "bit", nullable: false),
                    LOCKOUT_END_DATE_UTC = table.Column<DateTime>(type: "datetime", nullable: true),
                    PASSWORD_HASH = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PHONE_NUMBER = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PHONE_NUMBER_CONFIRMED = table.Column<bool>(type: "bit", nullable: false),
                    SECURITY_STAMP = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    TWO_FACTOR_ENABLED = table.Column<bool>(type: "bit", nullable: false),
                    USERNAME = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    Discriminator = table.Column<string>(type: "nvarchar(128)", maxLength: 128, nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.USUARIO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "VERSAO_CONFIG",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VERSAO = table.Column<int>(type: "int", nullable: false),
                    DSC_VERSAO = table.Column<string>(type: "varchar(max)", unicode: false, nullable: false),
                    DAT_VERSAO = table.Column<DateTime>(type: "datetime", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.VERSAO_CONFIG", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "VISITA_INDICADOR_CORTE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VISITA_INDICADOR_CORTE = table.Column<int>(type: "int", nullable: true),
                    COD_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NU_REPRODUTORES = table.Column<int>(type: "int", nullable: true),
                    NU_RUFIOES = table.Column<int>(type: "int", nullable: true),
                    NU_MATRIZES = table.Column<int>(type: "int", nullable: true),
                    NU_FEMEAS_ALEITAMENTO = table.Column<int>(type: "int", nullable: true),
                    NU_FEMEAS_RECRIA = table.Column<int>(type: "int", nullable: true),
                    NU_FEMEAS_TERMINACAO = table.Column<int>(type: "int", nullable: true),
                    NU_MACHOS_ALEITAMENTO = table.Column<int>(type: "int", nullable: true),
                    NU_MACHOS_RECRIA = table.Column<int>(type: "int", nullable: true),
                    NU_MACHOS_TERMINACAO = table.Column<int>(type: "int", nullable: true),
                    NU_DOADORAS = table.Column<int>(type: "int", nullable: true),
                    NU_FEM_3_A_6 = table.Column<int>(type: "int", nullable: true),
                    NU_MACHO_0_A_3 = table.Column<int>(type: "int", nullable: true),
                    NU_MACHO_3_A_6 = table.Column<int>(type: "int", nullable: true),
                    NU_FEM_0_A_3 = table.Column<int>(type: "int", nullable: true),
                    NU_MACHOS_6_ACIMA = table.Column<int>(type: "int", nullable: true),
                    NU_FEMEAS_6_ACIMA = table.Column<int>(type: "int", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.VISITA_INDICADOR_CORTE", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "VISITA_INDICADOR_LEITE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VISITA_INDICADOR_LEITE = table.Column<int>(type: "int", nullable: true),
                    COD_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NU_PRODUCAO_LEITE = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_VACAS_LACTACAO = table.Column<int>(type: "int", nullable: true),
                    NU_FEM_0_A_12_ALEITAMENTO = table.Column<int>(type: "int", nullable: true),
                    NU_FEM_12_A_24 = table.Column<int>(type: "int", nullable: true),
                    NU_FEM_24_A_36 = table.Column<int>(type: "int", nullable: true),
                    NU_FEM_MAIOR_36 = table.Column<int>(type: "int", nullable: true),
                    NU_VACAS_SECAS = table.Column<int>(type: "int", nullable: true),
                    NU_FEM_RECEPTORA = table.Column<int>(type: "int", nullable: true),
                    NU_FEM_DOADORA = table.Column<int>(type: "int", nullable: true),
                    NU_MACHOS_0_A_12_ALEITAMENTO = table.Column<int>(type: "int", nullable: true),
                    NU_MACHOS_MAIOR_12 = table.Column<int>(type: "int", nullable: true),
                    NU_RUFIOES = table.Column<int>(type: "int", nullable: true),
                    NU_REPRODUTORES = table.Column<int>(type: "int", nullable: true),
                    NU_FEM_0_A_12_DESALEITADAS = table.Column<int>(type: "int", nullable: true),
                    NU_MACHOS_0_A_12_DESALEITADOS = table.Column<int>(type: "int", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.VISITA_INDICADOR_LEITE", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "VISITA_INDICADOR_OV_CORTE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VISITA_INDICADOR_OV_CORTE = table.Column<int>(type: "int", nullable: true),
                    COD_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NU_FEM_DOADORAS = table.Column<int>(type: "int", nullable: true),
                    NU_FEM_3_A_6 = table.Column<int>(type: "int", nullable: true),
                    NU_MACHO_0_A_3 = table.Column<int>(type: "int", nullable: true),
                    NU_RUFIOES = table.Column<int>(type: "int", nullable: true),
                    NU_MATRIZES_SECAS = table.Column<int>(type: "int", nullable: true),
                    NU_MATRIZES_ADULTAS = table.Column<int>(type: "int", nullable: true),
                    NU_MACHO_3_A_6 = table.Column<int>(type: "int", nullable: true),
                    NU_FEM_0_A_3 = table.Column<int>(type: "int", nullable: true),
                    NU_REPRODUTORES = table.Column<int>(type: "int", nullable: true),
                    NU_MATRIZES_LACTACAO = table.Column<int>(type: "int", nullable: true),
                    NU_MACHOS_6_ACIMA = table.Column<int>(type: "int", nullable: true),
                    NU_FEMEAS_6_ACIMA = table.Column<int>(type: "int", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.VISITA_INDICADOR_OV_CORTE", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "VISITA_INDICADOR_OV_LEITE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VISITA_INDICADOR_OV_LEITE = table.Column<int>(type: "int", nullable: true),
                    COD_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NU_PRODUCAO_LEITE = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_MATRIZES_SECAS = table.Column<int>(type: "int", nullable: true),
                    NU_FEM_6_ACIMA = table.Column<int>(type: "int", nullable: true),
                    NU_MACHOS_6_ACIMA = table.Column<int>(type: "int", nullable: true),
                    NU_REPRODUTORES = table.Column<int>(type: "int", nullable: true),
                    NU_MACHOS_3_A_6 = table.Column<int>(type: "int", nullable: true),
                    NU_MATRIZES_LACTACAO = table.Column<int>(type: "int", nullable: true),
                    NU_FEM_3_A_6 = table.Column<int>(type: "int", nullable: true),
                    NU_FEM_0_A_3 = table.Column<int>(type: "int", nullable: true),
                    NU_RUFIOES = table.Column<int>(type: "int", nullable: true),
                    NU_MATRIZES_ADULTAS = table.Column<int>(type: "int", nullable: true),
                    NU_MACHOS_0_A_3 = table.Column<int>(type: "int", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.VISITA_INDICADOR_OV_LEITE", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "CORTE_MOTIVO_MOVIMENTACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_MOTIVO_MOVIMENTACAO = table.Column<int>(type: "int", nullable: true),
                    DSC_MOTIVO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    COD_CORTE_TIPO_MOVIMENTACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_MOTIVO_MOVIMENTACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_MOTIVO_MOVIMENTACAO_dbo.CORTE_TIPO_MOVIMENTACAO_COD_CORTE_TIPO_MOVIMENTACAO",
                        column: x => x.COD_CORTE_TIPO_MOVIMENTACAO,
                        principalTable: "CORTE_TIPO_MOVIMENTACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "ATIVIDADE_CULTURA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ATIVIDADE_CULTURA = table.Column<int>(type: "int", nullable: true),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CULTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ATIVIDADE_CULTURA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ATIVIDADE_CULTURA_dbo.ATIVIDADE_COD_ATIVIDADE",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.ATIVIDADE_CULTURA_dbo.CULTURA_COD_CULTURA",
                        column: x => x.COD_CULTURA,
                        principalTable: "CULTURA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "DQ_PARAM_REGRA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PARAM_REGRA = table.Column<int>(type: "int", nullable: true),
                    COD_REGRA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NM_PARAMETRO = table.Column<string>(type: "varchar(250)", unicode: false, maxLength: 250, nullable: false),
                    DSC_PARAMETRO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    VLR_PARAMETRO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    FLG_PARAMETRO_JOIN = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.DQ_PARAM_REGRA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.DQ_PARAM_REGRA_dbo.DQ_REGRA_COD_REGRA",
                        column: x => x.COD_REGRA,
                        principalTable: "DQ_REGRA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "DQ_REGRA_ATIVIDADE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_REGRA_ATIVIDADE = table.Column<int>(type: "int", nullable: true),
                    COD_REGRA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.DQ_REGRA_ATIVIDADE", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.DQ_REGRA_ATIVIDADE_dbo.ATIVIDADE_COD_ATIVIDADE",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.DQ_REGRA_ATIVIDADE_dbo.DQ_REGRA_COD_REGRA",
                        column: x => x.COD_REGRA,
                        principalTable: "DQ_REGRA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FIP_ESTRATEGIA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ESTRATEGIA = table.Column<int>(type: "int", nullable: true),
                    COD_CLASSIFICACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ESTRATEGIA_PAI = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DSC_ESTRATEGIA = table.Column<string>(type: "varchar(max)", unicode: false, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FIP_ESTRATEGIA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FIP_ESTRATEGIA_dbo.FIP_CLASSIFICACAO_COD_CLASSIFICACAO",
                        column: x => x.COD_CLASSIFICACAO,
                        principalTable: "FIP_CLASSIFICACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.FIP_ESTRATEGIA_dbo.FIP_ESTRATEGIA_COD_ESTRATEGIA_PAI",
                        column: x => x.COD_ESTRATEGIA_PAI,
                        principalTable: "FIP_ESTRATEGIA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "FIP_TIPO_ATIVIDADE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_ATIVIDADE = table.Column<int>(type: "int", nullable: true),
                    COD_CLASSIFICACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NM_TIPO_ATIVIDADE = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FIP_TIPO_ATIVIDADE", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FIP_TIPO_ATIVIDADE_dbo.FIP_CLASSIFICACAO_COD_CLASSIFICACAO",
                        column: x => x.COD_CLASSIFICACAO,
                        principalTable: "FIP_CLASSIFICACAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "FIP_SUBGRUPO_RECOMENDACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_SUBGRUPO_RECOMENDACAO = table.Column<int>(type: "int", nullable: true),
                    NM_SUBGRUPO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    COD_GRUPO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FIP_SUBGRUPO_RECOMENDACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FIP_SUBGRUPO_RECOMENDACAO_dbo.FIP_GRUPO_RECOMENDACAO_COD_GRUPO",
                        column: x => x.COD_GRUPO,
                        principalTable: "FIP_GRUPO_RECOMENDACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FORMS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ExternalId = table.Column<int>(type: "int", nullable: false),
                    Active = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    FormularioRowId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_FORMS", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_FORMS_FORMULARIO_FormularioRowId",
                        column: x => x.FormularioRowId,
                        principalTable: "FORMULARIO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "SUBGRUPO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CD_SUBGRUPO = table.Column<int>(type: "int", nullable: false),
                    CD_GRUPO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NM_SUBGRUPO = table.Column<string>(type: "varchar(80)", unicode: false, maxLength: 80, nullable: false),
                    CO_CONTA_REZOLVE = table.Column<string>(type: "varchar(50)", unicode: false, maxLength: 50, nullable: false),
                    ST_ATIVO = table.Column<bool>(type: "bit", nullable: true),
                    FLG_LANCAMENTO_MENSAL = table.Column<bool>(type: "bit", nullable: true),
                    FLG_AMBIENTAL = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.SUBGRUPO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.SUBGRUPO_dbo.GRUPO_CD_GRUPO",
                        column: x => x.CD_GRUPO,
                        principalTable: "GRUPO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "GRUPO_RECOMENDACAO_ATIVIDADE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_GRUPO_RECOMEND_ATIV = table.Column<int>(type: "int", nullable: true),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_GRUPO_RECOMENDACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.GRUPO_RECOMENDACAO_ATIVIDADE", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.GRUPO_RECOMENDACAO_ATIVIDADE_dbo.ATIVIDADE_COD_ATIVIDADE",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.GRUPO_RECOMENDACAO_ATIVIDADE_dbo.GRUPO_RECOMENDACAO_COD_GRUPO_RECOMENDACAO",
                        column: x => x.COD_GRUPO_RECOMENDACAO,
                        principalTable: "GRUPO_RECOMENDACAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "RECOMENDACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_RECOMENDACAO = table.Column<int>(type: "int", nullable: true),
                    COD_GRUPO_RECOMENDACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DSC_RECOMENDACAO = table.Column<string>(type: "varchar(80)", unicode: false, maxLength: 80, nullable: false),
                    TXT_DESCRICAO = table.Column<string>(type: "text", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.RECOMENDACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.RECOMENDACAO_dbo.GRUPO_RECOMENDACAO_COD_GRUPO_RECOMENDACAO",
                        column: x => x.COD_GRUPO_RECOMENDACAO,
                        principalTable: "GRUPO_RECOMENDACAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "IDENTITY_ROLE_CLAIM",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RoleId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ClaimType = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    ClaimValue = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_IDENTITY_ROLE_CLAIM", x => x.Id);
                    table.ForeignKey(
                        name: "FK_IDENTITY_ROLE_CLAIM_IDENTITY_ROLE_RoleId",
                        column: x => x.RoleId,
                        principalTable: "IDENTITY_ROLE",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "IDENTITY_USER_CLAIM",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ClaimType = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    ClaimValue = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_IDENTITY_USER_CLAIM", x => x.Id);
                    table.ForeignKey(
                        name: "FK_IDENTITY_USER_CLAIM_IDENTITY_USER_UserId",
                        column: x => x.UserId,
                        principalTable: "IDENTITY_USER",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "IDENTITY_USER_LOGIN",
                columns: table => new
                {
                    LoginProvider = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    ProviderKey = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    ProviderDisplayName = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_IDENTITY_USER_LOGIN", x => new { x.LoginProvider, x.ProviderKey });
                    table.ForeignKey(
                        name: "FK_IDENTITY_USER_LOGIN_IDENTITY_USER_UserId",
                        column: x => x.UserId,
                        principalTable: "IDENTITY_USER",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "IDENTITY_USER_ROLE",
                columns: table => new
                {
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    RoleId = table.Column<Guid>(type: "uniqueidentifier", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_IDENTITY_USER_ROLE", x => new { x.UserId, x.RoleId });
                    table.ForeignKey(
                        name: "FK_IDENTITY_USER_ROLE_IDENTITY_ROLE_RoleId",
                        column: x => x.RoleId,
                        principalTable: "IDENTITY_ROLE",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_IDENTITY_USER_ROLE_IDENTITY_USER_UserId",
                        column: x => x.UserId,
                        principalTable: "IDENTITY_USER",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "IDENTITY_USER_TOKEN",
                columns: table => new
                {
                    UserId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LoginProvider = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    Value = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_IDENTITY_USER_TOKEN", x => new { x.UserId, x.LoginProvider, x.Name });
                    table.ForeignKey(
                        name: "FK_IDENTITY_USER_TOKEN_IDENTITY_USER_UserId",
                        column: x => x.UserId,
                        principalTable: "IDENTITY_USER",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "ISA_GRUPO_PERGUNTA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_GRUPO_PERGUNTA = table.Column<int>(type: "int", nullable: true),
                    NM_GRUPO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NUM_ORDEM = table.Column<int>(type: "int", nullable: false),
                    COD_GUIA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ISA_GRUPO_PERGUNTA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ISA_GRUPO_PERGUNTA_dbo.ISA_GUIA_COD_GUIA",
                        column: x => x.COD_GUIA,
                        principalTable: "ISA_GUIA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "ISA_QUESTIONARIO_GUIA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_QUESTIONARIO_GUIA = table.Column<int>(type: "int", nullable: true),
                    COD_QUESTIONARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_GUIA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ISA_QUESTIONARIO_GUIA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ISA_QUESTIONARIO_GUIA_dbo.ISA_GUIA_COD_GUIA",
                        column: x => x.COD_GUIA,
                        principalTable: "ISA_GUIA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.ISA_QUESTIONARIO_GUIA_dbo.ISA_QUESTIONARIO_COD_QUESTIONARIO",
                        column: x => x.COD_QUESTIONARIO,
                        principalTable: "ISA_QUESTIONARIO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OLE_HORTALICA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_HORTALICA = table.Column<int>(type: "int", nullable: true),
                    NM_HORTALICA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    COD_TIPO_HORTALICA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OLE_HORTALICA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OLE_HORTALICA_dbo.OLE_TIPO_HORTALICA_COD_TIPO_HORTALICA",
                        column: x => x.COD_TIPO_HORTALICA,
                        principalTable: "OLE_TIPO_HORTALICA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "DATA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Label = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Value = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    OptionsRowId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DATA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_DATA_OPTIONS_OptionsRowId",
                        column: x => x.OptionsRowId,
                        principalTable: "OPTIONS",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_RACA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_RACA = table.Column<int>(type: "int", nullable: true),
                    DSC_RACA = table.Column<string>(type: "nvarchar(80)", maxLength: 80, nullable: false),
                    COD_OV_LEITE_ESPECIE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_RACA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_RACA_dbo.OV_LEITE_ESPECIE_COD_OV_LEITE_ESPECIE",
                        column: x => x.COD_OV_LEITE_ESPECIE,
                        principalTable: "OV_LEITE_ESPECIE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_MOTIVO_MOVIMENTACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_MOTIVO_MOVIMENTACAO = table.Column<int>(type: "int", nullable: true),
                    DSC_MOTIVO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    COD_OV_LEITE_TIPO_MOVIMENTACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_MOTIVO_MOVIMENTACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_MOTIVO_MOVIMENTACAO_dbo.OV_LEITE_TIPO_MOVIMENTACAO_COD_OV_LEITE_TIPO_MOVIMENTACAO",
                        column: x => x.COD_OV_LEITE_TIPO_MOVIMENTACAO,
                        principalTable: "OV_LEITE_TIPO_MOVIMENTACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "PRODUTO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PRODUTO = table.Column<int>(type: "int", nullable: true),
                    COD_PRINCIPIO_ATIVO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_GRUPO_PRODUTOS = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NM_PRODUTO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PRODUTO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PRODUTO_dbo.GRUPO_PRODUTOS_COD_GRUPO_PRODUTOS",
                        column: x => x.COD_GRUPO_PRODUTOS,
                        principalTable: "GRUPO_PRODUTOS",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.PRODUTO_dbo.PRINCIPIO_ATIVO_COD_PRINCIPIO_ATIVO",
                        column: x => x.COD_PRINCIPIO_ATIVO,
                        principalTable: "PRINCIPIO_ATIVO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "PROJETO_ATIVIDADE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PROJETO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PROJETO_ATIVIDADE", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_PROJETO_ATIVIDADE_ATIVIDADE_COD_ATIVIDADE",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_PROJETO_ATIVIDADE_PROJETO_COD_PROJETO",
                        column: x => x.COD_PROJETO,
                        principalTable: "PROJETO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "DQ_REGRA_REGIONAL",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_REGRA_REGIONAL = table.Column<int>(type: "int", nullable: true),
                    COD_REGRA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_REGIONAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.DQ_REGRA_REGIONAL", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.DQ_REGRA_REGIONAL_dbo.DQ_REGRA_COD_REGRA",
                        column: x => x.COD_REGRA,
                        principalTable: "DQ_REGRA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.DQ_REGRA_REGIONAL_dbo.REGIONAL_COD_REGIONAL",
                        column: x => x.COD_REGIONAL,
                        principalTable: "REGIONAL",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "SAFRA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_SAFRA = table.Column<int>(type: "int", nullable: true),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_REGIONAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CULTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DSC_SAFRA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INICIAL = table.Column<DateTime>(type: "datetime", nullable: false),
                    DAT_FINAL = table.Column<DateTime>(type: "datetime", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.SAFRA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.SAFRA_dbo.ATIVIDADE_COD_ATIVIDADE",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.SAFRA_dbo.CULTURA_COD_CULTURA",
                        column: x => x.COD_CULTURA,
                        principalTable: "CULTURA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.SAFRA_dbo.REGIONAL_COD_REGIONAL",
                        column: x => x.COD_REGIONAL,
                        principalTable: "REGIONAL",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "MOTIVO_MOVIMENTACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOTIVO_MOVIMENTACAO = table.Column<int>(type: "int", nullable: true),
                    DSC_MOTIVO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    COD_TIPO_MOVIMENTACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.MOTIVO_MOVIMENTACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.MOTIVO_MOVIMENTACAO_dbo.TIPO_MOVIMENTACAO_COD_TIPO_MOVIMENTACAO",
                        column: x => x.COD_TIPO_MOVIMENTACAO,
                        principalTable: "TIPO_MOVIMENTACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "MUNICIPIO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MUNICIPIO = table.Column<int>(type: "int", nullable: false),
                    NOM_MUNICIPIO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    NUM_UF = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.MUNICIPIO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.MUNICIPIO_dbo.UNIDADE_FEDERACAO_NUM_UF",
                        column: x => x.NUM_UF,
                        principalTable: "UNIDADE_FEDERACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "CONVERSAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CONVERSAO = table.Column<int>(type: "int", nullable: false),
                    NM_CONVERSAO = table.Column<string>(type: "varchar(50)", unicode: false, maxLength: 50, nullable: true),
                    VL_EQUIVALENCIA = table.Column<decimal>(type: "numeric(18,6)", nullable: true),
                    DS_SIMBOLO = table.Column<string>(type: "varchar(10)", unicode: false, maxLength: 10, nullable: true),
                    CD_UNIDADE_MEDIDA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CONVERSAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CONVERSAO_dbo.UNIDADE_MEDIDA_CD_UNIDADE_MEDIDA",
                        column: x => x.CD_UNIDADE_MEDIDA,
                        principalTable: "UNIDADE_MEDIDA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "INDICADOR",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_INDICADOR = table.Column<int>(type: "int", nullable: true),
                    NU_INDICADOR = table.Column<int>(type: "int", nullable: false),
                    DSC_INDICADOR = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DSC_SIGLA = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    NU_MES_PERIODO = table.Column<int>(type: "int", nullable: false),
                    COD_UNIDADE_MEDIDA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    FLG_GERAL = table.Column<bool>(type: "bit", nullable: false),
                    FLG_MEDIA_PONDERADA = table.Column<bool>(type: "bit", nullable: false),
                    TXT_DESCRICAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    FLG_MENSAL = table.Column<bool>(type: "bit", nullable: true),
                    FLG_ANUAL = table.Column<bool>(type: "bit", nullable: true),
                    DSC_UNIDADE_MEDIDA = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    SEQ = table.Column<int>(type: "int", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.INDICADOR", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.INDICADOR_dbo.UNIDADE_MEDIDA_COD_UNIDADE_MEDIDA",
                        column: x => x.COD_UNIDADE_MEDIDA,
                        principalTable: "UNIDADE_MEDIDA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "ENDERECO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ENDERECO = table.Column<int>(type: "int", nullable: false),
                    COD_USUARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_UF = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_MUNICIPIO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NUM_CEP = table.Column<string>(type: "nvarchar(9)", maxLength: 9, nullable: true),
                    DSC_BAIRRO = table.Column<string>(type: "nvarchar(60)", maxLength: 60, nullable: true),
                    DSC_LOGRADOURO = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    DSC_NUMERO = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    DSC_COMPLEMENTO = table.Column<string>(type: "nvarchar(120)", maxLength: 120, nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ENDERECO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ENDERECO_dbo.USUARIO_COD_USUARIO",
                        column: x => x.COD_USUARIO,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "ESCOLARIDADE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    FLG_CONCLUIDO = table.Column<bool>(type: "bit", nullable: true),
                    DAT_TERMINO = table.Column<DateTime>(type: "datetime", nullable: true),
                    COD_FORMACAO_ACADEMICA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ESCOLARIDADE = table.Column<int>(type: "int", nullable: true),
                    NUM_CH = table.Column<int>(type: "int", nullable: true),
                    DSC_CURSO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DSC_INTITUICAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ESCOLARIDADE", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ESCOLARIDADE_dbo.FORMACAO_ACADEMICA_COD_FORMACAO_ACADEMICA",
                        column: x => x.COD_FORMACAO_ACADEMICA,
                        principalTable: "FORMACAO_ACADEMICA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.ESCOLARIDADE_dbo.USUARIO_COD_USUARIO",
                        column: x => x.COD_USUARIO,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "TELEFONE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TELEFONE = table.Column<int>(type: "int", nullable: false),
                    COD_USUARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DSC_TELEFONE = table.Column<string>(type: "varchar(15)", unicode: false, maxLength: 15, nullable: false),
                    COD_TIPO_TELEFONE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TELEFONE", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.TELEFONE_dbo.TIPO_TELEFONE_COD_TIPO_TELEFONE",
                        column: x => x.COD_TIPO_TELEFONE,
                        principalTable: "TIPO_TELEFONE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.TELEFONE_dbo.USUARIO_COD_USUARIO",
                        column: x => x.COD_USUARIO,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "USER_CLAIMS",
                columns: table => new
                {
                    ID = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    USER_ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CLAIM_TYPE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CLAIM_VALUE = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.USER_CLAIMS", x => x.ID);
                    table.ForeignKey(
                        name: "FK_dbo.USER_CLAIMS_dbo.USUARIO_USER_ID",
                        column: x => x.USER_ID,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "USER_LOGINS",
                columns: table => new
                {
                    LOGIN_PROVIDER = table.Column<string>(type: "nvarchar(128)", maxLength: 128, nullable: false),
                    PROVIDER_KEY = table.Column<string>(type: "nvarchar(128)", maxLength: 128, nullable: false),
                    USER_ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.USER_LOGINS", x => new { x.LOGIN_PROVIDER, x.PROVIDER_KEY, x.USER_ID });
                    table.ForeignKey(
                        name: "FK_dbo.USER_LOGINS_dbo.USUARIO_USER_ID",
                        column: x => x.USER_ID,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "USER_ROLES",
                columns: table => new
                {
                    USER_ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ROLE_ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.USER_ROLES", x => new { x.USER_ID, x.ROLE_ID });
                    table.ForeignKey(
                        name: "FK_dbo.USER_ROLES_dbo.ROLE_ROLE_ID",
                        column: x => x.ROLE_ID,
                        principalTable: "ROLE",
                        principalColumn: "ID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.USER_ROLES_dbo.USUARIO_USER_ID",
                        column: x => x.USER_ID,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "USUARIO_CATEGORIA",
                columns: table => new
                {
                    COD_USUARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CATEGORIA = table.Column<Guid>(type: "uniqueidentifier", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.USUARIO_CATEGORIA", x => new { x.COD_USUARIO, x.COD_CATEGORIA });
                    table.ForeignKey(
                        name: "FK_dbo.USUARIO_CATEGORIA_dbo.CATEGORIA_COD_CATEGORIA",
                        column: x => x.COD_CATEGORIA,
                        principalTable: "CATEGORIA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.USUARIO_CATEGORIA_dbo.USUARIO_COD_USUARIO",
                        column: x => x.COD_USUARIO,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "DQ_PARAM_REGRA_VINC",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PARAM_REGRA_VINC = table.Column<int>(type: "int", nullable: true),
                    COD_PARAM_REGRA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_REGIONAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VLR_PARAMETRO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.DQ_PARAM_REGRA_VINC", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.DQ_PARAM_REGRA_VINC_dbo.ATIVIDADE_COD_ATIVIDADE",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.DQ_PARAM_REGRA_VINC_dbo.DQ_PARAM_REGRA_COD_PARAM_REGRA",
                        column: x => x.COD_PARAM_REGRA,
                        principalTable: "DQ_PARAM_REGRA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.DQ_PARAM_REGRA_VINC_dbo.REGIONAL_COD_REGIONAL",
                        column: x => x.COD_REGIONAL,
                        principalTable: "REGIONAL",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "QUESTIONS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ExternalId = table.Column<int>(type: "int", nullable: false),
                    Active = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Description = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Tip = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Type = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Required = table.Column<bool>(type: "bit", nullable: false),
                    DefaultValue = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    InputPropRowId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    OptionsRowId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    FormsRowId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_QUESTIONS", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_QUESTIONS_FORMS_FormsRowId",
                        column: x => x.FormsRowId,
                        principalTable: "FORMS",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_QUESTIONS_INPUT_PROP_InputPropRowId",
                        column: x => x.InputPropRowId,
                        principalTable: "INPUT_PROP",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_QUESTIONS_OPTIONS_OptionsRowId",
                        column: x => x.OptionsRowId,
                        principalTable: "OPTIONS",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "ATIVIDADE_SUBGRUPO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ATIVIDADE_SUBGRUPO = table.Column<int>(type: "int", nullable: false),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_SUBGRUPO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ATIVIDADE_SUBGRUPO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ATIVIDADE_SUBGRUPO_dbo.ATIVIDADE_COD_ATIVIDADE",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.ATIVIDADE_SUBGRUPO_dbo.SUBGRUPO_COD_SUBGRUPO",
                        column: x => x.COD_SUBGRUPO,
                        principalTable: "SUBGRUPO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "COLUNA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_COLUNA = table.Column<int>(type: "int", nullable: false),
                    NOM_COLUNA = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: false),
                    CO_COLUNA = table.Column<string>(type: "varchar(30)", unicode: false, maxLength: 30, nullable: false),
                    COD_TIPO_COLUNA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NUM_ORDEM = table.Column<int>(type: "int", nullable: true),
                    DSC_FORMULA = table.Column<string>(type: "varchar(1000)", unicode: false, maxLength: 1000, nullable: true),
                    COD_SUBGRUPO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    FLG_COLUNA_CALCULADA = table.Column<bool>(type: "bit", nullable: false),
                    DSC_CAMPO_REZOLVE = table.Column<string>(type: "varchar(30)", unicode: false, maxLength: 30, nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.COLUNA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.COLUNA_dbo.SUBGRUPO_COD_SUBGRUPO",
                        column: x => x.COD_SUBGRUPO,
                        principalTable: "SUBGRUPO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.COLUNA_dbo.TIPO_COLUNA_COD_TIPO_COLUNA",
                        column: x => x.COD_TIPO_COLUNA,
                        principalTable: "TIPO_COLUNA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "ITEM",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CD_ITEM = table.Column<int>(type: "int", nullable: false),
                    NM_ITEM = table.Column<string>(type: "varchar(80)", unicode: false, maxLength: 80, nullable: false),
                    CD_UNIDADE_MEDIDA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CD_SUBGRUPO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CO_ITEM_REZOLVE = table.Column<string>(type: "varchar(50)", unicode: false, maxLength: 50, nullable: true),
                    DS_TABELA_REZOLVE = table.Column<string>(type: "varchar(30)", unicode: false, maxLength: 30, nullable: true),
                    FLG_BLOQUEAR_LANCAMENTO = table.Column<bool>(type: "bit", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ITEM", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ITEM_dbo.SUBGRUPO_CD_SUBGRUPO",
                        column: x => x.CD_SUBGRUPO,
                        principalTable: "SUBGRUPO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.ITEM_dbo.UNIDADE_MEDIDA_CD_UNIDADE_MEDIDA",
                        column: x => x.CD_UNIDADE_MEDIDA,
                        principalTable: "UNIDADE_MEDIDA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "ISA_PERGUNTA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PERGUNTA = table.Column<int>(type: "int", nullable: true),
                    COD_GRUPO_PERGUNTA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_PERGUNTA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NU_META = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    NM_PERGUNTA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DSC_ABREVIACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ISA_PERGUNTA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ISA_PERGUNTA_dbo.ISA_GRUPO_PERGUNTA_COD_GRUPO_PERGUNTA",
                        column: x => x.COD_GRUPO_PERGUNTA,
                        principalTable: "ISA_GRUPO_PERGUNTA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.ISA_PERGUNTA_dbo.TIPO_COLUNA_COD_TIPO_PERGUNTA",
                        column: x => x.COD_TIPO_PERGUNTA,
                        principalTable: "TIPO_COLUNA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OLE_HOR_UND_MEDIDA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OLE_HOR_UND_MEDIDA = table.Column<int>(type: "int", nullable: true),
                    COD_HORTALICA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_UNIDADE_MEDIDA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OLE_HOR_UND_MEDIDA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OLE_HOR_UND_MEDIDA_dbo.OLE_HORTALICA_COD_HORTALICA",
                        column: x => x.COD_HORTALICA,
                        principalTable: "OLE_HORTALICA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OLE_HOR_UND_MEDIDA_dbo.UNIDADE_MEDIDA_COD_UNIDADE_MEDIDA",
                        column: x => x.COD_UNIDADE_MEDIDA,
                        principalTable: "UNIDADE_MEDIDA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OLE_VENDA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VENDA = table.Column<int>(type: "int", nullable: true),
                    VALOR_UNITARIO = table.Column<decimal>(type: "decimal(24,8)", nullable: false),
                    QUANTIDADE = table.Column<decimal>(type: "decimal(24,8)", nullable: false),
                    COD_TIPO_HORTALICA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_HORTALICA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_UNIDADE_MEDIDA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OLE_VENDA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OLE_VENDA_dbo.OLE_HORTALICA_COD_HORTALICA",
                        column: x => x.COD_HORTALICA,
                        principalTable: "OLE_HORTALICA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OLE_VENDA_dbo.OLE_TIPO_HORTALICA_COD_TIPO_HORTALICA",
                        column: x => x.COD_TIPO_HORTALICA,
                        principalTable: "OLE_TIPO_HORTALICA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OLE_VENDA_dbo.UNIDADE_MEDIDA_COD_UNIDADE_MEDIDA",
                        column: x => x.COD_UNIDADE_MEDIDA,
                        principalTable: "UNIDADE_MEDIDA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "EMPRESA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_EMPRESA = table.Column<int>(type: "int", nullable: false),
                    NUM_CNPJ = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    DSC_NOME_FANTASIA = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    DSC_RAZAO_SOCIAL = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    COD_CNAE = table.Column<int>(type: "int", nullable: true),
                    DSC_NATUREZA_JURIDICA = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    DSC_SITE = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    NUM_CEP = table.Column<string>(type: "nvarchar(9)", maxLength: 9, nullable: true),
                    DSC_ENDERECO = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    NUMERO = table.Column<int>(type: "int", nullable: true),
                    DSC_COMPLEMENTO = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    DSC_BAIRRO = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    COD_UF = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_MUNICIPIO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DSC_EMAIL = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    FLG_EMPRESA = table.Column<bool>(type: "bit", nullable: true),
                    NUM_TELEFONE_EMPRESA = table.Column<string>(type: "nvarchar(18)", maxLength: 18, nullable: true),
                    COD_USUARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.EMPRESA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.EMPRESA_dbo.MUNICIPIO_COD_MUNICIPIO",
                        column: x => x.COD_MUNICIPIO,
                        principalTable: "MUNICIPIO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.EMPRESA_dbo.UNIDADE_FEDERACAO_COD_UF",
                        column: x => x.COD_UF,
                        principalTable: "UNIDADE_FEDERACAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.EMPRESA_dbo.USUARIO_COD_USUARIO",
                        column: x => x.COD_USUARIO,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "PROPRIEDADE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NU_AREA_ARRENDADA = table.Column<decimal>(type: "decimal(12,2)", nullable: true),
                    NU_AREA_PROPRIEDADE = table.Column<decimal>(type: "decimal(12,2)", nullable: true),
                    CO_INSCRICAO_RURAL = table.Column<string>(type: "varchar(50)", unicode: false, maxLength: 50, nullable: true),
                    CD_ORI_MUNICIPIO = table.Column<int>(type: "int", nullable: true),
                    COD_CULTURA_PRINCIPAL = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CD_MUNICIPIO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROD_COMERCIALIZACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CD_PRODUTOR_REZOLVE = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<int>(type: "int", nullable: true),
                    CD_REGIONAL = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CD_PROPRIEDADE_REZOLVE = table.Column<int>(type: "int", nullable: true),
                    CD_SINDICATO_REZOLVE = table.Column<int>(type: "int", nullable: true),
                    COD_SISTEMA_PROD = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CD_TECNICO_REZOLVE = table.Column<int>(type: "int", nullable: true),
                    COD_TIPO_ENDERECO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NUM_UF = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DS_BAIRRO = table.Column<string>(type: "varchar(50)", unicode: false, maxLength: 50, nullable: true),
                    DSC_CAR = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: true),
                    DSC_COMO_CHEGAR = table.Column<string>(type: "varchar(2000)", unicode: false, maxLength: 2000, nullable: true),
                    DSC_EMAIL = table.Column<string>(type: "varchar(120)", unicode: false, maxLength: 120, nullable: true),
                    DS_CIDADE = table.Column<string>(type: "varchar(80)", unicode: false, maxLength: 80, nullable: true),
                    DSC_INSCRICAO = table.Column<string>(type: "varchar(30)", unicode: false, maxLength: 30, nullable: true),
                    DSC_LATITUDE = table.Column<string>(type: "varchar(20)", unicode: false, maxLength: 20, nullable: true),
                    DSC_LONGITUDE = table.Column<string>(type: "varchar(20)", unicode: false, maxLength: 20, nullable: true),
                    DSC_NUMERO = table.Column<string>(type: "varchar(20)", unicode: false, maxLength: 20, nullable: true),
                    DS_COMPLEMENTO = table.Column<string>(type: "varchar(120)", unicode: false, maxLength: 120, nullable: true),
                    DSC_REFERENCIA = table.Column<string>(type: "varchar(255)", unicode: false, maxLength: 255, nullable: true),
                    DSC_RESPONSAVEL = table.Column<string>(type: "varchar(120)", unicode: false, maxLength: 120, nullable: true),
                    DS_LOGRADOURO = table.Column<string>(type: "varchar(120)", unicode: false, maxLength: 120, nullable: true),
                    NM_IMOVEL = table.Column<string>(type: "varchar(60)", unicode: false, maxLength: 60, nullable: true),
                    NUM_ORI_UF = table.Column<int>(type: "int", nullable: true),
                    NU_CEP = table.Column<string>(type: "varchar(9)", unicode: false, maxLength: 9, nullable: true),
                    NU_CNPJ = table.Column<string>(type: "nvarchar(18)", maxLength: 18, nullable: true),
                    NU_ID_INCRA = table.Column<string>(type: "varchar(13)", unicode: false, maxLength: 13, nullable: true),
                    NU_ID_RECEITA = table.Column<string>(type: "varchar(11)", unicode: false, maxLength: 11, nullable: true),
                    NUM_DAP = table.Column<string>(type: "nvarchar(30)", maxLength: 30, nullable: true),
                    NUM_TELEFONE = table.Column<string>(type: "varchar(18)", unicode: false, maxLength: 18, nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PROPRIEDADE", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_dbo.CULTURA_COD_CULTURA_PRINCIPAL",
                        column: x => x.COD_CULTURA_PRINCIPAL,
                        principalTable: "CULTURA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_dbo.MUNICIPIO_CD_MUNICIPIO",
                        column: x => x.CD_MUNICIPIO,
                        principalTable: "MUNICIPIO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_dbo.PISCI_PRODUTO_COMERCIALIZACAO_COD_PROD_COMERCIALIZACAO",
                        column: x => x.COD_PROD_COMERCIALIZACAO,
                        principalTable: "PISCI_PRODUTO_COMERCIALIZACAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_dbo.PISCI_SISTEMA_PROD_COD_SISTEMA_PROD",
                        column: x => x.COD_SISTEMA_PROD,
                        principalTable: "PISCI_SISTEMA_PROD",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_dbo.REGIONAL_COD_REGIONAL",
                        column: x => x.CD_REGIONAL,
                        principalTable: "REGIONAL",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_dbo.TIPO_ENDERECO_COD_TIPO_ENDERECO",
                        column: x => x.COD_TIPO_ENDERECO,
                        principalTable: "TIPO_ENDERECO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_dbo.UNIDADE_FEDERACAO_NUM_UF",
                        column: x => x.NUM_UF,
                        principalTable: "UNIDADE_FEDERACAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "USUARIO1",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO = table.Column<int>(type: "int", nullable: true),
                    DSC_TOKEN = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    SIGLA_UF = table.Column<string>(type: "nvarchar(2)", maxLength: 2, nullable: true),
                    NUM_RG = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DSC_ORGAO_EMISSOR = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    FLG_SEXO = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: true),
                    DAT_NASCIMENTO = table.Column<DateTime>(type: "datetime", nullable: true),
                    DSC_NOME_MAE = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DSC_NOME_PAI = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    COD_UF_NASCIMENTO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_MUNICIPIO_NASCIMENTO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NUM_TELEFONE = table.Column<string>(type: "nvarchar(18)", maxLength: 18, nullable: true),
                    NUM_CELULAR = table.Column<string>(type: "nvarchar(18)", maxLength: 18, nullable: true),
                    COD_ESTADO_CIVIL = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.USUARIO1", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.USUARIO1_dbo.ESTADO_CIVIL_COD_ESTADO_CIVIL",
                        column: x => x.COD_ESTADO_CIVIL,
                        principalTable: "ESTADO_CIVIL",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.USUARIO1_dbo.MUNICIPIO_COD_MUNICIPIO",
                        column: x => x.COD_MUNICIPIO_NASCIMENTO,
                        principalTable: "MUNICIPIO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.USUARIO1_dbo.UNIDADE_FEDERACAO_NUM_UF",
                        column: x => x.COD_UF_NASCIMENTO,
                        principalTable: "UNIDADE_FEDERACAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.USUARIO_dbo.USUARIO1_ROWID",
                        column: x => x.ROWID,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "ATIVIDADE_INDICADOR",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ATIVIDADE_INDICADOR = table.Column<int>(type: "int", nullable: true),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_INDICADOR = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ATIVIDADE_INDICADOR", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ATIVIDADE_INDICADOR_dbo.ATIVIDADE_COD_ATIVIDADE",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.ATIVIDADE_INDICADOR_dbo.INDICADOR_COD_INDICADOR",
                        column: x => x.COD_INDICADOR,
                        principalTable: "INDICADOR",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "DEPENDS_ON",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ExternalId = table.Column<int>(type: "int", nullable: false),
                    Condition = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Answer = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Operator = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    QuestionsRowId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DEPENDS_ON", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_DEPENDS_ON_QUESTIONS_QuestionsRowId",
                        column: x => x.QuestionsRowId,
                        principalTable: "QUESTIONS",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "ANALISE_CONSISTENCIA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ANALISE_CONSISTENCIA = table.Column<int>(type: "int", nullable: false),
                    COD_SUBGRUPO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ITEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_COLUNA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VLR_MINIMO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    VLR_MAXIMO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ANALISE_CONSISTENCIA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ANALISE_CONSISTENCIA_dbo.COLUNA_COD_COLUNA",
                        column: x => x.COD_COLUNA,
                        principalTable: "COLUNA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.ANALISE_CONSISTENCIA_dbo.ITEM_COD_ITEM",
                        column: x => x.COD_ITEM,
                        principalTable: "ITEM",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.ANALISE_CONSISTENCIA_dbo.SUBGRUPO_COD_SUBGRUPO",
                        column: x => x.COD_SUBGRUPO,
                        principalTable: "SUBGRUPO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "ATIVIDADE_ITEM",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ATIVIDADE_ITEM = table.Column<int>(type: "int", nullable: true),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ITEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    FLG_RATEIO = table.Column<bool>(type: "bit", nullable: false),
                    FLG_BLOQUEAR_LANCAMENTO = table.Column<bool>(type: "bit", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ATIVIDADE_ITEM", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ATIVIDADE_ITEM_dbo.ATIVIDADE_COD_ATIVIDADE",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.ATIVIDADE_ITEM_dbo.ITEM_COD_ITEM",
                        column: x => x.COD_ITEM,
                        principalTable: "ITEM",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "INDICADOR_CONFIG",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_INDICADOR_CONFIG = table.Column<int>(type: "int", nullable: true),
                    DSC_VARIAVEL = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    COD_INDICADOR = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_GRUPO_IN = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_GRUPO_NOT = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_SUBGRUPO_IN = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_SUBGRUPO_NOT = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_ITEM_IN = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_ITEM_NOT = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.INDICADOR_CONFIG", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.INDICADOR_CONFIG_dbo.ATIVIDADE_COD_ATIVIDADE",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.INDICADOR_CONFIG_dbo.GRUPO_COD_GRUPO_IN",
                        column: x => x.COD_GRUPO_IN,
                        principalTable: "GRUPO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.INDICADOR_CONFIG_dbo.GRUPO_COD_GRUPO_NOT",
                        column: x => x.COD_GRUPO_NOT,
                        principalTable: "GRUPO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.INDICADOR_CONFIG_dbo.INDICADOR_COD_INDICADOR",
                        column: x => x.COD_INDICADOR,
                        principalTable: "INDICADOR",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.INDICADOR_CONFIG_dbo.ITEM_COD_ITEM_IN",
                        column: x => x.COD_ITEM_IN,
                        principalTable: "ITEM",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.INDICADOR_CONFIG_dbo.ITEM_COD_ITEM_NOT",
                        column: x => x.COD_ITEM_NOT,
                        principalTable: "ITEM",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.INDICADOR_CONFIG_dbo.SUBGRUPO_COD_SUBGRUPO_IN",
                        column: x => x.COD_SUBGRUPO_IN,
                        principalTable: "SUBGRUPO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.INDICADOR_CONFIG_dbo.SUBGRUPO_COD_SUBGRUPO_NOT",
                        column: x => x.COD_SUBGRUPO_NOT,
                        principalTable: "SUBGRUPO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "ITEM_DETALHE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ITEM_DETALHE = table.Column<int>(type: "int", nullable: true),
                    COD_ITEM_PRINCIPAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ITEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ITEM_DETALHE", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ITEM_DETALHE_dbo.ITEM_COD_ITEM",
                        column: x => x.COD_ITEM,
                        principalTable: "ITEM",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.ITEM_DETALHE_dbo.ITEM_COD_ITEM_PRINCIPAL",
                        column: x => x.COD_ITEM_PRINCIPAL,
                        principalTable: "ITEM",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "ISA_QUESTIONARIO_ITEM",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_QUESTIONARIO_ITEM = table.Column<int>(type: "int", nullable: true),
                    COD_QUESTIONARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PERGUNTA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NUM_ORDEM = table.Column<int>(type: "int", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ISA_QUESTIONARIO_ITEM", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ISA_QUESTIONARIO_ITEM_dbo.ISA_PERGUNTA_COD_PERGUNTA",
                        column: x => x.COD_PERGUNTA,
                        principalTable: "ISA_PERGUNTA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.ISA_QUESTIONARIO_ITEM_dbo.ISA_QUESTIONARIO_COD_QUESTIONARIO",
                        column: x => x.COD_QUESTIONARIO,
                        principalTable: "ISA_QUESTIONARIO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "CONTROLE_PLUVIOMETRICO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CONTROLE_PLUVIOMETRICO = table.Column<int>(type: "int", nullable: true),
                    DAT_CONTROLE = table.Column<DateTime>(type: "datetime2", nullable: false),
                    VOLUME = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CONTROLE_PLUVIOMETRICO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CONTROLE_PLUVIOMETRICO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "CORTE_ANIMAL_SERVICO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_ANIMAL_SERVICO = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ESPECIE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NM_ANIMAL = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    FLG_SEXO = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: false),
                    DAT_ENTRADA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_SAIDA = table.Column<DateTime>(type: "datetime2", nullable: true),
                    VIDA_UTIL = table.Column<int>(type: "int", nullable: true),
                    VALOR = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    FLG_ANIMAL_MORTO = table.Column<bool>(type: "bit", nullable: false),
                    FLG_ANIMAL_VENDIDO = table.Column<bool>(type: "bit", nullable: false),
                    FLG_ANIMAL_ABATE = table.Column<bool>(type: "bit", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_ANIMAL_SERVICO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_ANIMAL_SERVICO_dbo.ESPECIE_COD_ESPECIE",
                        column: x => x.COD_ESPECIE,
                        principalTable: "ESPECIE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_ANIMAL_SERVICO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "CORTE_ESTACAO_MONTA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_ESTACAO_MONTA = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INICIO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_TERMINO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    NM_ESTACAO_MONTA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_ESTACAO_MONTA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_ESTACAO_MONTA_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "CORTE_LOTE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_LOTE = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_ANIMAL_CATEGORIA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NM_LOTE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_ATIVACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_DESATIVACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    NU_ANIMAIS = table.Column<int>(type: "int", nullable: false),
                    FLG_DESATIVADO = table.Column<bool>(type: "bit", nullable: false),
                    FLG_MIGRACAO_DADOS = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_LOTE", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_LOTE_dbo.CORTE_ANIMAL_CATEGORIA_COD_CORTE_ANIMAL_CATEGORIA",
                        column: x => x.COD_CORTE_ANIMAL_CATEGORIA,
                        principalTable: "CORTE_ANIMAL_CATEGORIA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_LOTE_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FIP_AREA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_AREA = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CLASSIFICACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_AREA = table.Column<int>(type: "int", nullable: false),
                    NM_AREA = table.Column<string>(type: "varchar(max)", unicode: false, nullable: false),
                    NU_AREA = table.Column<decimal>(type: "decimal(20,4)", nullable: false),
                    NM_ARQUIVO_ORIGINAL = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    NM_ARQUIVO_NORMALIZADO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    FLG_DOWNLOAD = table.Column<bool>(type: "bit", nullable: true),
                    FLG_UPLOAD = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FIP_AREA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FIP_AREA_dbo.FIP_CLASSIFICACAO_COD_CLASSIFICACAO",
                        column: x => x.COD_CLASSIFICACAO,
                        principalTable: "FIP_CLASSIFICACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.FIP_AREA_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FRUT_CONTROLE_PLUVIOMETRICO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CONTROLE_PLUVIOMETRICO = table.Column<int>(type: "int", nullable: true),
                    DAT_CONTROLE = table.Column<DateTime>(type: "datetime2", nullable: false),
                    VOLUME = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_CONTROLE_PLUVIOMETRICO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_CONTROLE_PLUVIOMETRICO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "IR",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_IR = table.Column<int>(type: "int", nullable: true),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROJETO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TECNICO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_ITEM = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    FLG_ATIVO = table.Column<bool>(type: "bit", nullable: true),
                    CO_VISITA_REZOLVE = table.Column<string>(type: "nvarchar(20)", maxLength: 20, nullable: true),
                    CO_STATUS_APROVACAO_REZOLVE = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: true),
                    FLG_ANALISE_CONSISTENCIA = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.IR", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.IR_dbo.ATIVIDADE_COD_ATIVIDADE",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.IR_dbo.ITEM_COD_ITEM",
                        column: x => x.COD_ITEM,
                        principalTable: "ITEM",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.IR_dbo.PROJETO_COD_PROJETO",
                        column: x => x.COD_PROJETO,
                        principalTable: "PROJETO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.IR_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.IR_dbo.USUARIO_COD_TECNICO",
                        column: x => x.COD_TECNICO,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "ISA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ISA = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_QUESTIONARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_APLICACAO = table.Column<DateTime>(type: "datetime", nullable: false),
                    PRINCIPAL_CURSO_AGUA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NU_MOD_FISC_RURAL = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    AREA_TOT_ARREND = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DESVIO_PADRAO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    INDICE_SUSTENTABILIDADE = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NM_ARQUIVO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    FLG_DOWNLOAD = table.Column<bool>(type: "bit", nullable: true),
                    FLG_UPLOAD = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ISA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ISA_dbo.ISA_QUESTIONARIO_COD_QUESTIONARIO",
                        column: x => x.COD_QUESTIONARIO,
                        principalTable: "ISA_QUESTIONARIO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.ISA_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "LOTE_PRODUCAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_LOTE_PRODUCAO = table.Column<int>(type: "int", nullable: true),
                    NM_LOTE_PRODUCAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_RECOMENDACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DSC_RECOMENDACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.LOTE_PRODUCAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.LOTE_PRODUCAO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "MOVIMENTACAO_TALHAO_STATUS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOVIMENTACAO_TALHAO_STATUS = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_STATUS = table.Column<DateTime>(type: "datetime", nullable: false),
                    FLG_CONCLUIDO = table.Column<bool>(type: "bit", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.MOVIMENTACAO_TALHAO_STATUS", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.MOVIMENTACAO_TALHAO_STATUS_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_ANIMAL_SERVICO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_ANIMAL_SERVICO = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ESPECIE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NM_ANIMAL = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    FLG_SEXO = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: false),
                    DAT_ENTRADA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_SAIDA = table.Column<DateTime>(type: "datetime2", nullable: true),
                    VIDA_UTIL = table.Column<int>(type: "int", nullable: true),
                    VALOR = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    FLG_ANIMAL_MORTO = table.Column<bool>(type: "bit", nullable: false),
                    FLG_ANIMAL_VENDIDO = table.Column<bool>(type: "bit", nullable: false),
                    FLG_ANIMAL_ABATE = table.Column<bool>(type: "bit", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_ANIMAL_SERVICO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_ANIMAL_SERVICO_dbo.ESPECIE_COD_ESPECIE",
                        column: x => x.COD_ESPECIE,
                        principalTable: "ESPECIE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_ANIMAL_SERVICO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_ESTACAO_MONTA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_ESTACAO_MONTA = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INICIO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_TERMINO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    NM_ESTACAO_MONTA = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_ESTACAO_MONTA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_ESTACAO_MONTA_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_LOTE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_LOTE = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_ANIMAL_CATEGORIA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NM_LOTE = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_ATIVACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_DESATIVACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    NU_ANIMAIS = table.Column<int>(type: "int", nullable: false),
                    FLG_DESATIVADO = table.Column<bool>(type: "bit", nullable: false),
                    FLG_MIGRACAO_DADOS = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_LOTE", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_LOTE_dbo.OV_CORTE_ANIMAL_CATEGORIA_COD_CORTE_ANIMAL_CATEGORIA",
                        column: x => x.COD_CORTE_ANIMAL_CATEGORIA,
                        principalTable: "OV_CORTE_ANIMAL_CATEGORIA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_LOTE_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_VALORES_ANIMAIS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VALORES_ANIMAIS = table.Column<int>(type: "int", nullable: true),
                    COD_CATEGORIA_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VLR_UNITARIO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    NU_VIDA_UTIL = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    PESO_MEDIO_CATEGORIA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    VLR_MEDIO_CATEGORIA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_VALORES_ANIMAIS", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_VALORES_ANIMAIS_dbo.OV_CORTE_ANIMAL_CATEGORIA_COD_CATEGORIA_ANIMAL",
                        column: x => x.COD_CATEGORIA_ANIMAL,
                        principalTable: "OV_CORTE_ANIMAL_CATEGORIA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_VALORES_ANIMAIS_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_LOTE_PRODUCAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_LOTE_PRODUCAO = table.Column<int>(type: "int", nullable: true),
                    NM_LOTE_PRODUCAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_RECOMENDACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DSC_RECOMENDACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_LOTE_PRODUCAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_LOTE_PRODUCAO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_TIPO_EVENTO_SANITARIO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_TIPO_EVENTO_SANITARIO = table.Column<int>(type: "int", nullable: true),
                    DSC_TIPO_EVENTO_SANITARIO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_TIPO_EVENTO_SANITARIO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_TIPO_EVENTO_SANITARIO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_VALORES_ANIMAIS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_VALORES_ANIMAIS = table.Column<int>(type: "int", nullable: true),
                    COD_OV_LEITE_CATEGORIA_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VLR_UNITARIO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    NU_VIDA_UTIL = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CodPropriedadeInt = table.Column<int>(type: "int", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_VALORES_ANIMAIS", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_VALORES_ANIMAIS_dbo.OV_LEITE_CATEGORIA_ANIMAL_COD_OV_LEITE_CATEGORIA_ANIMAL",
                        column: x => x.COD_OV_LEITE_CATEGORIA_ANIMAL,
                        principalTable: "OV_LEITE_CATEGORIA_ANIMAL",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_VALORES_ANIMAIS_dbo.PROPRIEDADE_PROPRIEDADE_RowId",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "PISCI_LOTE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_LOTE = table.Column<int>(type: "int", nullable: true),
                    NM_LOTE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_ESPECIE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_SISTEMA_PROD = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NU_ANIMAIS = table.Column<int>(type: "int", nullable: true),
                    NU_PESO_INICIAL = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_PREV_PESO_FINAL = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_ENTRADA = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_PREV_SAIDA = table.Column<DateTime>(type: "datetime2", nullable: true),
                    NU_AREA_TOTAL = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_TANQUE_VIVEIRO = table.Column<int>(type: "int", nullable: true),
                    DAT_ENCERRAMENTO_LOTE = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_STATUS = table.Column<int>(type: "int", nullable: false),
                    FLG_KILO_P_GRAMA = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PISCI_LOTE", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PISCI_LOTE_dbo.PISCI_ESPECIE_COD_ESPECIE",
                        column: x => x.COD_ESPECIE,
                        principalTable: "PISCI_ESPECIE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PISCI_LOTE_dbo.PISCI_SISTEMA_PROD_COD_SISTEMA_PROD",
                        column: x => x.COD_SISTEMA_PROD,
                        principalTable: "PISCI_SISTEMA_PROD",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PISCI_LOTE_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "PROPRIEDADE_AREA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PROPRIEDADE_AREA = table.Column<int>(type: "int", nullable: true),
                    NU_AREA_TOTAL = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_ACUDES_REPRESAS = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_BENFEITORIAS = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_ESTRADAS = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_APP = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_RESERVA_LEGAL = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_ATIVIDADES_PRODUTIVAS = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_OUTRAS_ATIVIDADES = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    VLR_TERRA_NUA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_AREA_PECUARIA = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_AGRICULTURA = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_VEGETACAO_NATIVA = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_GRAOS_CEREAIS = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_NAO_AGRICOLA = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    DAT_ATIVACAO = table.Column<DateTime>(type: "datetime", nullable: true),
                    DAT_INATIVACAO = table.Column<DateTime>(type: "datetime", nullable: true),
                    FLG_ARRENDADA = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PROPRIEDADE_AREA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_AREA_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "PROPRIEDADE_ATIVIDADE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CD_PROPRIEDADE_ATIVIDADE = table.Column<int>(type: "int", nullable: true),
                    CD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PROPRIEDADE_ATIVIDADE", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_ATIVIDADE_dbo.ATIVIDADE_CD_ATIVIDADE",
                        column: x => x.CD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_ATIVIDADE_dbo.PROPRIEDADE_CD_PROPRIEDADE",
                        column: x => x.CD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "PROPRIEDADE_CULTURA_SECUNDARIA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CULTURA_SECUNDARIA = table.Column<int>(type: "int", nullable: true),
                    COD_CULTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PROPRIEDADE_CULTURA_SECUNDARIA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_CULTURA_SECUNDARIA_dbo.CULTURA_COD_CULTURA",
                        column: x => x.COD_CULTURA,
                        principalTable: "CULTURA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_CULTURA_SECUNDARIA_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "PROPRIEDADE_PROJETO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CD_PROPRIEDADE_PROJETO = table.Column<int>(type: "int", nullable: false),
                    CD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CD_PROJETO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PROPRIEDADE_PROJETO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_PROJETO_dbo.PROJETO_CD_PROJETO",
                        column: x => x.CD_PROJETO,
                        principalTable: "PROJETO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_PROJETO_dbo.PROPRIEDADE_CD_PROPRIEDADE",
                        column: x => x.CD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "PROPRIEDADE_TECNICO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INICIO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SOLICITACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_TERMINO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_COORDENADOR_AREA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PRODUTOR = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROJETO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_SUPERVISOR = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_TECNICO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROPRIEDADE_TECNICO = table.Column<int>(type: "int", nullable: true),
                    COD_TECNICO_SOLROVO = table.Column<string>(type: "varchar(20)", unicode: false, maxLength: 20, nullable: true),
                    DSC_MOTIVO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PROPRIEDADE_TECNICO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_TECNICO_dbo.ATIVIDADE_COD_ATIVIDADE",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_TECNICO_dbo.PROJETO_COD_PROJETO",
                        column: x => x.COD_PROJETO,
                        principalTable: "PROJETO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_TECNICO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_TECNICO_dbo.USUARIO_COD_COORDENADOR_AREA",
                        column: x => x.COD_COORDENADOR_AREA,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_TECNICO_dbo.USUARIO_COD_PRODUTOR",
                        column: x => x.COD_PRODUTOR,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_TECNICO_dbo.USUARIO_COD_USUARIO_SUPERVISOR",
                        column: x => x.COD_USUARIO_SUPERVISOR,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_TECNICO_dbo.USUARIO_COD_USUARIO_TECNICO",
                        column: x => x.COD_USUARIO_TECNICO,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "PROPRIEDADE_USUARIO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CATEGORIA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PROJETO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_TIPO_FUNCAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NUM_CPF = table.Column<string>(type: "varchar(14)", unicode: false, maxLength: 14, nullable: true),
                    DSC_NOME = table.Column<string>(type: "varchar(120)", unicode: false, maxLength: 120, nullable: true),
                    FLG_SEXO = table.Column<bool>(type: "bit", nullable: true),
                    NUM_TELEFONE = table.Column<string>(type: "varchar(18)", unicode: false, maxLength: 18, nullable: true),
                    DSC_EMAIL = table.Column<string>(type: "varchar(120)", unicode: false, maxLength: 120, nullable: true),
                    COD_PROPRIEDADE_USUARIO = table.Column<int>(type: "int", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PROPRIEDADE_USUARIO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_USUARIO_dbo.CATEGORIA_COD_CATEGORIA",
                        column: x => x.COD_CATEGORIA,
                        principalTable: "CATEGORIA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_USUARIO_dbo.PROJETO_COD_PROJETO",
                        column: x => x.COD_PROJETO,
                        principalTable: "PROJETO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_USUARIO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_USUARIO_dbo.TIPO_FUNCAO_COD_TIPO_FUNCAO",
                        column: x => x.COD_TIPO_FUNCAO,
                        principalTable: "TIPO_FUNCAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PROPRIEDADE_USUARIO_dbo.USUARIO_COD_USUARIO",
                        column: x => x.COD_USUARIO,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "TALHAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TALHAO = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TALHAO_PAI = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_TIPO_IRRIGACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_ESTAGIO_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROPRIEDADE_AREA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NM_TALHAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NU_AREA_TOTAL = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    NU_AREA_ACUDE_REPRESA = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_BENFEITORIA = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_ESTRADA = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_APP = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_RESERVA_LEGAL = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    DAT_ATIVACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_INATIVACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    FLG_ATIVO = table.Column<bool>(type: "bit", nullable: false),
                    FLG_PERENIDADE_ANUAL = table.Column<bool>(type: "bit", nullable: true),
                    FLG_ARRENDADO = table.Column<bool>(type: "bit", nullable: true),
                    FLG_CONSORCIADA = table.Column<bool>(type: "bit", nullable: true),
                    DSC_OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_PLANTIO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TALHAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.TALHAO_dbo.ATIVIDADE_COD_ATIVIDADE",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.TALHAO_dbo.ESTAGIO_TALHAO_COD_ESTAGIO_TALHAO",
                        column: x => x.COD_ESTAGIO_TALHAO,
                        principalTable: "ESTAGIO_TALHAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.TALHAO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.TALHAO_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.TALHAO_dbo.TALHAO_COD_TALHAO_PAI",
                        column: x => x.COD_TALHAO_PAI,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.TALHAO_dbo.TIPO_IRRIGACAO_COD_TIPO_IRRIGACAO",
                        column: x => x.COD_TIPO_IRRIGACAO,
                        principalTable: "TIPO_IRRIGACAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "TANQUE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TANQUE = table.Column<int>(type: "int", nullable: true),
                    NM_TANQUE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CAPACIDADE_MAXIMA = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TANQUE", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.TANQUE_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "TIPO_ACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DSC_TIPO_ACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    COD_TIPO_ACAO = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_ACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.TIPO_ACAO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "TIPO_EVENTO_SANITARIO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_EVENTO_SANITARIO = table.Column<int>(type: "int", nullable: true),
                    DSC_TIPO_EVENTO_SANITARIO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TIPO_EVENTO_SANITARIO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.TIPO_EVENTO_SANITARIO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "VALORES_ANIMAIS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VALORES_ANIMAIS = table.Column<int>(type: "int", nullable: true),
                    COD_CATEGORIA_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VLR_UNITARIO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    NU_VIDA_UTIL = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    PROPRIEDADE_RowId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.VALORES_ANIMAIS", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.VALORES_ANIMAIS_dbo.CATEGORIA_ANIMAL_COD_CATEGORIA_ANIMAL",
                        column: x => x.COD_CATEGORIA_ANIMAL,
                        principalTable: "CATEGORIA_ANIMAL",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.VALORES_ANIMAIS_dbo.PROPRIEDADE_PROPRIEDADE_RowId",
                        column: x => x.PROPRIEDADE_RowId,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "VISITA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VISITA = table.Column<int>(type: "int", nullable: true),
                    NUM_MES_REFERENCIA = table.Column<int>(type: "int", nullable: true),
                    NUM_ANO_REFERENCIA = table.Column<int>(type: "int", nullable: true),
                    DAT_VISITA = table.Column<DateTime>(type: "datetime", nullable: true),
                    FLG_ANALISE_CONSISTENCIA = table.Column<bool>(type: "bit", nullable: true),
                    FLG_ANALISE_VISITAS = table.Column<bool>(type: "bit", nullable: true),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PROJETO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_TECNICO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PRODUTOR = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CO_VISITA_REZOLVE = table.Column<string>(type: "varchar(20)", unicode: false, maxLength: 20, nullable: true),
                    CO_STATUS_APROVACAO_REZOLVE = table.Column<string>(type: "varchar(1)", unicode: false, maxLength: 1, nullable: true),
                    FLG_IMPORTADO = table.Column<bool>(type: "bit", nullable: true),
                    DAT_TERMINO_VISITA = table.Column<DateTime>(type: "datetime", nullable: true),
                    DAT_REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: true),
                    FLG_RESGATE = table.Column<bool>(type: "bit", nullable: true),
                    DAT_FINALIZACAO_VISITA = table.Column<DateTime>(type: "datetime", nullable: true),
                    COD_SITUACAO_REL_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_SITUACAO_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NUM_HORAS_CONSULTORIA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NUM_KM = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DSC_TECNICA = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DSC_GERENCIAL = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    TURNO = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: true),
                    DSC_OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_CHECKIN = table.Column<DateTime>(type: "datetime", nullable: true),
                    DAT_CHECKOUT = table.Column<DateTime>(type: "datetime", nullable: true),
                    NU_LAT_CHECKIN = table.Column<decimal>(type: "decimal(16,10)", nullable: true),
                    NU_LNG_CHECKIN = table.Column<decimal>(type: "decimal(16,10)", nullable: true),
                    NU_LAT_CHECKOUT = table.Column<decimal>(type: "decimal(16,10)", nullable: true),
                    NU_LNG_CHECKOUT = table.Column<decimal>(type: "decimal(16,10)", nullable: true),
                    NU_ORDEM_VISITA = table.Column<int>(type: "int", nullable: true),
                    FLG_ORIGEM = table.Column<short>(type: "smallint", nullable: true),
                    FLG_COLETA_DADOS = table.Column<bool>(type: "bit", nullable: true),
                    FLG_RETORNO = table.Column<bool>(type: "bit", nullable: true),
                    FLG_PRIMEIRA_VISITA = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.VISITA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_dbo.ATIVIDADE_COD_ATIVIDADE",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_dbo.PROJETO_COD_PROJETO",
                        column: x => x.COD_PROJETO,
                        principalTable: "PROJETO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_dbo.SITUACAO_REL_VISITA_COD_SITUACAO_REL_VISITA",
                        column: x => x.COD_SITUACAO_REL_VISITA,
                        principalTable: "SITUACAO_REL_VISITA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_dbo.SITUACAO_VISITA_COD_SITUACAO_VISITA",
                        column: x => x.COD_SITUACAO_VISITA,
                        principalTable: "SITUACAO_VISITA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_dbo.USUARIO_COD_PRODUTOR",
                        column: x => x.COD_PRODUTOR,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_dbo.USUARIO_COD_TECNICO",
                        column: x => x.COD_TECNICO,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "VISITA_CALENDARIO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    ID = table.Column<int>(type: "int", nullable: false),
                    START = table.Column<DateTime>(type: "datetime", nullable: false),
                    TITLE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NOME_PRODUTOR = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NUM_TELEFONE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.VISITA_CALENDARIO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_CALENDARIO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "CORTE_MOV_ANIMAL_SERVICO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_MOV_ANIMAL_SERVICO = table.Column<int>(type: "int", nullable: true),
                    COD_CORTE_ANIMAL_SERVICO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_TIPO_MOVIMENTACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_MOVIMENTACAO = table.Column<DateTime>(type: "datetime", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_MOV_ANIMAL_SERVICO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_MOV_ANIMAL_SERVICO_dbo.CORTE_ANIMAL_SERVICO_COD_CORTE_ANIMAL_SERVICO",
                        column: x => x.COD_CORTE_ANIMAL_SERVICO,
                        principalTable: "CORTE_ANIMAL_SERVICO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_MOV_ANIMAL_SERVICO_dbo.CORTE_TIPO_MOVIMENTACAO_COD_CORTE_TIPO_MOVIMENTACAO",
                        column: x => x.COD_CORTE_TIPO_MOVIMENTACAO,
                        principalTable: "CORTE_TIPO_MOVIMENTACAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "CORTE_COBERTURA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_LOTE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_ESTACAO_MONTA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_COBERTURA = table.Column<int>(type: "int", nullable: true),
                    NU_QTD_VACAS_COBERTAS = table.Column<int>(type: "int", nullable: false),
                    NU_QTD_REPRODUTORES = table.Column<int>(type: "int", nullable: false),
                    FLG_IA = table.Column<bool>(type: "bit", nullable: true),
                    FLG_IATF = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INICIO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_FIM = table.Column<DateTime>(type: "datetime2", nullable: true),
                    NU_QTD_VACAS_PRENHE = table.Column<int>(type: "int", nullable: true),
                    DAT_DIAGNOSTICO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    FLG_MONTA_NATURAL = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_COBERTURA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_COBERTURA_dbo.CORTE_ESTACAO_MONTA_COD_CORTE_ESTACAO_MONTA",
                        column: x => x.COD_CORTE_ESTACAO_MONTA,
                        principalTable: "CORTE_ESTACAO_MONTA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_COBERTURA_dbo.CORTE_LOTE_COD_CORTE_LOTE",
                        column: x => x.COD_CORTE_LOTE,
                        principalTable: "CORTE_LOTE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "CORTE_DESMAME",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_DESMAME = table.Column<int>(type: "int", nullable: true),
                    COD_CORTE_LOTE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    NU_QTD_DESMAME = table.Column<int>(type: "int", nullable: false),
                    NU_PESO_MEDIO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_DESMAME", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_DESMAME_dbo.CORTE_LOTE_COD_CORTE_LOTE",
                        column: x => x.COD_CORTE_LOTE,
                        principalTable: "CORTE_LOTE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "CORTE_MANEJO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_TIPO_MANEJO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_LOTE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_MANEJO = table.Column<int>(type: "int", nullable: true),
                    DAT_MANEJO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    NU_QTD_REALIZADA = table.Column<int>(type: "int", nullable: false),
                    OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_MANEJO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_MANEJO_dbo.CORTE_LOTE_COD_CORTE_LOTE",
                        column: x => x.COD_CORTE_LOTE,
                        principalTable: "CORTE_LOTE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_MANEJO_dbo.CORTE_TIPO_MANEJO_COD_CORTE_TIPO_MANEJO",
                        column: x => x.COD_CORTE_TIPO_MANEJO,
                        principalTable: "CORTE_TIPO_MANEJO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "CORTE_PESAGEM",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_PESAGEM = table.Column<int>(type: "int", nullable: true),
                    COD_CORTE_LOTE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_ANIMAL_CATEGORIA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_PESAGEM = table.Column<DateTime>(type: "datetime2", nullable: false),
                    NU_PESO_ATUAL = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_PESAGEM", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_PESAGEM_dbo.CORTE_LOTE_COD_CORTE_LOTE",
                        column: x => x.COD_CORTE_LOTE,
                        principalTable: "CORTE_LOTE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "CORTE_TRANSFERENCIA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_TRANSFERENCIA = table.Column<int>(type: "int", nullable: true),
                    COD_LOTE_ORIGEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_LOTE_DESTINO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CAT_LOTE_ORIGEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CAT_LOTE_DESTINO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NU_QTD_TRANSFERIDA = table.Column<int>(type: "int", nullable: false),
                    DAT_TRANSFERENCIA = table.Column<DateTime>(type: "datetime", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_TRANSFERENCIA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_TRANSFERENCIA_dbo.CORTE_LOTE_COD_LOTE_DESTINO",
                        column: x => x.COD_LOTE_DESTINO,
                        principalTable: "CORTE_LOTE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_TRANSFERENCIA_dbo.CORTE_LOTE_COD_LOTE_ORIGEM",
                        column: x => x.COD_LOTE_ORIGEM,
                        principalTable: "CORTE_LOTE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FIP_AREA_ESTRATEGIA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_AREA_ESTRATEGIA = table.Column<int>(type: "int", nullable: true),
                    COD_AREA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ESTRATEGIA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    FLG_RECOMENDACAO = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FIP_AREA_ESTRATEGIA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FIP_AREA_ESTRATEGIA_dbo.FIP_AREA_COD_AREA",
                        column: x => x.COD_AREA,
                        principalTable: "FIP_AREA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.FIP_AREA_ESTRATEGIA_dbo.FIP_ESTRATEGIA_COD_ESTRATEGIA",
                        column: x => x.COD_ESTRATEGIA,
                        principalTable: "FIP_ESTRATEGIA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "FIP_ATIVIDADE_REALIZADA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ATIVIDADE_REALIZADA = table.Column<int>(type: "int", nullable: true),
                    COD_TIPO_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FIP_AREA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DSC_OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_ATIVIDADE = table.Column<DateTime>(type: "datetime", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FIP_ATIVIDADE_REALIZADA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FIP_ATIVIDADE_REALIZADA_dbo.FIP_AREA_COD_FIP_AREA",
                        column: x => x.COD_FIP_AREA,
                        principalTable: "FIP_AREA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.FIP_ATIVIDADE_REALIZADA_dbo.FIP_TIPO_ATIVIDADE_COD_TIPO_ATIVIDADE",
                        column: x => x.COD_TIPO_ATIVIDADE,
                        principalTable: "FIP_TIPO_ATIVIDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FIP_POLIGONO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FIP_POLIGONO = table.Column<int>(type: "int", nullable: true),
                    COD_FIP_AREA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    FEATURE_JSON = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    KML_FILE_DATA = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FIP_POLIGONO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FIP_POLIGONO_dbo.FIP_AREA_COD_FIP_AREA",
                        column: x => x.COD_FIP_AREA,
                        principalTable: "FIP_AREA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.FIP_POLIGONO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "FIP_RECOMENDACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_RECOMENDACAO = table.Column<int>(type: "int", nullable: true),
                    COD_AREA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DSC_RECOMENDACAO = table.Column<string>(type: "varchar(max)", unicode: false, nullable: false),
                    DAT_RECOMENDACAO = table.Column<DateTime>(type: "datetime", nullable: false),
                    COD_SUBGRUPO_RECOMENDACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_STATUS = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FIP_RECOMENDACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FIP_RECOMENDACAO_dbo.FIP_AREA_COD_AREA",
                        column: x => x.COD_AREA,
                        principalTable: "FIP_AREA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.FIP_RECOMENDACAO_dbo.FIP_STATUS_RECOMENDACAO_COD_STATUS",
                        column: x => x.COD_STATUS,
                        principalTable: "FIP_STATUS_RECOMENDACAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.FIP_RECOMENDACAO_dbo.FIP_SUBGRUPO_RECOMENDACAO_COD_SUBGRUPO_RECOMENDACAO",
                        column: x => x.COD_SUBGRUPO_RECOMENDACAO,
                        principalTable: "FIP_SUBGRUPO_RECOMENDACAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "IR_COLUNA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_IR_COLUNA = table.Column<int>(type: "int", nullable: true),
                    COD_IR = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_COLUNA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ITEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NUM_VALOR = table.Column<decimal>(type: "numeric(24,8)", nullable: true),
                    DSC_VALOR = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    FLG_ANALISE_CONSISTENCIA = table.Column<bool>(type: "bit", nullable: true),
                    DAT_VALOR = table.Column<DateTime>(type: "datetime", nullable: true),
                    COD_VALOR = table.Column<int>(type: "int", nullable: true),
                    FLG_RESPOSTA_INCONSISTENCIA = table.Column<bool>(type: "bit", nullable: true),
                    FLG_EXCECAO_INCONSISTENCIA = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.IR_COLUNA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.IR_COLUNA_dbo.COLUNA_COD_COLUNA",
                        column: x => x.COD_COLUNA,
                        principalTable: "COLUNA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.IR_COLUNA_dbo.IR_COD_IR",
                        column: x => x.COD_IR,
                        principalTable: "IR",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.IR_COLUNA_dbo.ITEM_COD_ITEM",
                        column: x => x.COD_ITEM,
                        principalTable: "ITEM",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.IR_COLUNA_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "ISA_ITEM",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ISA_ITEM = table.Column<int>(type: "int", nullable: true),
                    COD_ISA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_QUESTIONARIO_ITEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NU_RESPOSTA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    TEXT_RESPOSTA = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_RESPOSTA = table.Column<DateTime>(type: "datetime", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ISA_ITEM", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ISA_ITEM_dbo.ISA_COD_ISA",
                        column: x => x.COD_ISA,
                        principalTable: "ISA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.ISA_ITEM_dbo.ISA_QUESTIONARIO_ITEM_COD_QUESTIONARIO_ITEM",
                        column: x => x.COD_QUESTIONARIO_ITEM,
                        principalTable: "ISA_QUESTIONARIO_ITEM",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_COBERTURA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_LOTE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_ESTACAO_MONTA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_COBERTURA = table.Column<int>(type: "int", nullable: true),
                    NU_QTD_VACAS_COBERTAS = table.Column<int>(type: "int", nullable: false),
                    NU_QTD_REPRODUTORES = table.Column<int>(type: "int", nullable: false),
                    FLG_IA = table.Column<bool>(type: "bit", nullable: true),
                    FLG_IATF = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INICIO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_FIM = table.Column<DateTime>(type: "datetime2", nullable: true),
                    NU_QTD_VACAS_PRENHE = table.Column<int>(type: "int", nullable: true),
                    DAT_DIAGNOSTICO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_TIPO_COBERTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_COBERTURA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_COBERTURA_dbo.OV_CORTE_ESTACAO_MONTA_COD_CORTE_ESTACAO_MONTA",
                        column: x => x.COD_CORTE_ESTACAO_MONTA,
                        principalTable: "OV_CORTE_ESTACAO_MONTA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_COBERTURA_dbo.OV_CORTE_LOTE_COD_CORTE_LOTE",
                        column: x => x.COD_CORTE_LOTE,
                        principalTable: "OV_CORTE_LOTE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_COBERTURA_dbo.OV_CORTE_TIPO_COBERTURA_COD_TIPO_COBERTURA",
                        column: x => x.COD_TIPO_COBERTURA,
                        principalTable: "OV_CORTE_TIPO_COBERTURA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_DESMAME",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_DESMAME = table.Column<int>(type: "int", nullable: true),
                    COD_CORTE_LOTE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    NU_QTD_DESMAME = table.Column<int>(type: "int", nullable: false),
                    NU_PESO_MEDIO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_DESMAME", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_DESMAME_dbo.OV_CORTE_LOTE_COD_CORTE_LOTE",
                        column: x => x.COD_CORTE_LOTE,
                        principalTable: "OV_CORTE_LOTE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_MANEJO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_TIPO_MANEJO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_LOTE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_MANEJO = table.Column<int>(type: "int", nullable: true),
                    DAT_MANEJO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    NU_QTD_REALIZADA = table.Column<int>(type: "int", nullable: false),
                    OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_MANEJO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_MANEJO_dbo.OV_CORTE_LOTE_COD_CORTE_LOTE",
                        column: x => x.COD_CORTE_LOTE,
                        principalTable: "OV_CORTE_LOTE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_MANEJO_dbo.OV_CORTE_TIPO_MANEJO_COD_CORTE_TIPO_MANEJO",
                        column: x => x.COD_CORTE_TIPO_MANEJO,
                        principalTable: "OV_CORTE_TIPO_MANEJO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_PESAGEM",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_PESAGEM = table.Column<int>(type: "int", nullable: true),
                    COD_CORTE_LOTE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_PESAGEM = table.Column<DateTime>(type: "datetime2", nullable: false),
                    NU_PESO_ATUAL = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ECC = table.Column<int>(type: "int", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_PESAGEM", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_PESAGEM_dbo.OV_CORTE_LOTE_COD_CORTE_LOTE",
                        column: x => x.COD_CORTE_LOTE,
                        principalTable: "OV_CORTE_LOTE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_TRANSFERENCIA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_TRANSFERENCIA = table.Column<int>(type: "int", nullable: true),
                    COD_LOTE_ORIGEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_LOTE_DESTINO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CAT_LOTE_ORIGEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CAT_LOTE_DESTINO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NU_QTD_TRANSFERIDA = table.Column<int>(type: "int", nullable: false),
                    DAT_TRANSFERENCIA = table.Column<DateTime>(type: "datetime", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_TRANSFERENCIA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_TRANSFERENCIA_dbo.OV_CORTE_ANIMAL_CATEGORIA_COD_CAT_LOTE_DESTINO",
                        column: x => x.COD_CAT_LOTE_DESTINO,
                        principalTable: "OV_CORTE_ANIMAL_CATEGORIA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_TRANSFERENCIA_dbo.OV_CORTE_ANIMAL_CATEGORIA_COD_CAT_LOTE_ORIGEM",
                        column: x => x.COD_CAT_LOTE_ORIGEM,
                        principalTable: "OV_CORTE_ANIMAL_CATEGORIA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_TRANSFERENCIA_dbo.OV_CORTE_LOTE_COD_LOTE_DESTINO",
                        column: x => x.COD_LOTE_DESTINO,
                        principalTable: "OV_CORTE_LOTE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_TRANSFERENCIA_dbo.OV_CORTE_LOTE_COD_LOTE_ORIGEM",
                        column: x => x.COD_LOTE_ORIGEM,
                        principalTable: "OV_CORTE_LOTE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_HIS_VALORES_ANIMAIS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_HIS_VALORES_ANIMAIS = table.Column<int>(type: "int", nullable: true),
                    COD_VALORES_ANIMAIS = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CATEGORIA_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VLR_UNITARIO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    NU_VIDA_UTIL = table.Column<int>(type: "int", nullable: true),
                    PESO_MEDIO_CATEGORIA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    VLR_MEDIO_CATEGORIA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_HIS_VALORES_ANIMAIS", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_HIS_VALORES_ANIMAIS_dbo.OV_CORTE_VALORES_ANIMAIS_COD_VALORES_ANIMAIS",
                        column: x => x.COD_VALORES_ANIMAIS,
                        principalTable: "OV_CORTE_VALORES_ANIMAIS",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_HIS_VALORES_ANIMAIS_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_HIS_VALORES_ANIMAIS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_HIS_VALORES_ANIMAIS = table.Column<int>(type: "int", nullable: true),
                    COD_OV_LEITE_VALORES_ANIMAIS = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_CATEGORIA_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VLR_UNITARIO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    NU_VIDA_UTIL = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_HIS_VALORES_ANIMAIS", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_HIS_VALORES_ANIMAIS_dbo.OV_LEITE_VALORES_ANIMAIS_COD_OV_LEITE_VALORES_ANIMAIS",
                        column: x => x.COD_OV_LEITE_VALORES_ANIMAIS,
                        principalTable: "OV_LEITE_VALORES_ANIMAIS",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_HIS_VALORES_ANIMAIS_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "PISCI_BIOMETRIA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_BIOMETRIA = table.Column<int>(type: "int", nullable: true),
                    DAT_BIOMETRIA = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_LOTE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NU_PESO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_ANIMAIS_MORTO = table.Column<int>(type: "int", nullable: true),
                    GMD = table.Column<decimal>(type: "decimal(18,3)", nullable: true),
                    FLG_KILO_P_GRAMA = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PISCI_BIOMETRIA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PISCI_BIOMETRIA_dbo.PISCI_LOTE_COD_LOTE",
                        column: x => x.COD_LOTE,
                        principalTable: "PISCI_LOTE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "PISCI_DESPESCA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_DESPESCA = table.Column<int>(type: "int", nullable: true),
                    COD_LOTE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NU_PESO_FINAL = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_SAIDA = table.Column<DateTime>(type: "datetime2", nullable: true),
                    NU_ANIMAIS_DESPESCADO = table.Column<int>(type: "int", nullable: false),
                    FLG_KILO_P_GRAMA = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PISCI_DESPESCA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PISCI_DESPESCA_dbo.PISCI_LOTE_COD_LOTE",
                        column: x => x.COD_LOTE,
                        principalTable: "PISCI_LOTE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "HIS_PROPRIEDADE_AREA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_HIS_PROPRIEDADE_AREA = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE_AREA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NU_AREA_TOTAL = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_ACUDES_REPRESAS = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_BENFEITORIAS = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_ESTRADAS = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_APP = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_RESERVA_LEGAL = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_ATIVIDADES_PRODUTIVAS = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_OUTRAS_ATIVIDADES = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    VLR_TERRA_NUA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_AREA_PECUARIA = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_AGRICULTURA = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_VEGETACAO_NATIVA = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    DAT_ATIVACAO = table.Column<DateTime>(type: "datetime", nullable: true),
                    DAT_INATIVACAO = table.Column<DateTime>(type: "datetime", nullable: true),
                    NU_GRAOS_CEREAIS = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_NAO_AGRICOLA = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    FLG_ARRENDADA = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.HIS_PROPRIEDADE_AREA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.HIS_PROPRIEDADE_AREA_dbo.PROPRIEDADE_AREA_COD_PROPRIEDADE_AREA",
                        column: x => x.COD_PROPRIEDADE_AREA,
                        principalTable: "PROPRIEDADE_AREA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "ADUBACAO_CORRECAO_SOLO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ADUBACAO_CORRECAO_SOLO = table.Column<int>(type: "int", nullable: true),
                    COD_OPERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PRODUTO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_EVENTO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    QUANTIDADE = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ADUBACAO_CORRECAO_SOLO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ADUBACAO_CORRECAO_SOLO_dbo.OPERACAO_ADUBACAO_COD_OPERACAO",
                        column: x => x.COD_OPERACAO,
                        principalTable: "OPERACAO_ADUBACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.ADUBACAO_CORRECAO_SOLO_dbo.PRODUTO_COD_PRODUTO",
                        column: x => x.COD_PRODUTO,
                        principalTable: "PRODUTO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.ADUBACAO_CORRECAO_SOLO_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.ADUBACAO_CORRECAO_SOLO_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "COLHEITA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_COLHEITA = table.Column<int>(type: "int", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_COLHEITA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    AREA_COLHIDA = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    NU_SERVICO = table.Column<int>(type: "int", nullable: false),
                    LITROS_COLHIDO = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    VOL_COLHIDO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    NU_DIAS = table.Column<int>(type: "int", nullable: false),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.COLHEITA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.COLHEITA_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.COLHEITA_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.COLHEITA_dbo.TIPO_COLHEITA_COD_TIPO_COLHEITA",
                        column: x => x.COD_TIPO_COLHEITA,
                        principalTable: "TIPO_COLHEITA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "COMERCIALIZACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_COMERCIALIZACAO = table.Column<int>(type: "int", nullable: true),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_CAFE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    LOTE_CAFE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NU_VOLUME_CAFE = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    VLR_UNITARIO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    DAT_COLHEITA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_VENDA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.COMERCIALIZACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.COMERCIALIZACAO_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.COMERCIALIZACAO_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.COMERCIALIZACAO_dbo.TIPO_CAFE_COD_TIPO_CAFE",
                        column: x => x.COD_TIPO_CAFE,
                        principalTable: "TIPO_CAFE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "ERVA_DANINHA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ERVA_DANINHA = table.Column<int>(type: "int", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PRODUTO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_EVENTO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    NU_QTD_APLICADA = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    NU_VOLUME_CALDA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ERVA_DANINHA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ERVA_DANINHA_dbo.PRODUTO_COD_PRODUTO",
                        column: x => x.COD_PRODUTO,
                        principalTable: "PRODUTO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.ERVA_DANINHA_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.ERVA_DANINHA_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FRUT_ADUBACAO_CORRECAO_SOLO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_ADUBACAO_CORRECAO_SOLO = table.Column<int>(type: "int", nullable: true),
                    COD_FRUT_OPERACAO_ADUBACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INICIO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_TERMINO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    NU_QUANTIDADE = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_HORAS = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DSC_FORMULACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_ADUBACAO_CORRECAO_SOLO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_ADUBACAO_CORRECAO_SOLO_dbo.FRUT_OPERACAO_ADUBACAO_COD_FRUT_OPERACAO_ADUBACAO",
                        column: x => x.COD_FRUT_OPERACAO_ADUBACAO,
                        principalTable: "FRUT_OPERACAO_ADUBACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_ADUBACAO_CORRECAO_SOLO_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FRUT_COLHEITA_PRODUCAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_COLHEITA_PRODUCAO = table.Column<int>(type: "int", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INICIO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_TERMINO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    NU_AREA_COLHIDA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    TIPO_HORA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NU_QTD_MDOF = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_QTD_MDOC = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_QTD_COLHIDA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_COLHEITA_PRODUCAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_COLHEITA_PRODUCAO_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FRUT_CONTROLE_PRAGA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_CONTROLE_PRAGA = table.Column<int>(type: "int", nullable: true),
                    COD_PRODUTO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_PRAGA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INICIO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_TERMINO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    NU_HORAS = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    FRUT_TIPO_CONTROLE = table.Column<int>(type: "int", nullable: false),
                    NU_DOSAGEM = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DSC_OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_CONTROLE_PRAGA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_CONTROLE_PRAGA_dbo.FRUT_PRAGA_COD_FRUT_PRAGA",
                        column: x => x.COD_FRUT_PRAGA,
                        principalTable: "FRUT_PRAGA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_CONTROLE_PRAGA_dbo.PRODUTO_COD_PRODUTO",
                        column: x => x.COD_PRODUTO,
                        principalTable: "PRODUTO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_CONTROLE_PRAGA_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FRUT_ERVA_DANINHA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_ERVA_DANINHA = table.Column<int>(type: "int", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PRODUTO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INICIO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_TERMINO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    FRUT_TIPO_CONTROLE = table.Column<int>(type: "int", nullable: false),
                    TIPO_HORA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DSC_INVASORA = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    NU_DOSAGEM = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_QTD_MDOF = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_QTD_MDOC = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_ERVA_DANINHA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_ERVA_DANINHA_dbo.PRODUTO_COD_PRODUTO",
                        column: x => x.COD_PRODUTO,
                        principalTable: "PRODUTO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_ERVA_DANINHA_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FRUT_IRRIGACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_IRRIGACAO = table.Column<int>(type: "int", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_IRRIGACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INICIO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_TERMINO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    FLG_FERTIRRIGACAO = table.Column<bool>(type: "bit", nullable: false),
                    QTD_TURNOS = table.Column<int>(type: "int", nullable: true),
                    QTD_TURNO_REGA = table.Column<int>(type: "int", nullable: true),
                    NU_VOLUME = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_VOLUME_TURNO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_IRRIGACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_IRRIGACAO_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_IRRIGACAO_dbo.TIPO_IRRIGACAO_COD_TIPO_IRRIGACAO",
                        column: x => x.COD_TIPO_IRRIGACAO,
                        principalTable: "TIPO_IRRIGACAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "FRUT_PODA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_PODA = table.Column<int>(type: "int", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_TIPO_PODA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INICIO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_TERMINO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    TIPO_HORA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NU_QTD_MDOF = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_QTD_MDOC = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_PODA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_PODA_dbo.FRUT_TIPO_PODA_COD_FRUT_TIPO_PODA",
                        column: x => x.COD_FRUT_TIPO_PODA,
                        principalTable: "FRUT_TIPO_PODA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_PODA_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "HIS_TALHAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_HIS_TALHAO = table.Column<int>(type: "int", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TALHAO_PAI = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_TIPO_IRRIGACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_ESTAGIO_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROPRIEDADE_AREA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NM_TALHAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NU_AREA_TOTAL = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    DAT_ATIVACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_INATIVACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    FLG_ATIVO = table.Column<bool>(type: "bit", nullable: false),
                    NU_AREA_ACUDE_REPRESA = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_BENFEITORIA = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_ESTRADA = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_APP = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_AREA_RESERVA_LEGAL = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    FLG_ARRENDADO = table.Column<bool>(type: "bit", nullable: true),
                    FLG_PERENIDADE_ANUAL = table.Column<bool>(type: "bit", nullable: true),
                    FLG_CONSORCIADA = table.Column<bool>(type: "bit", nullable: true),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_PLANTIO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_COLHEITA = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.HIS_TALHAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.HIS_TALHAO_dbo.ATIVIDADE_ATIVIDADE_RowId",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.HIS_TALHAO_dbo.ESTAGIO_TALHAO_COD_ESTAGIO_TALHAO",
                        column: x => x.COD_ESTAGIO_TALHAO,
                        principalTable: "ESTAGIO_TALHAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.HIS_TALHAO_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.HIS_TALHAO_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.HIS_TALHAO_dbo.TALHAO_COD_TALHAO_PAI",
                        column: x => x.COD_TALHAO_PAI,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.HIS_TALHAO_dbo.TIPO_IRRIGACAO_COD_TIPO_IRRIGACAO",
                        column: x => x.COD_TIPO_IRRIGACAO,
                        principalTable: "TIPO_IRRIGACAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "IRRIGACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_IRRIGACAO = table.Column<int>(type: "int", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    FLG_MANEJO_FLORADA = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    PERIODO = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: true),
                    TEMPO_REGA = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    NU_VOLUME = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    COD_TIPO_IRRIGACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NU_FREQUENCIA = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.IRRIGACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.IRRIGACAO_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.IRRIGACAO_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.IRRIGACAO_dbo.TIPO_IRRIGACAO_COD_TIPO_IRRIGACAO",
                        column: x => x.COD_TIPO_IRRIGACAO,
                        principalTable: "TIPO_IRRIGACAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "MOVIMENTACAO_TALHAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOVIMENTACAO_TALHAO = table.Column<int>(type: "int", nullable: true),
                    DSC_OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_MOVIMENTACAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_MOVIMENTACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_ESTAGIO_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.MOVIMENTACAO_TALHAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.MOVIMENTACAO_TALHAO_dbo.ESTAGIO_TALHAO_COD_ESTAGIO_TALHAO",
                        column: x => x.COD_ESTAGIO_TALHAO,
                        principalTable: "ESTAGIO_TALHAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.MOVIMENTACAO_TALHAO_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.MOVIMENTACAO_TALHAO_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.MOVIMENTACAO_TALHAO_dbo.TIPO_MOVIMENTACAO_TALHAO_COD_TIPO_MOVIMENTACAO",
                        column: x => x.COD_TIPO_MOVIMENTACAO,
                        principalTable: "TIPO_MOVIMENTACAO_TALHAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "PODA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PODA = table.Column<int>(type: "int", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_PODA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FINALIDADE_PODA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DSC_FINALIDADE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    QTDE = table.Column<int>(type: "int", nullable: false),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    TIPO_MDO = table.Column<int>(type: "int", nullable: false),
                    REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_EVENTO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    AREA = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PODA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PODA_dbo.FINALIDADE_PODA_COD_FINALIDADE_PODA",
                        column: x => x.COD_FINALIDADE_PODA,
                        principalTable: "FINALIDADE_PODA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.PODA_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PODA_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.PODA_dbo.TIPO_PODA_COD_TIPO_PODA",
                        column: x => x.COD_TIPO_PODA,
                        principalTable: "TIPO_PODA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "POS_COLHEITA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_POS_COLHEITA = table.Column<int>(type: "int", nullable: true),
                    COD_TIPO_POS_COLHEITA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    AREA_COLHIDA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_SERVICO = table.Column<int>(type: "int", nullable: true),
                    VOL_COLHIDO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_DIAS = table.Column<int>(type: "int", nullable: true),
                    NU_LT_COL_SERV = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    COD_PROCESSAMENTO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_SECAGEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.POS_COLHEITA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.POS_COLHEITA_dbo.CAFE_PROCESSAMENTO_COD_PROCESSAMENTO",
                        column: x => x.COD_PROCESSAMENTO,
                        principalTable: "CAFE_PROCESSAMENTO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.POS_COLHEITA_dbo.CAFE_SECAGEM_COD_SECAGEM",
                        column: x => x.COD_SECAGEM,
                        principalTable: "CAFE_SECAGEM",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.POS_COLHEITA_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.POS_COLHEITA_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "PRAGA_DOENCA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PRAGA_DOENCA = table.Column<int>(type: "int", nullable: true),
                    COD_PRODUTO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DSC_PRAGA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_EVENTO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DOSE = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    NU_VOLUME_CALDA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    TIPO_CONTROLE = table.Column<int>(type: "int", nullable: false),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PRAGA_DOENCA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PRAGA_DOENCA_dbo.PRODUTO_COD_PRODUTO",
                        column: x => x.COD_PRODUTO,
                        principalTable: "PRODUTO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.PRAGA_DOENCA_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PRAGA_DOENCA_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "PRODUCAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PRODUCAO = table.Column<int>(type: "int", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    NU_PRODUCAO = table.Column<decimal>(type: "decimal(18,4)", nullable: false),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PRODUCAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PRODUCAO_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PRODUCAO_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "RENDIMENTO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_RENDIMENTO = table.Column<int>(type: "int", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    VOL_COLHIDO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    SACAS_BENEFICIADAS = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.RENDIMENTO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.RENDIMENTO_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.RENDIMENTO_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "TALHAO_CULTURA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TALHAO_CULTURA = table.Column<int>(type: "int", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_CULTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NU_ESPACAMENTO_LINHA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_ESPACAMENTO_COLUNA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    VLR_CUSTO_FORMACAO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    VIDA_UTIL = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    VARIEDADE_CLONE = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IRRIGACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ANO_PLANTIO = table.Column<int>(type: "int", nullable: true),
                    DAT_ATIVACAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_INATIVACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    FLG_CULTURA_SECUNDARIA = table.Column<bool>(type: "bit", nullable: true),
                    NU_QTD_PLANTAS = table.Column<int>(type: "int", nullable: true),
                    ORDEM_CULTURA = table.Column<int>(type: "int", nullable: true),
                    NM_SAFRA_CULTURA = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    COD_ANO_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    STATUS_CULTURA = table.Column<int>(type: "int", nullable: true),
                    TIPO_CULTURA = table.Column<int>(type: "int", nullable: true),
                    DAT_COLHEITA = table.Column<DateTime>(type: "datetime2", nullable: true),
                    NU_MATERIA_VERDE_COLHIDA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_MATERIA_SECA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_AREA_PLANTADA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    FLG_PRODUCAO_VOLUMOSO = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.TALHAO_CULTURA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.TALHAO_CULTURA_dbo.CULTURA_COD_CULTURA",
                        column: x => x.COD_CULTURA,
                        principalTable: "CULTURA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.TALHAO_CULTURA_dbo.SAFRA_COD_ANO_SAFRA",
                        column: x => x.COD_ANO_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.TALHAO_CULTURA_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "HIS_VALORES_ANIMAIS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_HIS_VALORES_ANIMAIS = table.Column<int>(type: "int", nullable: true),
                    COD_VALORES_ANIMAIS = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CATEGORIA_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    VLR_UNITARIO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    NU_VIDA_UTIL = table.Column<int>(type: "int", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.HIS_VALORES_ANIMAIS", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.HIS_VALORES_ANIMAIS_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.HIS_VALORES_ANIMAIS_dbo.VALORES_ANIMAIS_COD_VALORES_ANIMAIS",
                        column: x => x.COD_VALORES_ANIMAIS,
                        principalTable: "VALORES_ANIMAIS",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "CORTE_VALORES_ANIMAIS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VALORES_ANIMAIS = table.Column<int>(type: "int", nullable: true),
                    COD_CATEGORIA_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VLR_UNITARIO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    NU_VIDA_UTIL = table.Column<int>(type: "int", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    PESO_MEDIO_CATEGORIA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    VLR_MEDIO_CATEGORIA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    COD_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UNIDADE = table.Column<string>(type: "nvarchar(2)", maxLength: 2, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_VALORES_ANIMAIS", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_VALORES_ANIMAIS_dbo.CORTE_ANIMAL_CATEGORIA_COD_CATEGORIA_ANIMAL",
                        column: x => x.COD_CATEGORIA_ANIMAL,
                        principalTable: "CORTE_ANIMAL_CATEGORIA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_VALORES_ANIMAIS_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_VALORES_ANIMAIS_dbo.VISITA_COD_VISITA",
                        column: x => x.COD_VISITA,
                        principalTable: "VISITA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "RATEIO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_RATEIO = table.Column<int>(type: "int", nullable: true),
                    COD_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ITEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.RATEIO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.RATEIO_dbo.ITEM_COD_ITEM",
                        column: x => x.COD_ITEM,
                        principalTable: "ITEM",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.RATEIO_dbo.VISITA_COD_VISITA",
                        column: x => x.COD_VISITA,
                        principalTable: "VISITA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "REL_VISITA_INDICADOR",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_PERIODO_INICIAL = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_PERIODO_FINAL = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_INDICADOR = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VLR_INIDICADOR = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    COD_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DSC_OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    COD_REL_VISITA_INDICADOR = table.Column<int>(type: "int", nullable: true),
                    NU_RESULTADO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.REL_VISITA_INDICADOR", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.REL_VISITA_INDICADOR_dbo.INDICADOR_COD_INDICADOR",
                        column: x => x.COD_INDICADOR,
                        principalTable: "INDICADOR",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.REL_VISITA_INDICADOR_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.REL_VISITA_INDICADOR_dbo.VISITA_COD_VISITA",
                        column: x => x.COD_VISITA,
                        principalTable: "VISITA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "REL_VISITA_RECOMENDACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_REL_VISITA_RECOMENDACAO = table.Column<int>(type: "int", nullable: true),
                    DAT_PERIODO_INICIAL = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_PERIODO_FINAL = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_INDICADOR = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_REL_VIS_SITUACAO_RECOMENDACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_GRUPO_RECOMENDACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DSC_RECOMENDACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.REL_VISITA_RECOMENDACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.REL_VISITA_RECOMENDACAO_dbo.GRUPO_RECOMENDACAO_COD_GRUPO_RECOMENDACAO",
                        column: x => x.COD_GRUPO_RECOMENDACAO,
                        principalTable: "GRUPO_RECOMENDACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.REL_VISITA_RECOMENDACAO_dbo.INDICADOR_COD_INDICADOR",
                        column: x => x.COD_INDICADOR,
                        principalTable: "INDICADOR",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.REL_VISITA_RECOMENDACAO_dbo.REL_VIS_SITUACAO_RECOMENDACAO_COD_REL_VIS_SITUACAO_RECOMENDACAO",
                        column: x => x.COD_REL_VIS_SITUACAO_RECOMENDACAO,
                        principalTable: "REL_VIS_SITUACAO_RECOMENDACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.REL_VISITA_RECOMENDACAO_dbo.VISITA_COD_VISITA",
                        column: x => x.COD_VISITA,
                        principalTable: "VISITA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "VISITA_INDICADOR_APICULTURA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VIS_INDICADOR_APICULTURA = table.Column<int>(type: "int", nullable: true),
                    NU_PRODUCAO_MEL = table.Column<decimal>(type: "decimal(18,4)", nullable: true),
                    NU_COLMEIA_VAZIA = table.Column<int>(type: "int", nullable: true),
                    NU_PERDA_COLONIA = table.Column<int>(type: "int", nullable: true),
                    NU_NINHOS = table.Column<int>(type: "int", nullable: true),
                    NU_NUCLEOS = table.Column<int>(type: "int", nullable: true),
                    NU_COLONIA_MEL = table.Column<int>(type: "int", nullable: true),
                    NU_COLONIA_POLEN = table.Column<int>(type: "int", nullable: true),
                    NU_COLONIA_PROPOLIS = table.Column<int>(type: "int", nullable: true),
                    NU_COLONIA_GELEIA_REAL = table.Column<int>(type: "int", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.VISITA_INDICADOR_APICULTURA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_INDICADOR_APICULTURA_dbo.VISITA_COD_VISITA",
                        column: x => x.COD_VISITA,
                        principalTable: "VISITA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "CORTE_MOV_ANIMAL_SERVICO_MOTIVO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_MOV_ANIMAL_SERVICO_MOTIVO = table.Column<int>(type: "int", nullable: true),
                    COD_CORTE_MOV_ANIMAL_SERVICO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_MOTIVO_MOVIMENTACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_MOV_ANIMAL_SERVICO_MOTIVO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_MOV_ANIMAL_SERVICO_MOTIVO_dbo.CORTE_MOTIVO_MOVIMENTACAO_COD_CORTE_MOTIVO_MOVIMENTACAO",
                        column: x => x.COD_CORTE_MOTIVO_MOVIMENTACAO,
                        principalTable: "CORTE_MOTIVO_MOVIMENTACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_MOV_ANIMAL_SERVICO_MOTIVO_dbo.CORTE_MOV_ANIMAL_SERVICO_COD_CORTE_MOV_ANIMAL_SERVICO",
                        column: x => x.COD_CORTE_MOV_ANIMAL_SERVICO,
                        principalTable: "CORTE_MOV_ANIMAL_SERVICO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "CORTE_ANIMAL_MOVIMENTACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_ANIMAL_MOVIMENTACAO = table.Column<int>(type: "int", nullable: true),
                    COD_CORTE_LOTE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    NU_QTD_ANIMAIS_ATUAL = table.Column<int>(type: "int", nullable: true),
                    OPERACAO = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: true),
                    NU_QTD_NASCIMENTO = table.Column<int>(type: "int", nullable: true),
                    NU_QTD_AQUISICAO = table.Column<int>(type: "int", nullable: true),
                    NU_PESO_MEDIO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_QTD_MORTE = table.Column<int>(type: "int", nullable: true),
                    NU_QTD_VENDA = table.Column<int>(type: "int", nullable: true),
                    NU_QTD_CONSUMO_DOACAO = table.Column<int>(type: "int", nullable: true),
                    NU_IDADE_MEDIA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    COD_CORTE_FASE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NU_QTD_TRANSFERENCIA = table.Column<int>(type: "int", nullable: true),
                    COD_TRANSFERENCIA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NU_QTD_INICIAL = table.Column<int>(type: "int", nullable: true),
                    FlgMigracaoDados = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_ANIMAL_MOVIMENTACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_ANIMAL_MOVIMENTACAO_dbo.CORTE_FASE_COD_CORTE_FASE",
                        column: x => x.COD_CORTE_FASE,
                        principalTable: "CORTE_FASE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_ANIMAL_MOVIMENTACAO_dbo.CORTE_LOTE_COD_CORTE_LOTE",
                        column: x => x.COD_CORTE_LOTE,
                        principalTable: "CORTE_LOTE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_ANIMAL_MOVIMENTACAO_dbo.CORTE_TRANSFERENCIA_COD_TRANSFERENCIA",
                        column: x => x.COD_TRANSFERENCIA,
                        principalTable: "CORTE_TRANSFERENCIA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "FIP_HIS_POLIGONO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FIP_HIS_POLIGONO = table.Column<int>(type: "int", nullable: true),
                    COD_FIP_POLIGONO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FIP_AREA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    FEATURE_JSON = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    KML_FILE_DATA = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FIP_HIS_POLIGONO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FIP_HIS_POLIGONO_dbo.FIP_AREA_COD_FIP_AREA",
                        column: x => x.COD_FIP_AREA,
                        principalTable: "FIP_AREA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.FIP_HIS_POLIGONO_dbo.FIP_POLIGONO_COD_FIP_POLIGONO",
                        column: x => x.COD_FIP_POLIGONO,
                        principalTable: "FIP_POLIGONO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.FIP_HIS_POLIGONO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "IR_OBSERVACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_IR_OBSERVACAO = table.Column<int>(type: "int", nullable: true),
                    COD_USUARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_IR_COLUNA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DSC_OBSERVACAO = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    DAT_OBSERVACAO = table.Column<DateTime>(type: "datetime", nullable: false),
                    DAT_LEITURA = table.Column<DateTime>(type: "datetime", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.IR_OBSERVACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.IR_OBSERVACAO_dbo.IR_COLUNA_COD_IR_COLUNA",
                        column: x => x.COD_IR_COLUNA,
                        principalTable: "IR_COLUNA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.IR_OBSERVACAO_dbo.USUARIO_COD_USUARIO",
                        column: x => x.COD_USUARIO,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OV_CORTE_ANIMAL_MOVIMENTACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CORTE_ANIMAL_MOVIMENTACAO = table.Column<int>(type: "int", nullable: true),
                    COD_CORTE_LOTE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    NU_QTD_ANIMAIS_ATUAL = table.Column<int>(type: "int", nullable: true),
                    OPERACAO = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: true),
                    NU_QTD_NASCIMENTO = table.Column<int>(type: "int", nullable: true),
                    NU_QTD_AQUISICAO = table.Column<int>(type: "int", nullable: true),
                    NU_PESO_MEDIO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_QTD_MORTE = table.Column<int>(type: "int", nullable: true),
                    NU_QTD_VENDA = table.Column<int>(type: "int", nullable: true),
                    NU_QTD_CONSUMO_DOACAO = table.Column<int>(type: "int", nullable: true),
                    NU_IDADE_MEDIA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    COD_CORTE_FASE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NU_QTD_TRANSFERENCIA = table.Column<int>(type: "int", nullable: true),
                    COD_TRANSFERENCIA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NU_QTD_INICIAL = table.Column<int>(type: "int", nullable: true),
                    FLG_MIGRACAO_DADOS = table.Column<bool>(type: "bit", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_CORTE_ANIMAL_MOVIMENTACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_ANIMAL_MOVIMENTACAO_dbo.OV_CORTE_FASE_COD_CORTE_FASE",
                        column: x => x.COD_CORTE_FASE,
                        principalTable: "OV_CORTE_FASE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_ANIMAL_MOVIMENTACAO_dbo.OV_CORTE_LOTE_COD_CORTE_LOTE",
                        column: x => x.COD_CORTE_LOTE,
                        principalTable: "OV_CORTE_LOTE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OV_CORTE_ANIMAL_MOVIMENTACAO_dbo.OV_CORTE_TRANSFERENCIA_COD_TRANSFERENCIA",
                        column: x => x.COD_TRANSFERENCIA,
                        principalTable: "OV_CORTE_TRANSFERENCIA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "FRUT_POS_COLHEITA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_POS_COLHEITA = table.Column<int>(type: "int", nullable: true),
                    COD_FRUT_COLHEITA_PRODUCAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INICIO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_TERMINO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    TIPO_HORA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DSC_INSUMOS = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DSC_PROCESSOS = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    NU_QTD_MDOF = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_QTD_MDOC = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_QTD_POS_COLHEITA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_POS_COLHEITA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_POS_COLHEITA_dbo.FRUT_COLHEITA_PRODUCAO_COD_FRUT_COLHEITA_PRODUCAO",
                        column: x => x.COD_FRUT_COLHEITA_PRODUCAO,
                        principalTable: "FRUT_COLHEITA_PRODUCAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_POS_COLHEITA_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "FRUT_METODO_CONTROLE_PRAGA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_METODO_CONTROLE_PRAGA = table.Column<int>(type: "int", nullable: true),
                    COD_FRUT_METODO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_CONTROLE_PRAGA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_METODO_CONTROLE_PRAGA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_METODO_CONTROLE_PRAGA_dbo.FRUT_CONTROLE_PRAGA_COD_FRUT_CONTROLE_PRAGA",
                        column: x => x.COD_FRUT_CONTROLE_PRAGA,
                        principalTable: "FRUT_CONTROLE_PRAGA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_METODO_CONTROLE_PRAGA_dbo.FRUT_METODO_COD_FRUT_METODO",
                        column: x => x.COD_FRUT_METODO,
                        principalTable: "FRUT_METODO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "FRUT_FINALIDADE_FRUT_PODA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_FINALIDADE_FRUT_PODA = table.Column<int>(type: "int", nullable: true),
                    COD_FRUT_PODA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_FINALIDADE_PODA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_FINALIDADE_FRUT_PODA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_FINALIDADE_FRUT_PODA_dbo.FRUT_FINALIDADE_PODA_COD_FRUT_FINALIDADE_PODA",
                        column: x => x.COD_FRUT_FINALIDADE_PODA,
                        principalTable: "FRUT_FINALIDADE_PODA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_FINALIDADE_FRUT_PODA_dbo.FRUT_PODA_COD_FRUT_PODA",
                        column: x => x.COD_FRUT_PODA,
                        principalTable: "FRUT_PODA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "HIS_TALHAO_MOTIVO_ALTERACAO",
                columns: table => new
                {
                    COD_HIS_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOTIVO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.HIS_TALHAO_MOTIVO_ALTERACAO", x => new { x.COD_HIS_TALHAO, x.COD_MOTIVO_ALTERACAO });
                    table.ForeignKey(
                        name: "FK_dbo.HIS_TALHAO_MOTIVO_ALTERACAO_dbo.HIS_TALHAO_COD_HIS_TALHAO",
                        column: x => x.COD_HIS_TALHAO,
                        principalTable: "HIS_TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.HIS_TALHAO_MOTIVO_ALTERACAO_dbo.MOTIVO_ALTERACAO_COD_MOTIVO_ALTERACAO",
                        column: x => x.COD_MOTIVO_ALTERACAO,
                        principalTable: "MOTIVO_ALTERACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "MOTIVO_DESATIVACAO_TALHAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOTIVO_DESATIVACAO_TALHAO = table.Column<int>(type: "int", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOTIVO_DESATIVACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_DESATIVACAO = table.Column<DateTime>(type: "datetime", nullable: false),
                    COD_MOVIMENTACAO_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.MOTIVO_DESATIVACAO_TALHAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.MOTIVO_DESATIVACAO_TALHAO_dbo.MOTIVO_DESATIVACAO_COD_MOTIVO_DESATIVACAO",
                        column: x => x.COD_MOTIVO_DESATIVACAO,
                        principalTable: "MOTIVO_DESATIVACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.MOTIVO_DESATIVACAO_TALHAO_dbo.MOVIMENTACAO_TALHAO_COD_MOVIMENTACAO_TALHAO",
                        column: x => x.COD_MOVIMENTACAO_TALHAO,
                        principalTable: "MOVIMENTACAO_TALHAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.MOTIVO_DESATIVACAO_TALHAO_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "MOVIMENTACAO_TALHAO_ITEM",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOVIMENTACAO_TALHAO_ITEM = table.Column<int>(type: "int", nullable: true),
                    COD_MOVIMENTACAO_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.MOVIMENTACAO_TALHAO_ITEM", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.MOVIMENTACAO_TALHAO_ITEM_dbo.MOVIMENTACAO_TALHAO_COD_MOVIMENTACAO_TALHAO",
                        column: x => x.COD_MOVIMENTACAO_TALHAO,
                        principalTable: "MOVIMENTACAO_TALHAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.MOVIMENTACAO_TALHAO_ITEM_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "GARDATIX_RESULTADO_ANO_SAFRA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_RESULTADO_ANO_SAFRA = table.Column<int>(type: "int", nullable: true),
                    COD_TALHAO_CULTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NU_PRODUCAO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.GARDATIX_RESULTADO_ANO_SAFRA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.GARDATIX_RESULTADO_ANO_SAFRA_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.GARDATIX_RESULTADO_ANO_SAFRA_dbo.TALHAO_CULTURA_COD_TALHAO_CULTURA",
                        column: x => x.COD_TALHAO_CULTURA,
                        principalTable: "TALHAO_CULTURA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "PLANEJAMENTO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INICIAL = table.Column<DateTime>(type: "datetime", nullable: true),
                    DAT_FINAL = table.Column<DateTime>(type: "datetime", nullable: true),
                    COD_SITUACAO_PLANEJAMENTO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_ATIVIDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROJETO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_TECNICO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PRODUTOR = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_TALHAO_CULTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CD_UNIDADE_MEDIDA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PLANEJAMENTO = table.Column<int>(type: "int", nullable: true),
                    NU_AREA_CULTIVADA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_PRODUTIVIDADE_ESPERADA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_PRECO_ESTIMADO_VENDA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_CUSTO_TOTAL_MEDIO_HA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    NU_CORRESPONDE_QTD_KG = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PLANEJAMENTO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PLANEJAMENTO_dbo.ATIVIDADE_COD_ATIVIDADE",
                        column: x => x.COD_ATIVIDADE,
                        principalTable: "ATIVIDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PLANEJAMENTO_dbo.PROJETO_COD_PROJETO",
                        column: x => x.COD_PROJETO,
                        principalTable: "PROJETO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PLANEJAMENTO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PLANEJAMENTO_dbo.SITUACAO_PLANEJAMENTO_COD_SITUACAO_PLANEJAMENTO",
                        column: x => x.COD_SITUACAO_PLANEJAMENTO,
                        principalTable: "SITUACAO_PLANEJAMENTO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PLANEJAMENTO_dbo.TALHAO_CULTURA_COD_TALHAO_CULTURA",
                        column: x => x.COD_TALHAO_CULTURA,
                        principalTable: "TALHAO_CULTURA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PLANEJAMENTO_dbo.UNIDADE_MEDIDA_CD_UNIDADE_MEDIDA",
                        column: x => x.CD_UNIDADE_MEDIDA,
                        principalTable: "UNIDADE_MEDIDA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PLANEJAMENTO_dbo.USUARIO_COD_PRODUTOR",
                        column: x => x.COD_PRODUTOR,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PLANEJAMENTO_dbo.USUARIO_COD_TECNICO",
                        column: x => x.COD_TECNICO,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "CORTE_HIS_VALORES_ANIMAIS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_HIS_VALORES_ANIMAIS = table.Column<int>(type: "int", nullable: true),
                    COD_VALORES_ANIMAIS = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CATEGORIA_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VLR_UNITARIO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    NU_VIDA_UTIL = table.Column<int>(type: "int", nullable: true),
                    PESO_MEDIO_CATEGORIA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    VLR_MEDIO_CATEGORIA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    UNIDADE = table.Column<string>(type: "nvarchar(2)", maxLength: 2, nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CORTE_HIS_VALORES_ANIMAIS", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_HIS_VALORES_ANIMAIS_dbo.CORTE_VALORES_ANIMAIS_COD_VALORES_ANIMAIS",
                        column: x => x.COD_VALORES_ANIMAIS,
                        principalTable: "CORTE_VALORES_ANIMAIS",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.CORTE_HIS_VALORES_ANIMAIS_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "RATEIO_ITEMS",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_RATEIO_ITEM = table.Column<int>(type: "int", nullable: true),
                    COD_RATEIO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NU_QUANTIDADE = table.Column<decimal>(type: "decimal(20,8)", nullable: false),
                    VLR_UNITARIO = table.Column<decimal>(type: "decimal(20,8)", nullable: false),
                    DAT_REFERENCIA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_FIP_AREA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_TALHAO_CULTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DSC_OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.RATEIO_ITEMS", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.RATEIO_ITEMS_dbo.FIP_AREA_COD_FIP_AREA",
                        column: x => x.COD_FIP_AREA,
                        principalTable: "FIP_AREA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.RATEIO_ITEMS_dbo.RATEIO_COD_RATEIO",
                        column: x => x.COD_RATEIO,
                        principalTable: "RATEIO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.RATEIO_ITEMS_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.RATEIO_ITEMS_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.RATEIO_ITEMS_dbo.TALHAO_CULTURA_COD_TALHAO_CULTURA",
                        column: x => x.COD_TALHAO_CULTURA,
                        principalTable: "TALHAO_CULTURA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "VISITA_COLUNA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VISITA_COLUNA = table.Column<int>(type: "int", nullable: true),
                    COD_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_COLUNA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ITEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NUM_VALOR = table.Column<decimal>(type: "numeric(24,8)", nullable: true),
                    FLG_ANALISE_CONSISTENCIA = table.Column<bool>(type: "bit", nullable: true),
                    COD_SITUACAO_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NU_ITEM = table.Column<int>(type: "int", nullable: true),
                    FLG_ATIVO = table.Column<bool>(type: "bit", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DSC_VALOR = table.Column<string>(type: "varchar(255)", unicode: false, maxLength: 255, nullable: false),
                    COD_ORI_VISITA = table.Column<int>(type: "int", nullable: true),
                    COD_ORI_COLUNA = table.Column<int>(type: "int", nullable: true),
                    COD_ORI_ITEM = table.Column<int>(type: "int", nullable: true),
                    COD_ORI_PROPRIEDADE = table.Column<int>(type: "int", nullable: true),
                    COD_ORI_SITUACAO_VISITA = table.Column<int>(type: "int", nullable: true),
                    FLG_RETORNO = table.Column<bool>(type: "bit", nullable: true),
                    FLG_EXCECAO_INCONSISTENCIA = table.Column<bool>(type: "bit", nullable: true),
                    FLG_RESPOSTA_INCONSISTENCIA = table.Column<bool>(type: "bit", nullable: true),
                    COD_RATEIO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    FLG_VERIFICADO = table.Column<bool>(type: "bit", nullable: true),
                    RATEIO_RowId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_VISITA_COLUNA_ORI = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.VISITA_COLUNA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_COLUNA_dbo.COLUNA_COD_COLUNA",
                        column: x => x.COD_COLUNA,
                        principalTable: "COLUNA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_COLUNA_dbo.ITEM_COD_ITEM",
                        column: x => x.COD_ITEM,
                        principalTable: "ITEM",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_COLUNA_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_COLUNA_dbo.RATEIO_RATEIO_RowId",
                        column: x => x.RATEIO_RowId,
                        principalTable: "RATEIO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_COLUNA_dbo.SITUACAO_VISITA_COD_SITUACAO_VISITA",
                        column: x => x.COD_SITUACAO_VISITA,
                        principalTable: "SITUACAO_VISITA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_COLUNA_dbo.VISITA_COD_VISITA",
                        column: x => x.COD_VISITA,
                        principalTable: "VISITA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_COLUNA_dbo.VISITA_COLUNA_COD_VISITA_COLUNA_ORI",
                        column: x => x.COD_VISITA_COLUNA_ORI,
                        principalTable: "VISITA_COLUNA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "FRUT_INSUMO_POS_COLHEITA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_INSUMO_POS_COLHEITA = table.Column<int>(type: "int", nullable: true),
                    COD_FRUT_INSUMO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_POS_COLHEITA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_INSUMO_POS_COLHEITA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_INSUMO_POS_COLHEITA_dbo.FRUT_INSUMO_COD_FRUT_INSUMO",
                        column: x => x.COD_FRUT_INSUMO,
                        principalTable: "FRUT_INSUMO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_INSUMO_POS_COLHEITA_dbo.FRUT_POS_COLHEITA_COD_FRUT_POS_COLHEITA",
                        column: x => x.COD_FRUT_POS_COLHEITA,
                        principalTable: "FRUT_POS_COLHEITA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "FRUT_PROCESSO_POS_COLHEITA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_PROCESSO_POS_COLHEITA = table.Column<int>(type: "int", nullable: true),
                    COD_FRUT_PROCESSO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FRUT_POS_COLHEITA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.FRUT_PROCESSO_POS_COLHEITA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_PROCESSO_POS_COLHEITA_dbo.FRUT_POS_COLHEITA_COD_FRUT_POS_COLHEITA",
                        column: x => x.COD_FRUT_POS_COLHEITA,
                        principalTable: "FRUT_POS_COLHEITA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.FRUT_PROCESSO_POS_COLHEITA_dbo.FRUT_PROCESSO_COD_FRUT_PROCESSO",
                        column: x => x.COD_FRUT_PROCESSO,
                        principalTable: "FRUT_PROCESSO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "ANALISE_SWOT",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ANALISE_SWOT = table.Column<int>(type: "int", nullable: false),
                    COD_TIPO_FATOR_SWOT = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PLANEJAMENTO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DSC_ANALISE_SWOT = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ANALISE_SWOT", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ANALISE_SWOT_dbo.PLANEJAMENTO_COD_PLANEJAMENTO",
                        column: x => x.COD_PLANEJAMENTO,
                        principalTable: "PLANEJAMENTO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.ANALISE_SWOT_dbo.TIPO_FATOR_SWOT_COD_TIPO_FATOR_SWOT",
                        column: x => x.COD_TIPO_FATOR_SWOT,
                        principalTable: "TIPO_FATOR_SWOT",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "META",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_META = table.Column<int>(type: "int", nullable: true),
                    COD_TALHAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_SAFRA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_INDICADOR = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PLANEJAMENTO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VLR_ATUAL = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    VLR_PLANEJADO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    VLR_EXECUTADO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INICIO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_TERMINO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DSC_JUSTIFICATIVA = table.Column<string>(type: "varchar(max)", unicode: false, nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.META", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.META_dbo.INDICADOR_COD_INDICADOR",
                        column: x => x.COD_INDICADOR,
                        principalTable: "INDICADOR",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.META_dbo.PLANEJAMENTO_COD_PLANEJAMENTO",
                        column: x => x.COD_PLANEJAMENTO,
                        principalTable: "PLANEJAMENTO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.META_dbo.SAFRA_COD_SAFRA",
                        column: x => x.COD_SAFRA,
                        principalTable: "SAFRA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.META_dbo.TALHAO_COD_TALHAO",
                        column: x => x.COD_TALHAO,
                        principalTable: "TALHAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "PLANEJAMENTO_JUSTIFICATIVA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PLANEJAMENTO_JUSTIFICATIVA = table.Column<int>(type: "int", nullable: true),
                    DSC_JUSTIFICATIVA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_JUSTIFICATIVA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_PLANEJAMENTO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PLANEJAMENTO_JUSTIFICATIVA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PLANEJAMENTO_JUSTIFICATIVA_dbo.PLANEJAMENTO_COD_PLANEJAMENTO",
                        column: x => x.COD_PLANEJAMENTO,
                        principalTable: "PLANEJAMENTO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "RATEIO_ITEM_OBSERVACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_RATEIO_ITEM_OBSERVACAO = table.Column<int>(type: "int", nullable: true),
                    COD_USUARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_RATEIO_ITEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    NOM_COLUNA = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DSC_OBSERVACAO = table.Column<string>(type: "varchar(255)", unicode: false, maxLength: 255, nullable: false),
                    DAT_OBSERVACAO = table.Column<DateTime>(type: "datetime", nullable: false),
                    DAT_LEITURA = table.Column<DateTime>(type: "datetime", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.RATEIO_ITEM_OBSERVACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.RATEIO_ITEM_OBSERVACAO_dbo.RATEIO_ITEMS_COD_RATEIO_ITEM",
                        column: x => x.COD_RATEIO_ITEM,
                        principalTable: "RATEIO_ITEMS",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.RATEIO_ITEM_OBSERVACAO_dbo.USUARIO_COD_USUARIO",
                        column: x => x.COD_USUARIO,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OLE_VND_VIS_COL",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OLE_VND_VIS_COL = table.Column<int>(type: "int", nullable: true),
                    COD_VISITA_COLUNA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VENDA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OLE_VND_VIS_COL", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OLE_VND_VIS_COL_dbo.OLE_VENDA_COD_VENDA",
                        column: x => x.COD_VENDA,
                        principalTable: "OLE_VENDA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OLE_VND_VIS_COL_dbo.VISITA_COLUNA_COD_VISITA_COLUNA",
                        column: x => x.COD_VISITA_COLUNA,
                        principalTable: "VISITA_COLUNA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "VISITA_OBSERVACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VISITA_OBSERVACAO = table.Column<int>(type: "int", nullable: true),
                    COD_USUARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_VISITA_COLUNA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DSC_OBSERVACAO = table.Column<string>(type: "varchar(255)", unicode: false, maxLength: 255, nullable: false),
                    DAT_OBSERVACAO = table.Column<DateTime>(type: "datetime", nullable: true),
                    COD_ORI_VISITA_COLUNA = table.Column<int>(type: "int", nullable: true),
                    DAT_LEITURA = table.Column<DateTime>(type: "datetime", nullable: true),
                    COD_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_ITEM = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.VISITA_OBSERVACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_OBSERVACAO_dbo.ITEM_COD_ITEM",
                        column: x => x.COD_ITEM,
                        principalTable: "ITEM",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_OBSERVACAO_dbo.USUARIO_COD_USUARIO",
                        column: x => x.COD_USUARIO,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_OBSERVACAO_dbo.VISITA_COD_VISITA",
                        column: x => x.COD_VISITA,
                        principalTable: "VISITA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.VISITA_OBSERVACAO_dbo.VISITA_COLUNA_COD_VISITA_COLUNA",
                        column: x => x.COD_VISITA_COLUNA,
                        principalTable: "VISITA_COLUNA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "ACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_META = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_ACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    FLG_EXECUTADO = table.Column<bool>(type: "bit", nullable: false),
                    COD_ACAO = table.Column<int>(type: "int", nullable: true),
                    MetaRowId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    TipoAcaoRowId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_ACAO_META_MetaRowId",
                        column: x => x.MetaRowId,
                        principalTable: "META",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_ACAO_TIPO_ACAO_TipoAcaoRowId",
                        column: x => x.TipoAcaoRowId,
                        principalTable: "TIPO_ACAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "PLANO_ACAO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PLANO_ACAO = table.Column<int>(type: "int", nullable: true),
                    COD_META = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DSC_OQUE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DSC_COMO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_QUANDO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DSC_LOCAL = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NM_RESPONSAVEL = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    VLR_ESTIMADO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    COD_STATUS = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DSC_OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PLANO_ACAO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PLANO_ACAO_dbo.META_COD_META",
                        column: x => x.COD_META,
                        principalTable: "META",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PLANO_ACAO_dbo.PLANO_ACAO_STATUS_COD_STATUS",
                        column: x => x.COD_STATUS,
                        principalTable: "PLANO_ACAO_STATUS",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "CMS_MENSAGEM",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CMS_MENSAGEM = table.Column<int>(type: "int", nullable: true),
                    COD_CMS_GRUPO_MENSAGEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CMS_TIPO_MENSAGEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_REMETENTE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_VISITA_COLUNA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DSC_CONTEUDO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DSC_TITULO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DSC_REMETENTE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ICONE = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LINK = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    COD_VISITA_OBSERVACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CMS_MENSAGEM", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CMS_MENSAGEM_dbo.CMS_GRUPO_MENSAGEM_COD_CMS_GRUPO_MENSAGEM",
                        column: x => x.COD_CMS_GRUPO_MENSAGEM,
                        principalTable: "CMS_GRUPO_MENSAGEM",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.CMS_MENSAGEM_dbo.CMS_TIPO_MENSAGEM_COD_CMS_TIPO_MENSAGEM",
                        column: x => x.COD_CMS_TIPO_MENSAGEM,
                        principalTable: "CMS_TIPO_MENSAGEM",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.CMS_MENSAGEM_dbo.USUARIO_COD_REMETENTE",
                        column: x => x.COD_REMETENTE,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.CMS_MENSAGEM_dbo.VISITA_OBSERVACAO_COD_VISITA_OBSERVACAO",
                        column: x => x.COD_VISITA_OBSERVACAO,
                        principalTable: "VISITA_OBSERVACAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "CMS_DESTINATARIO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CMS_DESTINATARIO = table.Column<int>(type: "int", nullable: true),
                    COD_CMS_MENSAGEM = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_DESTINATARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_ENVIO = table.Column<DateTimeOffset>(type: "datetimeoffset", nullable: false),
                    DAT_VISUALIZACAO = table.Column<DateTimeOffset>(type: "datetimeoffset", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CMS_DESTINATARIO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CMS_DESTINATARIO_dbo.CMS_MENSAGEM_COD_CMS_MENSAGEM",
                        column: x => x.COD_CMS_MENSAGEM,
                        principalTable: "CMS_MENSAGEM",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.CMS_DESTINATARIO_dbo.USUARIO_COD_USUARIO_DESTINATARIO",
                        column: x => x.COD_USUARIO_DESTINATARIO,
                        principalTable: "USUARIO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "CMS_VERIFICACAO_DATAQUALITY",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_VERIFICACAO_DATAQUALITY = table.Column<int>(type: "int", nullable: true),
                    COD_REGRA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_VISITA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PLANEJAMENTO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_ITEM = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CMS_VERIFICACAO_DATAQUALITY", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CMS_VERIFICACAO_DATAQUALITY_dbo.CMS_MENSAGEM_ROWID",
                        column: x => x.ROWID,
                        principalTable: "CMS_MENSAGEM",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.CMS_VERIFICACAO_DATAQUALITY_dbo.DQ_REGRA_COD_REGRA",
                        column: x => x.COD_REGRA,
                        principalTable: "DQ_REGRA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.CMS_VERIFICACAO_DATAQUALITY_dbo.ITEM_COD_ITEM",
                        column: x => x.COD_ITEM,
                        principalTable: "ITEM",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.CMS_VERIFICACAO_DATAQUALITY_dbo.PLANEJAMENTO_COD_PLANEJAMENTO",
                        column: x => x.COD_PLANEJAMENTO,
                        principalTable: "PLANEJAMENTO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.CMS_VERIFICACAO_DATAQUALITY_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.CMS_VERIFICACAO_DATAQUALITY_dbo.VISITA_COD_VISITA",
                        column: x => x.COD_VISITA,
                        principalTable: "VISITA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "ABORTO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ABORTO_ANIMAL = table.Column<int>(type: "int", nullable: true),
                    COD_COBERTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_ABORTO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ABORTO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "MOTIVOS_ABORTO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOTIVO_ABORTO = table.Column<int>(type: "int", nullable: true),
                    COD_ABORTO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOTIVO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.MOTIVOS_ABORTO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.MOTIVOS_ABORTO_dbo.ABORTO_COD_ABORTO",
                        column: x => x.COD_ABORTO,
                        principalTable: "ABORTO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.MOTIVOS_ABORTO_dbo.MOTIVO_ABORTO_COD_MOTIVO",
                        column: x => x.COD_MOTIVO,
                        principalTable: "MOTIVO_ABORTO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "ANALISE_LEITE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_ANALISE_LEITE = table.Column<int>(type: "int", nullable: true),
                    DAT_AMOSTRA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_TANQUE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    VLR_CCS = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    VLR_CBT = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    VLR_GORDURA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    VLR_PROTEINA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ANALISE_LEITE", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ANALISE_LEITE_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.ANALISE_LEITE_dbo.TANQUE_COD_TANQUE",
                        column: x => x.COD_TANQUE,
                        principalTable: "TANQUE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "ANIMAL",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    FLG_ANIMAL_ABATE = table.Column<bool>(type: "bit", nullable: false),
                    FLG_ANIMAL_MORTO = table.Column<bool>(type: "bit", nullable: false),
                    FLG_ANIMAL_VALOR_GENETICO = table.Column<bool>(type: "bit", nullable: false),
                    FLG_ANIMAL_VENDIDO = table.Column<bool>(type: "bit", nullable: false),
                    FLG_NATIMORTO = table.Column<bool>(type: "bit", nullable: false),
                    DAT_AQUISICAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_MORTE = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_NASCIMENTO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_ULTIMO_PARTO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_VENDA = table.Column<DateTime>(type: "datetime2", nullable: true),
                    VLR_ANIMAL = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    VLR_PESO_NASCIMENTO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    COD_ESPECIE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_USO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CATEGORIA_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_LOTE_PRODUCAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PARTO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_RACA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_SITUACAO_COBERTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_ANIMAL = table.Column<int>(type: "int", nullable: true),
                    NU_VIDA_UTIL = table.Column<int>(type: "int", nullable: true),
                    DSC_IDENTIFICACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    FLG_SEXO = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: false),
                    NM_ANIMAL = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.ANIMAL", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.ANIMAL_dbo.CATEGORIA_ANIMAL_COD_CATEGORIA_ANIMAL",
                        column: x => x.COD_CATEGORIA_ANIMAL,
                        principalTable: "CATEGORIA_ANIMAL",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.ANIMAL_dbo.ESPECIE_COD_ESPECIE",
                        column: x => x.COD_ESPECIE,
                        principalTable: "ESPECIE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.ANIMAL_dbo.LOTE_PRODUCAO_COD_LOTE_PRODUCAO",
                        column: x => x.COD_LOTE_PRODUCAO,
                        principalTable: "LOTE_PRODUCAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.ANIMAL_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.ANIMAL_dbo.RACA_COD_RACA",
                        column: x => x.COD_RACA,
                        principalTable: "RACA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.ANIMAL_dbo.SITUACAO_COBERTURA_COD_SITUACAO_COBERTURA",
                        column: x => x.COD_SITUACAO_COBERTURA,
                        principalTable: "SITUACAO_COBERTURA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.ANIMAL_dbo.TIPO_USO_COD_TIPO_USO",
                        column: x => x.COD_TIPO_USO,
                        principalTable: "TIPO_USO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "CMT",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CMT = table.Column<int>(type: "int", nullable: true),
                    DSC_NOME = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    COD_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_ANALISE = table.Column<DateTime>(type: "datetime2", nullable: true),
                    AE = table.Column<string>(type: "nvarchar(6)", maxLength: 6, nullable: false),
                    AD = table.Column<string>(type: "nvarchar(6)", maxLength: 6, nullable: false),
                    PE = table.Column<string>(type: "nvarchar(6)", maxLength: 6, nullable: false),
                    PD = table.Column<string>(type: "nvarchar(6)", maxLength: 6, nullable: false),
                    COD_ANALISE_LEITE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CMT", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CMT_dbo.ANALISE_LEITE_COD_ANALISE_LEITE",
                        column: x => x.COD_ANALISE_LEITE,
                        principalTable: "ANALISE_LEITE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.CMT_dbo.ANIMAL_COD_ANIMAL",
                        column: x => x.COD_ANIMAL,
                        principalTable: "ANIMAL",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "COBERTURA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_COBERTURA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_DIAGNOSTICO_COBERTURA = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_FEMEA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_MACHO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_SITUACAO_COBERTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FEMEA_DOADORA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    FLG_INSEMINACAO_ARTIFICIAL = table.Column<int>(type: "int", nullable: false),
                    COD_COBERTURA = table.Column<int>(type: "int", nullable: true),
                    MOTIVO_ABORTO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.COBERTURA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.COBERTURA_dbo.ANIMAL_COD_FEMEA",
                        column: x => x.COD_FEMEA,
                        principalTable: "ANIMAL",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.COBERTURA_dbo.ANIMAL_COD_FEMEA_DOADORA",
                        column: x => x.COD_FEMEA_DOADORA,
                        principalTable: "ANIMAL",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.COBERTURA_dbo.ANIMAL_COD_MACHO",
                        column: x => x.COD_MACHO,
                        principalTable: "ANIMAL",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.COBERTURA_dbo.SITUACAO_COBERTURA_COD_SITUACAO_COBERTURA",
                        column: x => x.COD_SITUACAO_COBERTURA,
                        principalTable: "SITUACAO_COBERTURA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "CONTROLE_LEITEIRO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_CONTROLE_LEITEIRO = table.Column<int>(type: "int", nullable: true),
                    COD_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_ORDENHA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    ORDENHA_1 = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ORDENHA_2 = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ORDENHA_3 = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    COD_CMT = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.CONTROLE_LEITEIRO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.CONTROLE_LEITEIRO_dbo.ANIMAL_COD_ANIMAL",
                        column: x => x.COD_ANIMAL,
                        principalTable: "ANIMAL",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "EVENTO_SANITARIO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_EVENTO_SANITARIO = table.Column<int>(type: "int", nullable: true),
                    DAT_EVENTO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_TIPO_EVENTO_SANITARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DSC_OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.EVENTO_SANITARIO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.EVENTO_SANITARIO_dbo.ANIMAL_COD_ANIMAL",
                        column: x => x.COD_ANIMAL,
                        principalTable: "ANIMAL",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.EVENTO_SANITARIO_dbo.TIPO_EVENTO_SANITARIO_COD_TIPO_EVENTO_SANITARIO",
                        column: x => x.COD_TIPO_EVENTO_SANITARIO,
                        principalTable: "TIPO_EVENTO_SANITARIO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "MOVIMENTACAO_ANIMAL",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOVIMENTACAO_ANIMAL = table.Column<int>(type: "int", nullable: true),
                    COD_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_MOVIMENTACAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_TIPO_MOVIMENTACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VLR_ENVOLVIDO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.MOVIMENTACAO_ANIMAL", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.MOVIMENTACAO_ANIMAL_dbo.ANIMAL_COD_ANIMAL",
                        column: x => x.COD_ANIMAL,
                        principalTable: "ANIMAL",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.MOVIMENTACAO_ANIMAL_dbo.TIPO_MOVIMENTACAO_COD_TIPO_MOVIMENTACAO",
                        column: x => x.COD_TIPO_MOVIMENTACAO,
                        principalTable: "TIPO_MOVIMENTACAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "PESAGEM",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PESAGEM = table.Column<int>(type: "int", nullable: true),
                    DAT_PESAGEM = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VLR_PESO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PESAGEM", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PESAGEM_dbo.ANIMAL_COD_ANIMAL",
                        column: x => x.COD_ANIMAL,
                        principalTable: "ANIMAL",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "SECAGEM",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_SECAGEM = table.Column<int>(type: "int", nullable: true),
                    COD_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_SECAGEM = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DSC_OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.SECAGEM", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.SECAGEM_dbo.ANIMAL_COD_ANIMAL",
                        column: x => x.COD_ANIMAL,
                        principalTable: "ANIMAL",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "SEMEN",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_SEMEN = table.Column<int>(type: "int", nullable: true),
                    COD_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    FLG_SEXADO = table.Column<bool>(type: "bit", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.SEMEN", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.SEMEN_dbo.ANIMAL_COD_ANIMAL",
                        column: x => x.COD_ANIMAL,
                        principalTable: "ANIMAL",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "PARTO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_PARTO = table.Column<int>(type: "int", nullable: true),
                    DAT_PARTO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_MAE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.PARTO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.PARTO_dbo.ANIMAL_COD_MAE",
                        column: x => x.COD_MAE,
                        principalTable: "ANIMAL",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.PARTO_dbo.COBERTURA_ROWID",
                        column: x => x.ROWID,
                        principalTable: "COBERTURA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "MOVIMENTACAO_ANIMAL_MOTIVO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOVIMENTACAO_ANIMAL_MOTIVO = table.Column<int>(type: "int", nullable: true),
                    COD_MOVIMENTACAO_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOTIVO_MOVIMENTACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.MOVIMENTACAO_ANIMAL_MOTIVO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.MOVIMENTACAO_ANIMAL_MOTIVO_dbo.MOTIVO_MOVIMENTACAO_COD_MOTIVO_MOVIMENTACAO",
                        column: x => x.COD_MOTIVO_MOVIMENTACAO,
                        principalTable: "MOTIVO_MOVIMENTACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.MOVIMENTACAO_ANIMAL_MOTIVO_dbo.MOVIMENTACAO_ANIMAL_COD_MOVIMENTACAO_ANIMAL",
                        column: x => x.COD_MOVIMENTACAO_ANIMAL,
                        principalTable: "MOVIMENTACAO_ANIMAL",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_ABORTO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_ABORTO = table.Column<int>(type: "int", nullable: true),
                    COD_OV_LEITE_COBERTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_ABORTO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_ABORTO", x => x.ROWID);
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_ABORTOOV_LEITE_MOTIVO_ABORTO",
                columns: table => new
                {
                    OV_LEITE_ABORTO_RowId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    OV_LEITE_MOTIVO_ABORTO_RowId = table.Column<Guid>(type: "uniqueidentifier", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_ABORTOOV_LEITE_MOTIVO_ABORTO", x => new { x.OV_LEITE_ABORTO_RowId, x.OV_LEITE_MOTIVO_ABORTO_RowId });
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_MOTIVOS_ABORTO_dbo.OV_LEITE_ABORTO_COD_OV_LEITE_ABORTO",
                        column: x => x.OV_LEITE_ABORTO_RowId,
                        principalTable: "OV_LEITE_ABORTO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_MOTIVOS_ABORTO_dbo.OV_LEITE_MOTIVO_ABORTO_COD_OV_LEITE_MOTIVO_ABORTO",
                        column: x => x.OV_LEITE_MOTIVO_ABORTO_RowId,
                        principalTable: "OV_LEITE_MOTIVO_ABORTO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_MOTIVOS_ABORTO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOTIVO_ABORTO = table.Column<int>(type: "int", nullable: true),
                    COD_ABORTO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOTIVO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_MOTIVOS_ABORTO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_MOTIVOS_ABORTO_dbo.OV_LEITE_ABORTO_COD_ABORTO",
                        column: x => x.COD_ABORTO,
                        principalTable: "OV_LEITE_ABORTO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_MOTIVOS_ABORTO_dbo.OV_LEITE_MOTIVO_ABORTO_COD_MOTIVO",
                        column: x => x.COD_MOTIVO,
                        principalTable: "OV_LEITE_MOTIVO_ABORTO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_ANALISE_LEITE",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_ANALISE_LEITE = table.Column<int>(type: "int", nullable: true),
                    DAT_AMOSTRA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_OV_LEITE_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    VLR_CCS = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    VLR_CBT = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    VLR_GORDURA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    VLR_PROTEINA = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_ANALISE_LEITE", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_ANALISE_LEITE_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_ANIMAL",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_ANIMAL = table.Column<int>(type: "int", nullable: true),
                    COD_OV_LEITE_CATEGORIA_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    NM_ANIMAL = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DSC_IDENTIFICACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_NASCIMENTO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_AQUISICAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    FLG_SEXO = table.Column<string>(type: "nvarchar(1)", maxLength: 1, nullable: true),
                    FLG_ANIMAL_MORTO = table.Column<bool>(type: "bit", nullable: false),
                    DAT_MORTE = table.Column<DateTime>(type: "datetime2", nullable: true),
                    FLG_ANIMAL_VENDIDO = table.Column<bool>(type: "bit", nullable: false),
                    DAT_VENDA = table.Column<DateTime>(type: "datetime2", nullable: true),
                    FLG_ANIMAL_VALOR_GENETICO = table.Column<bool>(type: "bit", nullable: false),
                    VLR_ANIMAL = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    COD_OV_LEITE_LOTE_PRODUCAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_OV_LEITE_RACA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_OV_LEITE_ESPECIE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_OV_LEITE_PARTO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_OV_LEITE_TIPO_USO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_SITUACAO_COBERTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_ULTIMO_PARTO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_PROPRIEDADE = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    FLG_ANIMAL_ABATE = table.Column<bool>(type: "bit", nullable: false),
                    VLR_PESO_NASCIMENTO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    FLG_NATIMORTO = table.Column<bool>(type: "bit", nullable: false),
                    NU_VIDA_UTIL = table.Column<int>(type: "int", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_ANIMAL", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_ANIMAL_dbo.OV_LEITE_CATEGORIA_ANIMAL_COD_OV_LEITE_CATEGORIA_ANIMAL",
                        column: x => x.COD_OV_LEITE_CATEGORIA_ANIMAL,
                        principalTable: "OV_LEITE_CATEGORIA_ANIMAL",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_ANIMAL_dbo.OV_LEITE_ESPECIE_COD_OV_LEITE_ESPECIE",
                        column: x => x.COD_OV_LEITE_ESPECIE,
                        principalTable: "OV_LEITE_ESPECIE",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_ANIMAL_dbo.OV_LEITE_LOTE_PRODUCAO_COD_OV_LEITE_LOTE_PRODUCAO",
                        column: x => x.COD_OV_LEITE_LOTE_PRODUCAO,
                        principalTable: "OV_LEITE_LOTE_PRODUCAO",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_ANIMAL_dbo.OV_LEITE_RACA_COD_OV_LEITE_RACA",
                        column: x => x.COD_OV_LEITE_RACA,
                        principalTable: "OV_LEITE_RACA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_ANIMAL_dbo.OV_LEITE_SITUACAO_COBERTURA_COD_OV_LEITE_SITUACAO_COBERTURA",
                        column: x => x.COD_OV_LEITE_SITUACAO_COBERTURA,
                        principalTable: "OV_LEITE_SITUACAO_COBERTURA",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_ANIMAL_dbo.OV_LEITE_TIPO_USO_COD_OV_LEITE_TIPO_USO",
                        column: x => x.COD_OV_LEITE_TIPO_USO,
                        principalTable: "OV_LEITE_TIPO_USO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_ANIMAL_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                        column: x => x.COD_PROPRIEDADE,
                        principalTable: "PROPRIEDADE",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_CMT",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_CMT = table.Column<int>(type: "int", nullable: true),
                    DSC_NOME = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    COD_OV_LEITE_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_ANALISE_LEITE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_ANALISE = table.Column<DateTime>(type: "datetime2", nullable: false),
                    AE = table.Column<string>(type: "nvarchar(6)", maxLength: 6, nullable: true),
                    AD = table.Column<string>(type: "nvarchar(6)", maxLength: 6, nullable: true),
                    PE = table.Column<string>(type: "nvarchar(6)", maxLength: 6, nullable: true),
                    PD = table.Column<string>(type: "nvarchar(6)", maxLength: 6, nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_CMT", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_CMT_dbo.OV_LEITE_ANALISE_LEITE_COD_OV_LEITE_ANALISE_LEITE",
                        column: x => x.COD_OV_LEITE_ANALISE_LEITE,
                        principalTable: "OV_LEITE_ANALISE_LEITE",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_CMT_dbo.OV_LEITE_ANIMAL_COD_OV_LEITE_ANIMAL",
                        column: x => x.COD_OV_LEITE_ANIMAL,
                        principalTable: "OV_LEITE_ANIMAL",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_COBERTURA",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_COBERTURA = table.Column<int>(type: "int", nullable: true),
                    COD_MACHO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FEMEA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_FEMEA_DOADORA = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_COBERTURA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    FLG_INSEMINACAO_ARTIFICIAL = table.Column<int>(type: "int", nullable: false),
                    COD_OV_LEITE_SITUACAO_COBERTURA = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_DIAGNOSTICO_COBERTURA = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_COBERTURA", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_COBERTURA_dbo.OV_LEITE_ANIMAL_COD_FEMEA",
                        column: x => x.COD_FEMEA,
                        principalTable: "OV_LEITE_ANIMAL",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_COBERTURA_dbo.OV_LEITE_ANIMAL_COD_FEMEA_DOADORA",
                        column: x => x.COD_FEMEA_DOADORA,
                        principalTable: "OV_LEITE_ANIMAL",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_COBERTURA_dbo.OV_LEITE_ANIMAL_COD_MACHO",
                        column: x => x.COD_MACHO,
                        principalTable: "OV_LEITE_ANIMAL",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_COBERTURA_dbo.OV_LEITE_SITUACAO_COBERTURA_COD_OV_LEITE_SITUACAO_COBERTURA",
                        column: x => x.COD_OV_LEITE_SITUACAO_COBERTURA,
                        principalTable: "OV_LEITE_SITUACAO_COBERTURA",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_CONTROLE_LEITEIRO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_CONTROLE_LEITEIRO = table.Column<int>(type: "int", nullable: true),
                    COD_OV_LEITE_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_ORDENHA = table.Column<DateTime>(type: "datetime2", nullable: false),
                    ORDENHA_1 = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ORDENHA_2 = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    ORDENHA_3 = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    COD_CMT = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_CONTROLE_LEITEIRO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_CONTROLE_LEITEIRO_dbo.OV_LEITE_ANIMAL_COD_OV_LEITE_ANIMAL",
                        column: x => x.COD_OV_LEITE_ANIMAL,
                        principalTable: "OV_LEITE_ANIMAL",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_EVENTO_SANITARIO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_EVENTO_SANITARIO = table.Column<int>(type: "int", nullable: true),
                    DAT_EVENTO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_OV_LEITE_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_TIPO_EVENTO_SANITARIO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DSC_OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_EVENTO_SANITARIO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_EVENTO_SANITARIO_dbo.OV_LEITE_ANIMAL_COD_OV_LEITE_ANIMAL",
                        column: x => x.COD_OV_LEITE_ANIMAL,
                        principalTable: "OV_LEITE_ANIMAL",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_EVENTO_SANITARIO_dbo.OV_LEITE_TIPO_EVENTO_SANITARIO_COD_OV_LEITE_TIPO_EVENTO_SANITARIO",
                        column: x => x.COD_OV_LEITE_TIPO_EVENTO_SANITARIO,
                        principalTable: "OV_LEITE_TIPO_EVENTO_SANITARIO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_MOVIMENTACAO_ANIMAL",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_MOVIMENTACAO_ANIMAL = table.Column<int>(type: "int", nullable: true),
                    COD_OV_LEITE_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_MOVIMENTACAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_OV_LEITE_TIPO_MOVIMENTACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VLR_ENVOLVIDO = table.Column<decimal>(type: "decimal(18,2)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_MOVIMENTACAO_ANIMAL", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_MOVIMENTACAO_ANIMAL_dbo.OV_LEITE_ANIMAL_COD_OV_LEITE_ANIMAL",
                        column: x => x.COD_OV_LEITE_ANIMAL,
                        principalTable: "OV_LEITE_ANIMAL",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_MOVIMENTACAO_ANIMAL_dbo.OV_LEITE_TIPO_MOVIMENTACAO_COD_OV_LEITE_TIPO_MOVIMENTACAO",
                        column: x => x.COD_OV_LEITE_TIPO_MOVIMENTACAO,
                        principalTable: "OV_LEITE_TIPO_MOVIMENTACAO",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_PESAGEM",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_PESAGEM = table.Column<int>(type: "int", nullable: true),
                    DAT_PESAGEM = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_OV_LEITE_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    VLR_PESO = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_PESAGEM", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_PESAGEM_dbo.OV_LEITE_ANIMAL_COD_OV_LEITE_ANIMAL",
                        column: x => x.COD_OV_LEITE_ANIMAL,
                        principalTable: "OV_LEITE_ANIMAL",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_SECAGEM",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_SECAGEM = table.Column<int>(type: "int", nullable: true),
                    COD_OV_LEITE_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_SECAGEM = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DSC_OBSERVACAO = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_SECAGEM", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_SECAGEM_dbo.OV_LEITE_ANIMAL_COD_OV_LEITE_ANIMAL",
                        column: x => x.COD_OV_LEITE_ANIMAL,
                        principalTable: "OV_LEITE_ANIMAL",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_SEMEN",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_SEMEN = table.Column<int>(type: "int", nullable: true),
                    COD_OV_LEITE_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    FLG_SEXADO = table.Column<bool>(type: "bit", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_SEMEN", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_SEMEN_dbo.OV_LEITE_ANIMAL_COD_OV_LEITE_ANIMAL",
                        column: x => x.COD_OV_LEITE_ANIMAL,
                        principalTable: "OV_LEITE_ANIMAL",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_PARTO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_PARTO = table.Column<int>(type: "int", nullable: true),
                    DAT_PARTO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    COD_MAE = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_PARTO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_PARTO_dbo.OV_LEITE_ANIMAL_COD_MAE",
                        column: x => x.COD_MAE,
                        principalTable: "OV_LEITE_ANIMAL",
                        principalColumn: "ROWID");
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_PARTO_dbo.OV_LEITE_COBERTURA_ROWID",
                        column: x => x.ROWID,
                        principalTable: "OV_LEITE_COBERTURA",
                        principalColumn: "ROWID");
                });

            migrationBuilder.CreateTable(
                name: "OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO",
                columns: table => new
                {
                    ROWID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO = table.Column<int>(type: "int", nullable: true),
                    COD_MOVIMENTACAO_ANIMAL = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_MOTIVO_MOVIMENTACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DAT_INCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DAT_ALTERACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_SINCRONIZACAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DAT_EXCLUSAO = table.Column<DateTime>(type: "datetime2", nullable: true),
                    COD_USUARIO_INCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    COD_USUARIO_ALTERACAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    COD_USUARIO_EXCLUSAO = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    ATIVO = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_dbo.OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO", x => x.ROWID);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO_dbo.OV_LEITE_MOTIVO_MOVIMENTACAO_COD_MOTIVO_MOVIMENTACAO",
                        column: x => x.COD_MOTIVO_MOVIMENTACAO,
                        principalTable: "OV_LEITE_MOTIVO_MOVIMENTACAO",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_dbo.OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO_dbo.OV_LEITE_MOVIMENTACAO_ANIMAL_COD_MOVIMENTACAO_ANIMAL",
                        column: x => x.COD_MOVIMENTACAO_ANIMAL,
                        principalTable: "OV_LEITE_MOVIMENTACAO_ANIMAL",
                        principalColumn: "ROWID",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_COD_COBERTURA",
                table: "ABORTO",
                column: "COD_COBERTURA");

            migrationBuilder.CreateIndex(
                name: "IX_ACAO_MetaRowId",
                table: "ACAO",
                column: "MetaRowId");

            migrationBuilder.CreateIndex(
                name: "IX_ACAO_TipoAcaoRowId",
                table: "ACAO",
                column: "TipoAcaoRowId");

            migrationBuilder.CreateIndex(
                name: "IX_COD_META",
                table: "ACAO",
                column: "COD_META");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_ACAO",
                table: "ACAO",
                column: "COD_TIPO_ACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OPERACAO",
                table: "ADUBACAO_CORRECAO_SOLO",
                column: "COD_OPERACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PRODUTO",
                table: "ADUBACAO_CORRECAO_SOLO",
                column: "COD_PRODUTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "ADUBACAO_CORRECAO_SOLO",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "ADUBACAO_CORRECAO_SOLO",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_ANALISE_CONSISTENCIA_COD_COLUNA",
                table: "ANALISE_CONSISTENCIA",
                column: "COD_COLUNA");

            migrationBuilder.CreateIndex(
                name: "IX_ANALISE_CONSISTENCIA_COD_ITEM",
                table: "ANALISE_CONSISTENCIA",
                column: "COD_ITEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ANALISE_CONSISTENCIA",
                table: "ANALISE_CONSISTENCIA",
                columns: new[] { "COD_SUBGRUPO", "COD_ITEM", "COD_COLUNA" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_COD_ANIMAL",
                table: "ANALISE_LEITE",
                column: "COD_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "ANALISE_LEITE",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TANQUE",
                table: "ANALISE_LEITE",
                column: "COD_TANQUE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PLANEJAMENTO",
                table: "ANALISE_SWOT",
                column: "COD_PLANEJAMENTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_FATOR_SWOT",
                table: "ANALISE_SWOT",
                column: "COD_TIPO_FATOR_SWOT");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CATEGORIA_ANIMAL",
                table: "ANIMAL",
                column: "COD_CATEGORIA_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ESPECIE",
                table: "ANIMAL",
                column: "COD_ESPECIE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_LOTE_PRODUCAO",
                table: "ANIMAL",
                column: "COD_LOTE_PRODUCAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PARTO",
                table: "ANIMAL",
                column: "COD_PARTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "ANIMAL",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_RACA",
                table: "ANIMAL",
                column: "COD_RACA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SITUACAO_COBERTURA",
                table: "ANIMAL",
                column: "COD_SITUACAO_COBERTURA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_USO",
                table: "ANIMAL",
                column: "COD_TIPO_USO");

            migrationBuilder.CreateIndex(
                name: "IX_CD_ATIVIDADE",
                table: "ATIVIDADE",
                column: "CD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE",
                table: "ATIVIDADE_CULTURA",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CULTURA",
                table: "ATIVIDADE_CULTURA",
                column: "COD_CULTURA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE",
                table: "ATIVIDADE_INDICADOR",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_INDICADOR",
                table: "ATIVIDADE_INDICADOR",
                column: "COD_INDICADOR");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE",
                table: "ATIVIDADE_ITEM",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE_ITEM",
                table: "ATIVIDADE_ITEM",
                column: "COD_ATIVIDADE_ITEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ITEM",
                table: "ATIVIDADE_ITEM",
                column: "COD_ITEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE",
                table: "ATIVIDADE_SUBGRUPO",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE_SUBGRUPO",
                table: "ATIVIDADE_SUBGRUPO",
                column: "COD_ATIVIDADE_SUBGRUPO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SUBGRUPO",
                table: "ATIVIDADE_SUBGRUPO",
                column: "COD_SUBGRUPO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CATEGORIA",
                table: "CATEGORIA",
                column: "COD_CATEGORIA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CMS_MENSAGEM",
                table: "CMS_DESTINATARIO",
                column: "COD_CMS_MENSAGEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_USUARIO_DESTINATARIO",
                table: "CMS_DESTINATARIO",
                column: "COD_USUARIO_DESTINATARIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CMS_GRUPO_MENSAGEM",
                table: "CMS_MENSAGEM",
                column: "COD_CMS_GRUPO_MENSAGEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CMS_TIPO_MENSAGEM",
                table: "CMS_MENSAGEM",
                column: "COD_CMS_TIPO_MENSAGEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_REMETENTE",
                table: "CMS_MENSAGEM",
                column: "COD_REMETENTE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VISITA_OBSERVACAO",
                table: "CMS_MENSAGEM",
                column: "COD_VISITA_OBSERVACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ITEM",
                table: "CMS_VERIFICACAO_DATAQUALITY",
                column: "COD_ITEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PLANEJAMENTO",
                table: "CMS_VERIFICACAO_DATAQUALITY",
                column: "COD_PLANEJAMENTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "CMS_VERIFICACAO_DATAQUALITY",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_REGRA",
                table: "CMS_VERIFICACAO_DATAQUALITY",
                column: "COD_REGRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VISITA",
                table: "CMS_VERIFICACAO_DATAQUALITY",
                column: "COD_VISITA");

            migrationBuilder.CreateIndex(
                name: "IX_ROWID",
                table: "CMS_VERIFICACAO_DATAQUALITY",
                column: "ROWID");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ANALISE_LEITE",
                table: "CMT",
                column: "COD_ANALISE_LEITE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ANIMAL",
                table: "CMT",
                column: "COD_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FEMEA",
                table: "COBERTURA",
                column: "COD_FEMEA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FEMEA_DOADORA",
                table: "COBERTURA",
                column: "COD_FEMEA_DOADORA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MACHO",
                table: "COBERTURA",
                column: "COD_MACHO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SITUACAO_COBERTURA",
                table: "COBERTURA",
                column: "COD_SITUACAO_COBERTURA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "COLHEITA",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "COLHEITA",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_COLHEITA",
                table: "COLHEITA",
                column: "COD_TIPO_COLHEITA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_COLUNA",
                table: "COLUNA",
                column: "COD_COLUNA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SUBGRUPO",
                table: "COLUNA",
                column: "COD_SUBGRUPO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_COLUNA",
                table: "COLUNA",
                column: "COD_TIPO_COLUNA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "COMERCIALIZACAO",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "COMERCIALIZACAO",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_CAFE",
                table: "COMERCIALIZACAO",
                column: "COD_TIPO_CAFE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ANIMAL",
                table: "CONTROLE_LEITEIRO",
                column: "COD_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "CONTROLE_PLUVIOMETRICO",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_CD_UNIDADE_MEDIDA",
                table: "CONVERSAO",
                column: "CD_UNIDADE_MEDIDA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CONVERSAO",
                table: "CONVERSAO",
                column: "COD_CONVERSAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_FASE",
                table: "CORTE_ANIMAL_MOVIMENTACAO",
                column: "COD_CORTE_FASE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_LOTE",
                table: "CORTE_ANIMAL_MOVIMENTACAO",
                column: "COD_CORTE_LOTE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TRANSFERENCIA",
                table: "CORTE_ANIMAL_MOVIMENTACAO",
                column: "COD_TRANSFERENCIA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ESPECIE",
                table: "CORTE_ANIMAL_SERVICO",
                column: "COD_ESPECIE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "CORTE_ANIMAL_SERVICO",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_ESTACAO_MONTA",
                table: "CORTE_COBERTURA",
                column: "COD_CORTE_ESTACAO_MONTA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_LOTE",
                table: "CORTE_COBERTURA",
                column: "COD_CORTE_LOTE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_LOTE",
                table: "CORTE_DESMAME",
                column: "COD_CORTE_LOTE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "CORTE_ESTACAO_MONTA",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "CORTE_HIS_VALORES_ANIMAIS",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VALORES_ANIMAIS",
                table: "CORTE_HIS_VALORES_ANIMAIS",
                column: "COD_VALORES_ANIMAIS");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_ANIMAL_CATEGORIA",
                table: "CORTE_LOTE",
                column: "COD_CORTE_ANIMAL_CATEGORIA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "CORTE_LOTE",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_LOTE",
                table: "CORTE_MANEJO",
                column: "COD_CORTE_LOTE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_TIPO_MANEJO",
                table: "CORTE_MANEJO",
                column: "COD_CORTE_TIPO_MANEJO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_TIPO_MOVIMENTACAO",
                table: "CORTE_MOTIVO_MOVIMENTACAO",
                column: "COD_CORTE_TIPO_MOVIMENTACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_ANIMAL_SERVICO",
                table: "CORTE_MOV_ANIMAL_SERVICO",
                column: "COD_CORTE_ANIMAL_SERVICO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_TIPO_MOVIMENTACAO",
                table: "CORTE_MOV_ANIMAL_SERVICO",
                column: "COD_CORTE_TIPO_MOVIMENTACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_MOTIVO_MOVIMENTACAO",
                table: "CORTE_MOV_ANIMAL_SERVICO_MOTIVO",
                column: "COD_CORTE_MOTIVO_MOVIMENTACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_MOV_ANIMAL_SERVICO",
                table: "CORTE_MOV_ANIMAL_SERVICO_MOTIVO",
                column: "COD_CORTE_MOV_ANIMAL_SERVICO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MOVIMENTACAO_ANIMAL_MOTIVO",
                table: "CORTE_MOV_ANIMAL_SERVICO_MOTIVO",
                column: "COD_CORTE_MOV_ANIMAL_SERVICO_MOTIVO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_LOTE",
                table: "CORTE_PESAGEM",
                column: "COD_CORTE_LOTE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_PAI",
                table: "CORTE_TIPO_MANEJO",
                column: "COD_TIPO_PAI");

            migrationBuilder.CreateIndex(
                name: "IX_COD_LOTE_DESTINO",
                table: "CORTE_TRANSFERENCIA",
                column: "COD_LOTE_DESTINO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_LOTE_ORIGEM",
                table: "CORTE_TRANSFERENCIA",
                column: "COD_LOTE_ORIGEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CATEGORIA_ANIMAL",
                table: "CORTE_VALORES_ANIMAIS",
                column: "COD_CATEGORIA_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "CORTE_VALORES_ANIMAIS",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VISITA",
                table: "CORTE_VALORES_ANIMAIS",
                column: "COD_VISITA");

            migrationBuilder.CreateIndex(
                name: "IX_DATA_OptionsRowId",
                table: "DATA",
                column: "OptionsRowId");

            migrationBuilder.CreateIndex(
                name: "IX_DEPENDS_ON_QuestionsRowId",
                table: "DEPENDS_ON",
                column: "QuestionsRowId");

            migrationBuilder.CreateIndex(
                name: "IX_COD_REGRA",
                table: "DQ_PARAM_REGRA",
                column: "COD_REGRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE",
                table: "DQ_PARAM_REGRA_VINC",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PARAM_REGRA",
                table: "DQ_PARAM_REGRA_VINC",
                column: "COD_PARAM_REGRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_REGIONAL",
                table: "DQ_PARAM_REGRA_VINC",
                column: "COD_REGIONAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE",
                table: "DQ_REGRA_ATIVIDADE",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_REGRA",
                table: "DQ_REGRA_ATIVIDADE",
                column: "COD_REGRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_REGIONAL",
                table: "DQ_REGRA_REGIONAL",
                column: "COD_REGIONAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_REGRA",
                table: "DQ_REGRA_REGIONAL",
                column: "COD_REGRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_EMPRESA",
                table: "EMPRESA",
                column: "COD_EMPRESA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MUNICIPIO",
                table: "EMPRESA",
                column: "COD_MUNICIPIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_UF",
                table: "EMPRESA",
                column: "COD_UF");

            migrationBuilder.CreateIndex(
                name: "IX_COD_USUARIO",
                table: "EMPRESA",
                column: "COD_USUARIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ENDERECO",
                table: "ENDERECO",
                column: "COD_ENDERECO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_USUARIO",
                table: "ENDERECO",
                column: "COD_USUARIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PRODUTO",
                table: "ERVA_DANINHA",
                column: "COD_PRODUTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "ERVA_DANINHA",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "ERVA_DANINHA",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ESCOLARIDADE",
                table: "ESCOLARIDADE",
                column: "COD_ESCOLARIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FORMACAO_ACADEMICA",
                table: "ESCOLARIDADE",
                column: "COD_FORMACAO_ACADEMICA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_USUARIO",
                table: "ESCOLARIDADE",
                column: "COD_USUARIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ANIMAL",
                table: "EVENTO_SANITARIO",
                column: "COD_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_EVENTO_SANITARIO",
                table: "EVENTO_SANITARIO",
                column: "COD_TIPO_EVENTO_SANITARIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CLASSIFICACAO",
                table: "FIP_AREA",
                column: "COD_CLASSIFICACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "FIP_AREA",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_AREA",
                table: "FIP_AREA_ESTRATEGIA",
                column: "COD_AREA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ESTRATEGIA",
                table: "FIP_AREA_ESTRATEGIA",
                column: "COD_ESTRATEGIA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FIP_AREA",
                table: "FIP_ATIVIDADE_REALIZADA",
                column: "COD_FIP_AREA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_ATIVIDADE",
                table: "FIP_ATIVIDADE_REALIZADA",
                column: "COD_TIPO_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CLASSIFICACAO",
                table: "FIP_ESTRATEGIA",
                column: "COD_CLASSIFICACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ESTRATEGIA_PAI",
                table: "FIP_ESTRATEGIA",
                column: "COD_ESTRATEGIA_PAI");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FIP_AREA",
                table: "FIP_HIS_POLIGONO",
                column: "COD_FIP_AREA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FIP_POLIGONO",
                table: "FIP_HIS_POLIGONO",
                column: "COD_FIP_POLIGONO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "FIP_HIS_POLIGONO",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FIP_AREA",
                table: "FIP_POLIGONO",
                column: "COD_FIP_AREA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "FIP_POLIGONO",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_AREA",
                table: "FIP_RECOMENDACAO",
                column: "COD_AREA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_STATUS",
                table: "FIP_RECOMENDACAO",
                column: "COD_STATUS");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SUBGRUPO_RECOMENDACAO",
                table: "FIP_RECOMENDACAO",
                column: "COD_SUBGRUPO_RECOMENDACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_GRUPO",
                table: "FIP_SUBGRUPO_RECOMENDACAO",
                column: "COD_GRUPO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CLASSIFICACAO",
                table: "FIP_TIPO_ATIVIDADE",
                column: "COD_CLASSIFICACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FORMACAO_ACADEMICA",
                table: "FORMACAO_ACADEMICA",
                column: "COD_FORMACAO_ACADEMICA");

            migrationBuilder.CreateIndex(
                name: "IX_FORMS_FormularioRowId",
                table: "FORMS",
                column: "FormularioRowId");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FRUT_OPERACAO_ADUBACAO",
                table: "FRUT_ADUBACAO_CORRECAO_SOLO",
                column: "COD_FRUT_OPERACAO_ADUBACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "FRUT_ADUBACAO_CORRECAO_SOLO",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "FRUT_COLHEITA_PRODUCAO",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "FRUT_CONTROLE_PLUVIOMETRICO",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FRUT_PRAGA",
                table: "FRUT_CONTROLE_PRAGA",
                column: "COD_FRUT_PRAGA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PRODUTO",
                table: "FRUT_CONTROLE_PRAGA",
                column: "COD_PRODUTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "FRUT_CONTROLE_PRAGA",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PRODUTO",
                table: "FRUT_ERVA_DANINHA",
                column: "COD_PRODUTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "FRUT_ERVA_DANINHA",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FRUT_FINALIDADE_PODA",
                table: "FRUT_FINALIDADE_FRUT_PODA",
                column: "COD_FRUT_FINALIDADE_PODA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FRUT_PODA",
                table: "FRUT_FINALIDADE_FRUT_PODA",
                column: "COD_FRUT_PODA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FRUT_INSUMO",
                table: "FRUT_INSUMO_POS_COLHEITA",
                column: "COD_FRUT_INSUMO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FRUT_POS_COLHEITA",
                table: "FRUT_INSUMO_POS_COLHEITA",
                column: "COD_FRUT_POS_COLHEITA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "FRUT_IRRIGACAO",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_IRRIGACAO",
                table: "FRUT_IRRIGACAO",
                column: "COD_TIPO_IRRIGACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FRUT_CONTROLE_PRAGA",
                table: "FRUT_METODO_CONTROLE_PRAGA",
                column: "COD_FRUT_CONTROLE_PRAGA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FRUT_METODO",
                table: "FRUT_METODO_CONTROLE_PRAGA",
                column: "COD_FRUT_METODO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FRUT_TIPO_PODA",
                table: "FRUT_PODA",
                column: "COD_FRUT_TIPO_PODA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "FRUT_PODA",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FRUT_COLHEITA_PRODUCAO",
                table: "FRUT_POS_COLHEITA",
                column: "COD_FRUT_COLHEITA_PRODUCAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "FRUT_POS_COLHEITA",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FRUT_POS_COLHEITA",
                table: "FRUT_PROCESSO_POS_COLHEITA",
                column: "COD_FRUT_POS_COLHEITA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FRUT_PROCESSO",
                table: "FRUT_PROCESSO_POS_COLHEITA",
                column: "COD_FRUT_PROCESSO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "GARDATIX_RESULTADO_ANO_SAFRA",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO_CULTURA",
                table: "GARDATIX_RESULTADO_ANO_SAFRA",
                column: "COD_TALHAO_CULTURA");

            migrationBuilder.CreateIndex(
                name: "IX_CD_GRUPO",
                table: "GRUPO",
                column: "CD_GRUPO",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_COD_GRUPO_PAI",
                table: "GRUPO_PRODUTOS",
                column: "COD_GRUPO_PAI");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE",
                table: "GRUPO_RECOMENDACAO_ATIVIDADE",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_GRUPO_RECOMENDACAO",
                table: "GRUPO_RECOMENDACAO_ATIVIDADE",
                column: "COD_GRUPO_RECOMENDACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE_AREA",
                table: "HIS_PROPRIEDADE_AREA",
                column: "COD_PROPRIEDADE_AREA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE",
                table: "HIS_TALHAO",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ESTAGIO_TALHAO",
                table: "HIS_TALHAO",
                column: "COD_ESTAGIO_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "HIS_TALHAO",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "HIS_TALHAO",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO_PAI",
                table: "HIS_TALHAO",
                column: "COD_TALHAO_PAI");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_IRRIGACAO",
                table: "HIS_TALHAO",
                column: "COD_TIPO_IRRIGACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_HIS_TALHAO",
                table: "HIS_TALHAO_MOTIVO_ALTERACAO",
                column: "COD_HIS_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MOTIVO_ALTERACAO",
                table: "HIS_TALHAO_MOTIVO_ALTERACAO",
                column: "COD_MOTIVO_ALTERACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "HIS_VALORES_ANIMAIS",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VALORES_ANIMAIS",
                table: "HIS_VALORES_ANIMAIS",
                column: "COD_VALORES_ANIMAIS");

            migrationBuilder.CreateIndex(
                name: "RoleNameIndex",
                table: "IDENTITY_ROLE",
                column: "NormalizedName",
                unique: true,
                filter: "[NormalizedName] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_IDENTITY_ROLE_CLAIM_RoleId",
                table: "IDENTITY_ROLE_CLAIM",
                column: "RoleId");

            migrationBuilder.CreateIndex(
                name: "EmailIndex",
                table: "IDENTITY_USER",
                column: "NormalizedEmail");

            migrationBuilder.CreateIndex(
                name: "UserNameIndex",
                table: "IDENTITY_USER",
                column: "NormalizedUserName",
                unique: true,
                filter: "[NormalizedUserName] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_IDENTITY_USER_CLAIM_UserId",
                table: "IDENTITY_USER_CLAIM",
                column: "UserId");

            migrationBuilder.CreateIndex(
                name: "IX_IDENTITY_USER_LOGIN_UserId",
                table: "IDENTITY_USER_LOGIN",
                column: "UserId");

            migrationBuilder.CreateIndex(
                name: "IX_IDENTITY_USER_ROLE_RoleId",
                table: "IDENTITY_USER_ROLE",
                column: "RoleId");

            migrationBuilder.CreateIndex(
                name: "IX_COD_UNIDADE_MEDIDA",
                table: "INDICADOR",
                column: "COD_UNIDADE_MEDIDA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE",
                table: "INDICADOR_CONFIG",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_GRUPO_IN",
                table: "INDICADOR_CONFIG",
                column: "COD_GRUPO_IN");

            migrationBuilder.CreateIndex(
                name: "IX_COD_GRUPO_NOT",
                table: "INDICADOR_CONFIG",
                column: "COD_GRUPO_NOT");

            migrationBuilder.CreateIndex(
                name: "IX_COD_INDICADOR",
                table: "INDICADOR_CONFIG",
                column: "COD_INDICADOR");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ITEM_IN",
                table: "INDICADOR_CONFIG",
                column: "COD_ITEM_IN");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ITEM_NOT",
                table: "INDICADOR_CONFIG",
                column: "COD_ITEM_NOT");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SUBGRUPO_IN",
                table: "INDICADOR_CONFIG",
                column: "COD_SUBGRUPO_IN");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SUBGRUPO_NOT",
                table: "INDICADOR_CONFIG",
                column: "COD_SUBGRUPO_NOT");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE",
                table: "IR",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ITEM",
                table: "IR",
                column: "COD_ITEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROJETO",
                table: "IR",
                column: "COD_PROJETO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "IR",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TECNICO",
                table: "IR",
                column: "COD_TECNICO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_COLUNA",
                table: "IR_COLUNA",
                column: "COD_COLUNA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_IR",
                table: "IR_COLUNA",
                column: "COD_IR");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ITEM",
                table: "IR_COLUNA",
                column: "COD_ITEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "IR_COLUNA",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_IR_COLUNA",
                table: "IR_OBSERVACAO",
                column: "COD_IR_COLUNA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_USUARIO",
                table: "IR_OBSERVACAO",
                column: "COD_USUARIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "IRRIGACAO",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "IRRIGACAO",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_IRRIGACAO",
                table: "IRRIGACAO",
                column: "COD_TIPO_IRRIGACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "ISA",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_QUESTIONARIO",
                table: "ISA",
                column: "COD_QUESTIONARIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_GUIA",
                table: "ISA_GRUPO_PERGUNTA",
                column: "COD_GUIA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ISA",
                table: "ISA_ITEM",
                column: "COD_ISA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_QUESTIONARIO_ITEM",
                table: "ISA_ITEM",
                column: "COD_QUESTIONARIO_ITEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_GRUPO_PERGUNTA",
                table: "ISA_PERGUNTA",
                column: "COD_GRUPO_PERGUNTA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_PERGUNTA",
                table: "ISA_PERGUNTA",
                column: "COD_TIPO_PERGUNTA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_GUIA",
                table: "ISA_QUESTIONARIO_GUIA",
                column: "COD_GUIA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_QUESTIONARIO",
                table: "ISA_QUESTIONARIO_GUIA",
                column: "COD_QUESTIONARIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PERGUNTA",
                table: "ISA_QUESTIONARIO_ITEM",
                column: "COD_PERGUNTA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_QUESTIONARIO",
                table: "ISA_QUESTIONARIO_ITEM",
                column: "COD_QUESTIONARIO");

            migrationBuilder.CreateIndex(
                name: "IX_CD_ITEM",
                table: "ITEM",
                column: "CD_ITEM");

            migrationBuilder.CreateIndex(
                name: "IX_CD_SUBGRUPO",
                table: "ITEM",
                column: "CD_SUBGRUPO");

            migrationBuilder.CreateIndex(
                name: "IX_CD_UNIDADE_MEDIDA",
                table: "ITEM",
                column: "CD_UNIDADE_MEDIDA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ITEM",
                table: "ITEM_DETALHE",
                column: "COD_ITEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ITEM_PRINCIPAL",
                table: "ITEM_DETALHE",
                column: "COD_ITEM_PRINCIPAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "LOTE_PRODUCAO",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_INDICADOR",
                table: "META",
                column: "COD_INDICADOR");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PLANEJAMENTO",
                table: "META",
                column: "COD_PLANEJAMENTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "META",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "META",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MOTIVO_DESATIVACAO",
                table: "MOTIVO_DESATIVACAO_TALHAO",
                column: "COD_MOTIVO_DESATIVACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MOVIMENTACAO_TALHAO",
                table: "MOTIVO_DESATIVACAO_TALHAO",
                column: "COD_MOVIMENTACAO_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "MOTIVO_DESATIVACAO_TALHAO",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_MOVIMENTACAO",
                table: "MOTIVO_MOVIMENTACAO",
                column: "COD_TIPO_MOVIMENTACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ABORTO",
                table: "MOTIVOS_ABORTO",
                column: "COD_ABORTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MOTIVO",
                table: "MOTIVOS_ABORTO",
                column: "COD_MOTIVO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ANIMAL",
                table: "MOVIMENTACAO_ANIMAL",
                column: "COD_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_MOVIMENTACAO",
                table: "MOVIMENTACAO_ANIMAL",
                column: "COD_TIPO_MOVIMENTACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MOTIVO_MOVIMENTACAO",
                table: "MOVIMENTACAO_ANIMAL_MOTIVO",
                column: "COD_MOTIVO_MOVIMENTACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MOVIMENTACAO_ANIMAL",
                table: "MOVIMENTACAO_ANIMAL_MOTIVO",
                column: "COD_MOVIMENTACAO_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MOVIMENTACAO_ANIMAL_MOTIVO",
                table: "MOVIMENTACAO_ANIMAL_MOTIVO",
                column: "COD_MOVIMENTACAO_ANIMAL_MOTIVO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ESTAGIO_TALHAO",
                table: "MOVIMENTACAO_TALHAO",
                column: "COD_ESTAGIO_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "MOVIMENTACAO_TALHAO",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "MOVIMENTACAO_TALHAO",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_MOVIMENTACAO",
                table: "MOVIMENTACAO_TALHAO",
                column: "COD_TIPO_MOVIMENTACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MOVIMENTACAO_TALHAO",
                table: "MOVIMENTACAO_TALHAO_ITEM",
                column: "COD_MOVIMENTACAO_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "MOVIMENTACAO_TALHAO_ITEM",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "MOVIMENTACAO_TALHAO_STATUS",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MUNICIPIO",
                table: "MUNICIPIO",
                column: "COD_MUNICIPIO");

            migrationBuilder.CreateIndex(
                name: "IX_NUM_UF",
                table: "MUNICIPIO",
                column: "NUM_UF");

            migrationBuilder.CreateIndex(
                name: "IX_COD_HORTALICA",
                table: "OLE_HOR_UND_MEDIDA",
                column: "COD_HORTALICA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_UNIDADE_MEDIDA",
                table: "OLE_HOR_UND_MEDIDA",
                column: "COD_UNIDADE_MEDIDA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_HORTALICA",
                table: "OLE_HORTALICA",
                column: "COD_TIPO_HORTALICA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_HORTALICA",
                table: "OLE_VENDA",
                column: "COD_HORTALICA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_HORTALICA",
                table: "OLE_VENDA",
                column: "COD_TIPO_HORTALICA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_UNIDADE_MEDIDA",
                table: "OLE_VENDA",
                column: "COD_UNIDADE_MEDIDA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VENDA",
                table: "OLE_VND_VIS_COL",
                column: "COD_VENDA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VISITA_COLUNA",
                table: "OLE_VND_VIS_COL",
                column: "COD_VISITA_COLUNA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_FASE",
                table: "OV_CORTE_ANIMAL_MOVIMENTACAO",
                column: "COD_CORTE_FASE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_LOTE",
                table: "OV_CORTE_ANIMAL_MOVIMENTACAO",
                column: "COD_CORTE_LOTE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TRANSFERENCIA",
                table: "OV_CORTE_ANIMAL_MOVIMENTACAO",
                column: "COD_TRANSFERENCIA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ESPECIE",
                table: "OV_CORTE_ANIMAL_SERVICO",
                column: "COD_ESPECIE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "OV_CORTE_ANIMAL_SERVICO",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_ESTACAO_MONTA",
                table: "OV_CORTE_COBERTURA",
                column: "COD_CORTE_ESTACAO_MONTA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_LOTE",
                table: "OV_CORTE_COBERTURA",
                column: "COD_CORTE_LOTE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_COBERTURA",
                table: "OV_CORTE_COBERTURA",
                column: "COD_TIPO_COBERTURA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_LOTE",
                table: "OV_CORTE_DESMAME",
                column: "COD_CORTE_LOTE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "OV_CORTE_ESTACAO_MONTA",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "OV_CORTE_HIS_VALORES_ANIMAIS",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VALORES_ANIMAIS",
                table: "OV_CORTE_HIS_VALORES_ANIMAIS",
                column: "COD_VALORES_ANIMAIS");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_ANIMAL_CATEGORIA",
                table: "OV_CORTE_LOTE",
                column: "COD_CORTE_ANIMAL_CATEGORIA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "OV_CORTE_LOTE",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_LOTE",
                table: "OV_CORTE_MANEJO",
                column: "COD_CORTE_LOTE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_TIPO_MANEJO",
                table: "OV_CORTE_MANEJO",
                column: "COD_CORTE_TIPO_MANEJO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CORTE_LOTE",
                table: "OV_CORTE_PESAGEM",
                column: "COD_CORTE_LOTE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_PAI",
                table: "OV_CORTE_TIPO_MANEJO",
                column: "COD_TIPO_PAI");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CAT_LOTE_DESTINO",
                table: "OV_CORTE_TRANSFERENCIA",
                column: "COD_CAT_LOTE_DESTINO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CAT_LOTE_ORIGEM",
                table: "OV_CORTE_TRANSFERENCIA",
                column: "COD_CAT_LOTE_ORIGEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_LOTE_DESTINO",
                table: "OV_CORTE_TRANSFERENCIA",
                column: "COD_LOTE_DESTINO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_LOTE_ORIGEM",
                table: "OV_CORTE_TRANSFERENCIA",
                column: "COD_LOTE_ORIGEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CATEGORIA_ANIMAL",
                table: "OV_CORTE_VALORES_ANIMAIS",
                column: "COD_CATEGORIA_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "OV_CORTE_VALORES_ANIMAIS",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_COBERTURA",
                table: "OV_LEITE_ABORTO",
                column: "COD_OV_LEITE_COBERTURA");

            migrationBuilder.CreateIndex(
                name: "IX_OV_LEITE_ABORTO_RowId",
                table: "OV_LEITE_ABORTOOV_LEITE_MOTIVO_ABORTO",
                column: "OV_LEITE_ABORTO_RowId");

            migrationBuilder.CreateIndex(
                name: "IX_OV_LEITE_MOTIVO_ABORTO_RowId",
                table: "OV_LEITE_ABORTOOV_LEITE_MOTIVO_ABORTO",
                column: "OV_LEITE_MOTIVO_ABORTO_RowId");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_ANIMAL",
                table: "OV_LEITE_ANALISE_LEITE",
                column: "COD_OV_LEITE_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "OV_LEITE_ANALISE_LEITE",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_CATEGORIA_ANIMAL",
                table: "OV_LEITE_ANIMAL",
                column: "COD_OV_LEITE_CATEGORIA_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_ESPECIE",
                table: "OV_LEITE_ANIMAL",
                column: "COD_OV_LEITE_ESPECIE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_LOTE_PRODUCAO",
                table: "OV_LEITE_ANIMAL",
                column: "COD_OV_LEITE_LOTE_PRODUCAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_PARTO",
                table: "OV_LEITE_ANIMAL",
                column: "COD_OV_LEITE_PARTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_RACA",
                table: "OV_LEITE_ANIMAL",
                column: "COD_OV_LEITE_RACA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_SITUACAO_COBERTURA",
                table: "OV_LEITE_ANIMAL",
                column: "COD_OV_LEITE_SITUACAO_COBERTURA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_TIPO_USO",
                table: "OV_LEITE_ANIMAL",
                column: "COD_OV_LEITE_TIPO_USO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "OV_LEITE_ANIMAL",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_ANALISE_LEITE",
                table: "OV_LEITE_CMT",
                column: "COD_OV_LEITE_ANALISE_LEITE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_ANIMAL",
                table: "OV_LEITE_CMT",
                column: "COD_OV_LEITE_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FEMEA",
                table: "OV_LEITE_COBERTURA",
                column: "COD_FEMEA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FEMEA_DOADORA",
                table: "OV_LEITE_COBERTURA",
                column: "COD_FEMEA_DOADORA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MACHO",
                table: "OV_LEITE_COBERTURA",
                column: "COD_MACHO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_SITUACAO_COBERTURA",
                table: "OV_LEITE_COBERTURA",
                column: "COD_OV_LEITE_SITUACAO_COBERTURA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_ANIMAL",
                table: "OV_LEITE_CONTROLE_LEITEIRO",
                column: "COD_OV_LEITE_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_ANIMAL",
                table: "OV_LEITE_EVENTO_SANITARIO",
                column: "COD_OV_LEITE_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_TIPO_EVENTO_SANITARIO",
                table: "OV_LEITE_EVENTO_SANITARIO",
                column: "COD_OV_LEITE_TIPO_EVENTO_SANITARIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_VALORES_ANIMAIS",
                table: "OV_LEITE_HIS_VALORES_ANIMAIS",
                column: "COD_OV_LEITE_VALORES_ANIMAIS");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "OV_LEITE_HIS_VALORES_ANIMAIS",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "OV_LEITE_LOTE_PRODUCAO",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_TIPO_MOVIMENTACAO",
                table: "OV_LEITE_MOTIVO_MOVIMENTACAO",
                column: "COD_OV_LEITE_TIPO_MOVIMENTACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ABORTO",
                table: "OV_LEITE_MOTIVOS_ABORTO",
                column: "COD_ABORTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MOTIVO",
                table: "OV_LEITE_MOTIVOS_ABORTO",
                column: "COD_MOTIVO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_ANIMAL",
                table: "OV_LEITE_MOVIMENTACAO_ANIMAL",
                column: "COD_OV_LEITE_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_TIPO_MOVIMENTACAO",
                table: "OV_LEITE_MOVIMENTACAO_ANIMAL",
                column: "COD_OV_LEITE_TIPO_MOVIMENTACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MOTIVO_MOVIMENTACAO",
                table: "OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO",
                column: "COD_MOTIVO_MOVIMENTACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MOVIMENTACAO_ANIMAL",
                table: "OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO",
                column: "COD_MOVIMENTACAO_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MOVIMENTACAO_ANIMAL_MOTIVO",
                table: "OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO",
                column: "COD_OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MAE",
                table: "OV_LEITE_PARTO",
                column: "COD_MAE");

            migrationBuilder.CreateIndex(
                name: "IX_ROWID",
                table: "OV_LEITE_PARTO",
                column: "ROWID");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_ANIMAL",
                table: "OV_LEITE_PESAGEM",
                column: "COD_OV_LEITE_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_ESPECIE",
                table: "OV_LEITE_RACA",
                column: "COD_OV_LEITE_ESPECIE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_ANIMAL",
                table: "OV_LEITE_SECAGEM",
                column: "COD_OV_LEITE_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_ANIMAL",
                table: "OV_LEITE_SEMEN",
                column: "COD_OV_LEITE_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "OV_LEITE_TIPO_EVENTO_SANITARIO",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_OV_LEITE_CATEGORIA_ANIMAL",
                table: "OV_LEITE_VALORES_ANIMAIS",
                column: "COD_OV_LEITE_CATEGORIA_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "OV_LEITE_VALORES_ANIMAIS",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MAE",
                table: "PARTO",
                column: "COD_MAE");

            migrationBuilder.CreateIndex(
                name: "IX_ROWID",
                table: "PARTO",
                column: "ROWID");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ANIMAL",
                table: "PESAGEM",
                column: "COD_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_LOTE",
                table: "PISCI_BIOMETRIA",
                column: "COD_LOTE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_LOTE",
                table: "PISCI_DESPESCA",
                column: "COD_LOTE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ESPECIE",
                table: "PISCI_LOTE",
                column: "COD_ESPECIE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "PISCI_LOTE",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SISTEMA_PROD",
                table: "PISCI_LOTE",
                column: "COD_SISTEMA_PROD");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROD_COMERCIALIZACAO",
                table: "PISCI_PRODUTO_COMERCIALIZACAO",
                column: "COD_PROD_COMERCIALIZACAO",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_COD_SISTEMA_PROD",
                table: "PISCI_SISTEMA_PROD",
                column: "COD_SISTEMA_PROD",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CD_UNIDADE_MEDIDA",
                table: "PLANEJAMENTO",
                column: "CD_UNIDADE_MEDIDA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE",
                table: "PLANEJAMENTO",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PRODUTOR",
                table: "PLANEJAMENTO",
                column: "COD_PRODUTOR");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROJETO",
                table: "PLANEJAMENTO",
                column: "COD_PROJETO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "PLANEJAMENTO",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SITUACAO_PLANEJAMENTO",
                table: "PLANEJAMENTO",
                column: "COD_SITUACAO_PLANEJAMENTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO_CULTURA",
                table: "PLANEJAMENTO",
                column: "COD_TALHAO_CULTURA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TECNICO",
                table: "PLANEJAMENTO",
                column: "COD_TECNICO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PLANEJAMENTO",
                table: "PLANEJAMENTO_JUSTIFICATIVA",
                column: "COD_PLANEJAMENTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_META",
                table: "PLANO_ACAO",
                column: "COD_META");

            migrationBuilder.CreateIndex(
                name: "IX_COD_STATUS",
                table: "PLANO_ACAO",
                column: "COD_STATUS");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FINALIDADE_PODA",
                table: "PODA",
                column: "COD_FINALIDADE_PODA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "PODA",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "PODA",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_PODA",
                table: "PODA",
                column: "COD_TIPO_PODA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROCESSAMENTO",
                table: "POS_COLHEITA",
                column: "COD_PROCESSAMENTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "POS_COLHEITA",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SECAGEM",
                table: "POS_COLHEITA",
                column: "COD_SECAGEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "POS_COLHEITA",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PRODUTO",
                table: "PRAGA_DOENCA",
                column: "COD_PRODUTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "PRAGA_DOENCA",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "PRAGA_DOENCA",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "PRODUCAO",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "PRODUCAO",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_GRUPO_PRODUTOS",
                table: "PRODUTO",
                column: "COD_GRUPO_PRODUTOS");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PRINCIPIO_ATIVO",
                table: "PRODUTO",
                column: "COD_PRINCIPIO_ATIVO");

            migrationBuilder.CreateIndex(
                name: "IX_CD_PROJETO",
                table: "PROJETO",
                column: "CD_PROJETO");

            migrationBuilder.CreateIndex(
                name: "IX_PROJETO_ATIVIDADE_COD_ATIVIDADE",
                table: "PROJETO_ATIVIDADE",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_PROJETO_ATIVIDADE_COD_PROJETO",
                table: "PROJETO_ATIVIDADE",
                column: "COD_PROJETO");

            migrationBuilder.CreateIndex(
                name: "IX_CD_MUNICIPIO",
                table: "PROPRIEDADE",
                column: "CD_MUNICIPIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CULTURA_PRINCIPAL",
                table: "PROPRIEDADE",
                column: "COD_CULTURA_PRINCIPAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROD_COMERCIALIZACAO",
                table: "PROPRIEDADE",
                column: "COD_PROD_COMERCIALIZACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SISTEMA_PROD",
                table: "PROPRIEDADE",
                column: "COD_SISTEMA_PROD");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_ENDERECO",
                table: "PROPRIEDADE",
                column: "COD_TIPO_ENDERECO");

            migrationBuilder.CreateIndex(
                name: "IX_NUM_UF",
                table: "PROPRIEDADE",
                column: "NUM_UF");

            migrationBuilder.CreateIndex(
                name: "IX_PROPRIEDADE_CD_REGIONAL",
                table: "PROPRIEDADE",
                column: "CD_REGIONAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "PROPRIEDADE_AREA",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_CD_ATIVIDADE",
                table: "PROPRIEDADE_ATIVIDADE",
                column: "CD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_CD_PROPRIEDADE",
                table: "PROPRIEDADE_ATIVIDADE",
                column: "CD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CULTURA",
                table: "PROPRIEDADE_CULTURA_SECUNDARIA",
                column: "COD_CULTURA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "PROPRIEDADE_CULTURA_SECUNDARIA",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_CD_PROJETO",
                table: "PROPRIEDADE_PROJETO",
                column: "CD_PROJETO");

            migrationBuilder.CreateIndex(
                name: "IX_CD_PROPRIEDADE",
                table: "PROPRIEDADE_PROJETO",
                column: "CD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_CD_PROPRIEDADE_PROJETO",
                table: "PROPRIEDADE_PROJETO",
                column: "CD_PROPRIEDADE_PROJETO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE",
                table: "PROPRIEDADE_TECNICO",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_COORDENADOR_AREA",
                table: "PROPRIEDADE_TECNICO",
                column: "COD_COORDENADOR_AREA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PRODUTOR",
                table: "PROPRIEDADE_TECNICO",
                column: "COD_PRODUTOR");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROJETO",
                table: "PROPRIEDADE_TECNICO",
                column: "COD_PROJETO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "PROPRIEDADE_TECNICO",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_USUARIO_SUPERVISOR",
                table: "PROPRIEDADE_TECNICO",
                column: "COD_USUARIO_SUPERVISOR");

            migrationBuilder.CreateIndex(
                name: "IX_COD_USUARIO_TECNICO",
                table: "PROPRIEDADE_TECNICO",
                column: "COD_USUARIO_TECNICO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE_USUARIO",
                table: "PROPRIEDADE_USUARIO",
                column: "COD_PROPRIEDADE_USUARIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE_USUARIO_CATEGORIA",
                table: "PROPRIEDADE_USUARIO",
                columns: new[] { "COD_PROPRIEDADE", "COD_USUARIO", "COD_CATEGORIA", "COD_PROJETO" },
                unique: true,
                filter: "[COD_PROJETO] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_FUNCAO",
                table: "PROPRIEDADE_USUARIO",
                column: "COD_TIPO_FUNCAO");

            migrationBuilder.CreateIndex(
                name: "IX_PROPRIEDADE_USUARIO_COD_CATEGORIA",
                table: "PROPRIEDADE_USUARIO",
                column: "COD_CATEGORIA");

            migrationBuilder.CreateIndex(
                name: "IX_PROPRIEDADE_USUARIO_COD_PROJETO",
                table: "PROPRIEDADE_USUARIO",
                column: "COD_PROJETO");

            migrationBuilder.CreateIndex(
                name: "IX_PROPRIEDADE_USUARIO_COD_USUARIO",
                table: "PROPRIEDADE_USUARIO",
                column: "COD_USUARIO");

            migrationBuilder.CreateIndex(
                name: "IX_QUESTIONS_FormsRowId",
                table: "QUESTIONS",
                column: "FormsRowId");

            migrationBuilder.CreateIndex(
                name: "IX_QUESTIONS_InputPropRowId",
                table: "QUESTIONS",
                column: "InputPropRowId");

            migrationBuilder.CreateIndex(
                name: "IX_QUESTIONS_OptionsRowId",
                table: "QUESTIONS",
                column: "OptionsRowId");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ITEM",
                table: "RATEIO",
                column: "COD_ITEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VISITA",
                table: "RATEIO",
                column: "COD_VISITA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_RATEIO_ITEM",
                table: "RATEIO_ITEM_OBSERVACAO",
                column: "COD_RATEIO_ITEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_USUARIO",
                table: "RATEIO_ITEM_OBSERVACAO",
                column: "COD_USUARIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_FIP_AREA",
                table: "RATEIO_ITEMS",
                column: "COD_FIP_AREA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_RATEIO",
                table: "RATEIO_ITEMS",
                column: "COD_RATEIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "RATEIO_ITEMS",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "RATEIO_ITEMS",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO_CULTURA",
                table: "RATEIO_ITEMS",
                column: "COD_TALHAO_CULTURA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_GRUPO_RECOMENDACAO",
                table: "RECOMENDACAO",
                column: "COD_GRUPO_RECOMENDACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_INDICADOR",
                table: "REL_VISITA_INDICADOR",
                column: "COD_INDICADOR");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "REL_VISITA_INDICADOR",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VISITA",
                table: "REL_VISITA_INDICADOR",
                column: "COD_VISITA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_GRUPO_RECOMENDACAO",
                table: "REL_VISITA_RECOMENDACAO",
                column: "COD_GRUPO_RECOMENDACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_INDICADOR",
                table: "REL_VISITA_RECOMENDACAO",
                column: "COD_INDICADOR");

            migrationBuilder.CreateIndex(
                name: "IX_COD_REL_VIS_SITUACAO_RECOMENDACAO",
                table: "REL_VISITA_RECOMENDACAO",
                column: "COD_REL_VIS_SITUACAO_RECOMENDACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VISITA",
                table: "REL_VISITA_RECOMENDACAO",
                column: "COD_VISITA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "RENDIMENTO",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "RENDIMENTO",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "RoleNameIndex",
                table: "ROLE",
                column: "NAME",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE",
                table: "SAFRA",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CULTURA",
                table: "SAFRA",
                column: "COD_CULTURA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_REGIONAL",
                table: "SAFRA",
                column: "COD_REGIONAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ANIMAL",
                table: "SECAGEM",
                column: "COD_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ANIMAL",
                table: "SEMEN",
                column: "COD_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SITUACAO_VISITA",
                table: "SITUACAO_VISITA",
                column: "COD_SITUACAO_VISITA",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CD_GRUPO",
                table: "SUBGRUPO",
                column: "CD_GRUPO");

            migrationBuilder.CreateIndex(
                name: "IX_CD_SUBGRUPO",
                table: "SUBGRUPO",
                column: "CD_SUBGRUPO",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE",
                table: "TALHAO",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ESTAGIO_TALHAO",
                table: "TALHAO",
                column: "COD_ESTAGIO_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "TALHAO",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SAFRA",
                table: "TALHAO",
                column: "COD_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO_PAI",
                table: "TALHAO",
                column: "COD_TALHAO_PAI");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_IRRIGACAO",
                table: "TALHAO",
                column: "COD_TIPO_IRRIGACAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ANO_SAFRA",
                table: "TALHAO_CULTURA",
                column: "COD_ANO_SAFRA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CULTURA",
                table: "TALHAO_CULTURA",
                column: "COD_CULTURA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TALHAO",
                table: "TALHAO_CULTURA",
                column: "COD_TALHAO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "TANQUE",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TELEFONE",
                table: "TELEFONE",
                column: "COD_TELEFONE",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_TELEFONE",
                table: "TELEFONE",
                column: "COD_TIPO_TELEFONE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_USUARIO",
                table: "TELEFONE",
                column: "COD_USUARIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "TIPO_ACAO",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_CAMPO",
                table: "TIPO_CAMPO",
                column: "COD_TIPO_CAMPO",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CD_TIPO_COLUNA",
                table: "TIPO_COLUNA",
                column: "CD_TIPO_COLUNA",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_ENDERECO",
                table: "TIPO_ENDERECO",
                column: "COD_TIPO_ENDERECO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "TIPO_EVENTO_SANITARIO",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_CD_TIPO_FUNCAO",
                table: "TIPO_FUNCAO",
                column: "CD_TIPO_FUNCAO",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_COD_TIPO_TELEFONE",
                table: "TIPO_TELEFONE",
                column: "COD_TIPO_TELEFONE",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_NUM_UF",
                table: "UNIDADE_FEDERACAO",
                column: "NUM_UF",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_CD_UNIDADE_MEDIDA",
                table: "UNIDADE_MEDIDA",
                column: "CD_UNIDADE_MEDIDA",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_USER_ID",
                table: "USER_CLAIMS",
                column: "USER_ID");

            migrationBuilder.CreateIndex(
                name: "IX_USER_ID",
                table: "USER_LOGINS",
                column: "USER_ID");

            migrationBuilder.CreateIndex(
                name: "IX_ROLE_ID",
                table: "USER_ROLES",
                column: "ROLE_ID");

            migrationBuilder.CreateIndex(
                name: "IX_USER_ID",
                table: "USER_ROLES",
                column: "USER_ID");

            migrationBuilder.CreateIndex(
                name: "UserNameIndex",
                table: "USUARIO",
                column: "USERNAME",
                unique: true,
                filter: "[USERNAME] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CATEGORIA",
                table: "USUARIO_CATEGORIA",
                column: "COD_CATEGORIA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_USUARIO",
                table: "USUARIO_CATEGORIA",
                column: "COD_USUARIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ESTADO_CIVIL",
                table: "USUARIO1",
                column: "COD_ESTADO_CIVIL");

            migrationBuilder.CreateIndex(
                name: "IX_COD_MUNICIPIO_NASCIMENTO",
                table: "USUARIO1",
                column: "COD_MUNICIPIO_NASCIMENTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_UF_NASCIMENTO",
                table: "USUARIO1",
                column: "COD_UF_NASCIMENTO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_CATEGORIA_ANIMAL",
                table: "VALORES_ANIMAIS",
                column: "COD_CATEGORIA_ANIMAL");

            migrationBuilder.CreateIndex(
                name: "IX_PROPRIEDADE_RowId",
                table: "VALORES_ANIMAIS",
                column: "PROPRIEDADE_RowId");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ATIVIDADE",
                table: "VISITA",
                column: "COD_ATIVIDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PRODUTOR",
                table: "VISITA",
                column: "COD_PRODUTOR");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROJETO",
                table: "VISITA",
                column: "COD_PROJETO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "VISITA",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SITUACAO_REL_VISITA",
                table: "VISITA",
                column: "COD_SITUACAO_REL_VISITA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SITUACAO_VISITA",
                table: "VISITA",
                column: "COD_SITUACAO_VISITA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_TECNICO",
                table: "VISITA",
                column: "COD_TECNICO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VISITA",
                table: "VISITA",
                column: "COD_VISITA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "VISITA_CALENDARIO",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_ID",
                table: "VISITA_CALENDARIO",
                column: "ID",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_COD_PROPRIEDADE",
                table: "VISITA_COLUNA",
                column: "COD_PROPRIEDADE");

            migrationBuilder.CreateIndex(
                name: "IX_COD_SITUACAO_VISITA",
                table: "VISITA_COLUNA",
                column: "COD_SITUACAO_VISITA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VISITA_COLUNA",
                table: "VISITA_COLUNA",
                column: "COD_VISITA_COLUNA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VISITA_COLUNA_ITEM",
                table: "VISITA_COLUNA",
                columns: new[] { "COD_VISITA", "COD_COLUNA", "COD_ITEM" });

            migrationBuilder.CreateIndex(
                name: "IX_COD_VISITA_COLUNA_ORI",
                table: "VISITA_COLUNA",
                column: "COD_VISITA_COLUNA_ORI");

            migrationBuilder.CreateIndex(
                name: "IX_RATEIO_RowId",
                table: "VISITA_COLUNA",
                column: "RATEIO_RowId");

            migrationBuilder.CreateIndex(
                name: "IX_VISITA_COLUNA_COD_COLUNA",
                table: "VISITA_COLUNA",
                column: "COD_COLUNA");

            migrationBuilder.CreateIndex(
                name: "IX_VISITA_COLUNA_COD_ITEM",
                table: "VISITA_COLUNA",
                column: "COD_ITEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VISITA",
                table: "VISITA_INDICADOR_APICULTURA",
                column: "COD_VISITA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_ITEM",
                table: "VISITA_OBSERVACAO",
                column: "COD_ITEM");

            migrationBuilder.CreateIndex(
                name: "IX_COD_USUARIO",
                table: "VISITA_OBSERVACAO",
                column: "COD_USUARIO");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VISITA",
                table: "VISITA_OBSERVACAO",
                column: "COD_VISITA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VISITA_COLUNA",
                table: "VISITA_OBSERVACAO",
                column: "COD_VISITA_COLUNA");

            migrationBuilder.CreateIndex(
                name: "IX_COD_VISITA_OBSERVACAO",
                table: "VISITA_OBSERVACAO",
                column: "COD_VISITA_OBSERVACAO");

            migrationBuilder.AddForeignKey(
                name: "FK_dbo.ABORTO_dbo.COBERTURA_COD_COBERTURA",
                table: "ABORTO",
                column: "COD_COBERTURA",
                principalTable: "COBERTURA",
                principalColumn: "ROWID",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_dbo.ANALISE_LEITE_dbo.ANIMAL_COD_ANIMAL",
                table: "ANALISE_LEITE",
                column: "COD_ANIMAL",
                principalTable: "ANIMAL",
                principalColumn: "ROWID");

            migrationBuilder.AddForeignKey(
                name: "FK_dbo.ANIMAL_dbo.PARTO_COD_PARTO",
                table: "ANIMAL",
                column: "COD_PARTO",
                principalTable: "PARTO",
                principalColumn: "ROWID");

            migrationBuilder.AddForeignKey(
                name: "FK_dbo.OV_LEITE_ABORTO_dbo.OV_LEITE_COBERTURA_COD_OV_LEITE_COBERTURA",
                table: "OV_LEITE_ABORTO",
                column: "COD_OV_LEITE_COBERTURA",
                principalTable: "OV_LEITE_COBERTURA",
                principalColumn: "ROWID",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_dbo.OV_LEITE_ANALISE_LEITE_dbo.OV_LEITE_ANIMAL_COD_OV_LEITE_ANIMAL",
                table: "OV_LEITE_ANALISE_LEITE",
                column: "COD_OV_LEITE_ANIMAL",
                principalTable: "OV_LEITE_ANIMAL",
                principalColumn: "ROWID");

            migrationBuilder.AddForeignKey(
                name: "FK_dbo.OV_LEITE_ANIMAL_dbo.OV_LEITE_PARTO_COD_OV_LEITE_PARTO",
                table: "OV_LEITE_ANIMAL",
                column: "COD_OV_LEITE_PARTO",
                principalTable: "OV_LEITE_PARTO",
                principalColumn: "ROWID");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down must undo the schema in reverse dependency order, because SQL Server refuses to
            // drop a table that a foreign key in another table still references. The first six
            // steps drop constraints that would otherwise block the table drops whatever order
            // they came in. The birth tables reference the breeding and animal tables, and those
            // tables are dropped before the birth tables further down. Keep these constraint drops
            // ahead of every DropTable call.
            migrationBuilder.DropForeignKey(
                name: "FK_dbo.PARTO_dbo.COBERTURA_ROWID",
                table: "PARTO");

            // The mother-animal key on PARTO points at ANIMAL. ANIMAL is dropped before PARTO near
            // the end of this method, so the constraint has to be gone by then. If it were still
            // in place, the ANIMAL drop would fail and leave the schema half removed.
            migrationBuilder.DropForeignKey(
                name: "FK_dbo.PARTO_dbo.ANIMAL_COD_MAE",
                table: "PARTO");

            // The animal and production-lot tables in the OV_LEITE group reference PROPRIEDADE.
            // That table is dropped before them near the end of this method, so both keys are
            // dropped here first. Without that, the drop of PROPRIEDADE would be rejected.
            migrationBuilder.DropForeignKey(
                name: "FK_dbo.OV_LEITE_ANIMAL_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                table: "OV_LEITE_ANIMAL");

            migrationBuilder.DropForeignKey(
                name: "FK_dbo.OV_LEITE_LOTE_PRODUCAO_dbo.PROPRIEDADE_COD_PROPRIEDADE",
                table: "OV_LEITE_LOTE_PRODUCAO");

            // OV_LEITE_PARTO references both OV_LEITE_COBERTURA and OV_LEITE_ANIMAL. Both of those
            // are dropped before OV_LEITE_PARTO at the bottom of this method, so their keys have
            // to be released here.
            migrationBuilder.DropForeignKey(
                name: "FK_dbo.OV_LEITE_PARTO_dbo.OV_LEITE_COBERTURA_ROWID",
                table: "OV_LEITE_PARTO");

            migrationBuilder.DropForeignKey(
                name: "FK_dbo.OV_LEITE_PARTO_dbo.OV_LEITE_ANIMAL_COD_MAE",
                table: "OV_LEITE_PARTO");

            // The table drops below run from dependents to the tables they reference. The leaf and
            // link tables come first, then history and detail tables, then the lookup and root
            // tables such as MUNICIPIO, REGIONAL and UNIDADE_FEDERACAO near the end. Moving a
            // referenced table above a table that points to it makes that drop fail. A new table
            // therefore has to be dropped before anything it references.
            migrationBuilder.DropTable(
                name: "ACAO");

            migrationBuilder.DropTable(
                name: "ACAO_HIS");

            migrationBuilder.DropTable(
                name: "ADUBACAO_CORRECAO_SOLO");

            migrationBuilder.DropTable(
                name: "GARDATIX_RESULTADO_ANO_SAFRA");

            migrationBuilder.DropTable(
                name: "ANALISE_CONSISTENCIA");

            migrationBuilder.DropTable(
                name: "ANALISE_SWOT");

            migrationBuilder.DropTable(
                name: "ANALISE_SWOT_HIS");

            migrationBuilder.DropTable(
                name: "ATIVIDADE_CULTURA");

            migrationBuilder.DropTable(
                name: "ATIVIDADE_INDICADOR");

            migrationBuilder.DropTable(
                name: "ATIVIDADE_ITEM");

            migrationBuilder.DropTable(
                name: "ATIVIDADE_SUBGRUPO");

            migrationBuilder.DropTable(
                name: "CMS_DESTINATARIO");

            migrationBuilder.DropTable(
                name: "CMS_VERIFICACAO_DATAQUALITY");

            migrationBuilder.DropTable(
                name: "CMT");

            migrationBuilder.DropTable(
                name: "COLHEITA");

            migrationBuilder.DropTable(
                name: "COMERCIALIZACAO");

            migrationBuilder.DropTable(
                name: "CONTROLE_LEITEIRO");

            migrationBuilder.DropTable(
                name: "CONTROLE_PLUVIOMETRICO");

            migrationBuilder.DropTable(
                name: "CONVERSAO");

            migrationBuilder.DropTable(
                name: "CORTE_ANIMAL_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "CORTE_COBERTURA");

            migrationBuilder.DropTable(
                name: "CORTE_DESMAME");

            migrationBuilder.DropTable(
                name: "CORTE_HIS_VALORES_ANIMAIS");

            migrationBuilder.DropTable(
                name: "CORTE_MANEJO");

            migrationBuilder.DropTable(
                name: "CORTE_MOV_ANIMAL_SERVICO_MOTIVO");

            migrationBuilder.DropTable(
                name: "CORTE_PESAGEM");

            migrationBuilder.DropTable(
                name: "CORTE_TIPO_MOVIMENTO");

            migrationBuilder.DropTable(
                name: "DATA");

            // This name is passed exactly as written, so the table it removes is the one whose
            // name is this literal string. It is a separate table from USUARIO_CATEGORIA, which is
            // dropped further down.
            migrationBuilder.DropTable(
                name: "dbo.USUARIO_CATEGORIA_");

            migrationBuilder.DropTable(
                name: "DEPENDS_ON");

            migrationBuilder.DropTable(
                name: "DQ_PARAM_REGRA_VINC");

            migrationBuilder.DropTable(
                name: "DQ_REGRA_ATIVIDADE");

            migrationBuilder.DropTable(
                name: "DQ_REGRA_REGIONAL");

            migrationBuilder.DropTable(
                name: "EMPRESA");

            migrationBuilder.DropTable(
                name: "ENDERECO");

            migrationBuilder.DropTable(
                name: "ERVA_DANINHA");

            migrationBuilder.DropTable(
                name: "ESCOLARIDADE");

            migrationBuilder.DropTable(
                name: "EVENTO_SANITARIO");

            migrationBuilder.DropTable(
                name: "FIP_AREA_ESTRATEGIA");

            migrationBuilder.DropTable(
                name: "FIP_ATIVIDADE_REALIZADA");

            migrationBuilder.DropTable(
                name: "FIP_HIS_POLIGONO");

            migrationBuilder.DropTable(
                name: "FIP_RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "FRUT_ADUBACAO_CORRECAO_SOLO");

            migrationBuilder.DropTable(
                name: "FRUT_CONTROLE_PLUVIOMETRICO");

            migrationBuilder.DropTable(
                name: "FRUT_ERVA_DANINHA");

            migrationBuilder.DropTable(
                name: "FRUT_FINALIDADE_FRUT_PODA");

            migrationBuilder.DropTable(
                name: "FRUT_INSUMO_POS_COLHEITA");

            migrationBuilder.DropTable(
                name: "FRUT_IRRIGACAO");

            migrationBuilder.DropTable(
                name: "FRUT_METODO_CONTROLE_PRAGA");

            migrationBuilder.DropTable(
                name: "FRUT_PROCESSO_POS_COLHEITA");

            migrationBuilder.DropTable(
                name: "GRUPO_RECOMENDACAO_ATIVIDADE");

            migrationBuilder.DropTable(
                name: "HIS_PROPRIEDADE_AREA");

            migrationBuilder.DropTable(
                name: "HIS_TALHAO_MOTIVO_ALTERACAO");

            migrationBuilder.DropTable(
                name: "HIS_VALORES_ANIMAIS");

            // The IDENTITY_* claim, login, role and token tables come here, ahead of IDENTITY_ROLE
            // and IDENTITY_USER further down. Each of them references one of those two parent
            // tables.
            migrationBuilder.DropTable(
                name: "IDENTITY_ROLE_CLAIM");

            migrationBuilder.DropTable(
                name: "IDENTITY_USER_CLAIM");

            migrationBuilder.DropTable(
                name: "IDENTITY_USER_LOGIN");

            migrationBuilder.DropTable(
                name: "IDENTITY_USER_ROLE");

            migrationBuilder.DropTable(
                name: "IDENTITY_USER_TOKEN");

            migrationBuilder.DropTable(
                name: "INDICADOR_CONFIG");

            migrationBuilder.DropTable(
                name: "INFO_SINCRONIZACAO");

            migrationBuilder.DropTable(
                name: "IR_OBSERVACAO");

            migrationBuilder.DropTable(
                name: "IRRIGACAO");

            migrationBuilder.DropTable(
                name: "ISA_ITEM");

            migrationBuilder.DropTable(
                name: "ISA_QUESTIONARIO_GUIA");

            migrationBuilder.DropTable(
                name: "ITEM_DETALHE");

            migrationBuilder.DropTable(
                name: "META_HIS");

            migrationBuilder.DropTable(
                name: "MOTIVO_DESATIVACAO_TALHAO");

            migrationBuilder.DropTable(
                name: "MOTIVOS_ABORTO");

            migrationBuilder.DropTable(
                name: "MOVIMENTACAO_ANIMAL_MOTIVO");

            migrationBuilder.DropTable(
                name: "MOVIMENTACAO_TALHAO_ITEM");

            migrationBuilder.DropTable(
                name: "MOVIMENTACAO_TALHAO_STATUS");

            migrationBuilder.DropTable(
                name: "OLE_HOR_UND_MEDIDA");

            migrationBuilder.DropTable(
                name: "OLE_VND_VIS_COL");

            migrationBuilder.DropTable(
                name: "OV_CORTE_ANIMAL_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "OV_CORTE_ANIMAL_SERVICO");

            migrationBuilder.DropTable(
                name: "OV_CORTE_COBERTURA");

            migrationBuilder.DropTable(
                name: "OV_CORTE_DESMAME");

            migrationBuilder.DropTable(
                name: "OV_CORTE_HIS_VALORES_ANIMAIS");

            migrationBuilder.DropTable(
                name: "OV_CORTE_MANEJO");

            migrationBuilder.DropTable(
                name: "OV_CORTE_PESAGEM");

            migrationBuilder.DropTable(
                name: "OV_CORTE_TIPO_MOVIMENTO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_ABORTOOV_LEITE_MOTIVO_ABORTO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_CMT");

            migrationBuilder.DropTable(
                name: "OV_LEITE_CONTROLE_LEITEIRO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_EVENTO_SANITARIO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_HIS_VALORES_ANIMAIS");

            migrationBuilder.DropTable(
                name: "OV_LEITE_MOTIVOS_ABORTO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_MOVIMENTACAO_ANIMAL_MOTIVO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_PESAGEM");

            migrationBuilder.DropTable(
                name: "OV_LEITE_SECAGEM");

            migrationBuilder.DropTable(
                name: "OV_LEITE_SEMEN");

            migrationBuilder.DropTable(
                name: "OV_LEITE_TIPO_OPERACAO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "PESAGEM");

            migrationBuilder.DropTable(
                name: "PISCI_BIOMETRIA");

            migrationBuilder.DropTable(
                name: "PISCI_DESPESCA");

            migrationBuilder.DropTable(
                name: "PLANEJAMENTO_HIS");

            migrationBuilder.DropTable(
                name: "PLANEJAMENTO_JUSTIFICATIVA");

            migrationBuilder.DropTable(
                name: "PLANO_ACAO");

            migrationBuilder.DropTable(
                name: "PODA");

            migrationBuilder.DropTable(
                name: "POS_COLHEITA");

            migrationBuilder.DropTable(
                name: "PRAGA_DOENCA");

            migrationBuilder.DropTable(
                name: "PRODUCAO");

            migrationBuilder.DropTable(
                name: "PROJETO_ATIVIDADE");

            migrationBuilder.DropTable(
                name: "PROPRIEDADE_ATIVIDADE");

            migrationBuilder.DropTable(
                name: "PROPRIEDADE_CULTURA_SECUNDARIA");

            migrationBuilder.DropTable(
                name: "PROPRIEDADE_PROJETO");

            migrationBuilder.DropTable(
                name: "PROPRIEDADE_TECNICO");

            migrationBuilder.DropTable(
                name: "PROPRIEDADE_USUARIO");

            migrationBuilder.DropTable(
                name: "RATEIO_ITEM_OBSERVACAO");

            migrationBuilder.DropTable(
                name: "RATEIO_ITEM_ONLINE");

            migrationBuilder.DropTable(
                name: "RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "REL_VISITA_INDICADOR");

            migrationBuilder.DropTable(
                name: "REL_VISITA_RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "RENDIMENTO");

            migrationBuilder.DropTable(
                name: "SECAGEM");

            migrationBuilder.DropTable(
                name: "SEMEN");

            migrationBuilder.DropTable(
                name: "TELEFONE");

            migrationBuilder.DropTable(
                name: "TIPO_CAMPO");

            migrationBuilder.DropTable(
                name: "TIPO_FORRAGEIRA");

            migrationBuilder.DropTable(
                name: "TIPO_OPERACAO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "TIPO_POS_COLHEITA");

            // The USER_CLAIMS, USER_LOGINS and USER_ROLES tables are dropped before ROLE and
            // USUARIO further down, which they reference.
            migrationBuilder.DropTable(
                name: "USER_CLAIMS");

            migrationBuilder.DropTable(
                name: "USER_LOGINS");

            migrationBuilder.DropTable(
                name: "USER_ROLES");

            migrationBuilder.DropTable(
                name: "USUARIO_CATEGORIA");

            migrationBuilder.DropTable(
                name: "USUARIO1");

            migrationBuilder.DropTable(
                name: "VERSAO_CONFIG");

            migrationBuilder.DropTable(
                name: "VISITA_CALENDARIO");

            migrationBuilder.DropTable(
                name: "VISITA_INDICADOR_APICULTURA");

            migrationBuilder.DropTable(
                name: "VISITA_INDICADOR_CORTE");

            migrationBuilder.DropTable(
                name: "VISITA_INDICADOR_LEITE");

            migrationBuilder.DropTable(
                name: "VISITA_INDICADOR_OV_CORTE");

            migrationBuilder.DropTable(
                name: "VISITA_INDICADOR_OV_LEITE");

            // From this point the drops move on to tables that the earlier drops referenced, such
            // as lookup types, parent groups and headers. Those are only free to go once the rows
            // pointing at them are gone.
            migrationBuilder.DropTable(
                name: "TIPO_ACAO");

            migrationBuilder.DropTable(
                name: "OPERACAO_ADUBACAO");

            migrationBuilder.DropTable(
                name: "TIPO_FATOR_SWOT");

            migrationBuilder.DropTable(
                name: "CMS_MENSAGEM");

            migrationBuilder.DropTable(
                name: "ANALISE_LEITE");

            migrationBuilder.DropTable(
                name: "TIPO_COLHEITA");

            migrationBuilder.DropTable(
                name: "TIPO_CAFE");

            migrationBuilder.DropTable(
                name: "CORTE_FASE");

            migrationBuilder.DropTable(
                name: "CORTE_TRANSFERENCIA");

            migrationBuilder.DropTable(
                name: "CORTE_ESTACAO_MONTA");

            migrationBuilder.DropTable(
                name: "CORTE_VALORES_ANIMAIS");

            migrationBuilder.DropTable(
                name: "CORTE_TIPO_MANEJO");

            migrationBuilder.DropTable(
                name: "CORTE_MOTIVO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "CORTE_MOV_ANIMAL_SERVICO");

            migrationBuilder.DropTable(
                name: "QUESTIONS");

            migrationBuilder.DropTable(
                name: "DQ_PARAM_REGRA");

            migrationBuilder.DropTable(
                name: "FORMACAO_ACADEMICA");

            migrationBuilder.DropTable(
                name: "TIPO_EVENTO_SANITARIO");

            migrationBuilder.DropTable(
                name: "FIP_ESTRATEGIA");

            migrationBuilder.DropTable(
                name: "FIP_TIPO_ATIVIDADE");

            migrationBuilder.DropTable(
                name: "FIP_POLIGONO");

            migrationBuilder.DropTable(
                name: "FIP_STATUS_RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "FIP_SUBGRUPO_RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "FRUT_OPERACAO_ADUBACAO");

            migrationBuilder.DropTable(
                name: "FRUT_FINALIDADE_PODA");

            migrationBuilder.DropTable(
                name: "FRUT_PODA");

            migrationBuilder.DropTable(
                name: "FRUT_INSUMO");

            migrationBuilder.DropTable(
                name: "FRUT_CONTROLE_PRAGA");

            migrationBuilder.DropTable(
                name: "FRUT_METODO");

            migrationBuilder.DropTable(
                name: "FRUT_POS_COLHEITA");

            migrationBuilder.DropTable(
                name: "FRUT_PROCESSO");

            migrationBuilder.DropTable(
                name: "PROPRIEDADE_AREA");

            migrationBuilder.DropTable(
                name: "HIS_TALHAO");

            migrationBuilder.DropTable(
                name: "MOTIVO_ALTERACAO");

            migrationBuilder.DropTable(
                name: "VALORES_ANIMAIS");

            migrationBuilder.DropTable(
                name: "IDENTITY_ROLE");

            migrationBuilder.DropTable(
                name: "IDENTITY_USER");

            migrationBuilder.DropTable(
                name: "IR_COLUNA");

            migrationBuilder.DropTable(
                name: "ISA");

            migrationBuilder.DropTable(
                name: "ISA_QUESTIONARIO_ITEM");

            migrationBuilder.DropTable(
                name: "MOTIVO_DESATIVACAO");

            // ABORTO comes after OV_LEITE_ABORTOOV_LEITE_MOTIVO_ABORTO and MOTIVOS_ABORTO.
            // MOTIVO_ABORTO follows for the same reason, because those link tables reference both
            // of them.
            migrationBuilder.DropTable(
                name: "ABORTO");

            migrationBuilder.DropTable(
                name: "MOTIVO_ABORTO");

            migrationBuilder.DropTable(
                name: "MOTIVO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "MOVIMENTACAO_ANIMAL");

            migrationBuilder.DropTable(
                name: "MOVIMENTACAO_TALHAO");

            migrationBuilder.DropTable(
                name: "OLE_VENDA");

            migrationBuilder.DropTable(
                name: "OV_CORTE_FASE");

            migrationBuilder.DropTable(
                name: "OV_CORTE_TRANSFERENCIA");

            migrationBuilder.DropTable(
                name: "OV_CORTE_ESTACAO_MONTA");

            migrationBuilder.DropTable(
                name: "OV_CORTE_TIPO_COBERTURA");

            migrationBuilder.DropTable(
                name: "OV_CORTE_VALORES_ANIMAIS");

            migrationBuilder.DropTable(
                name: "OV_CORTE_TIPO_MANEJO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_ANALISE_LEITE");

            migrationBuilder.DropTable(
                name: "OV_LEITE_TIPO_EVENTO_SANITARIO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_VALORES_ANIMAIS");

            // OV_LEITE_ABORTO and OV_LEITE_MOTIVO_ABORTO come after the link and reason tables
            // above that reference them.
            migrationBuilder.DropTable(
                name: "OV_LEITE_ABORTO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_MOTIVO_ABORTO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_MOTIVO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_MOVIMENTACAO_ANIMAL");

            migrationBuilder.DropTable(
                name: "PISCI_LOTE");

            migrationBuilder.DropTable(
                name: "META");

            migrationBuilder.DropTable(
                name: "PLANO_ACAO_STATUS");

            migrationBuilder.DropTable(
                name: "FINALIDADE_PODA");

            migrationBuilder.DropTable(
                name: "TIPO_PODA");

            migrationBuilder.DropTable(
                name: "CAFE_PROCESSAMENTO");

            migrationBuilder.DropTable(
                name: "CAFE_SECAGEM");

            migrationBuilder.DropTable(
                name: "TIPO_FUNCAO");

            migrationBuilder.DropTable(
                name: "RATEIO_ITEMS");

            migrationBuilder.DropTable(
                name: "GRUPO_RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "REL_VIS_SITUACAO_RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "TIPO_TELEFONE");

            migrationBuilder.DropTable(
                name: "ROLE");

            migrationBuilder.DropTable(
                name: "CATEGORIA");

            migrationBuilder.DropTable(
                name: "ESTADO_CIVIL");

            migrationBuilder.DropTable(
                name: "CMS_GRUPO_MENSAGEM");

            migrationBuilder.DropTable(
                name: "CMS_TIPO_MENSAGEM");

            migrationBuilder.DropTable(
                name: "VISITA_OBSERVACAO");

            migrationBuilder.DropTable(
                name: "TANQUE");

            migrationBuilder.DropTable(
                name: "CORTE_LOTE");

            migrationBuilder.DropTable(
                name: "CORTE_ANIMAL_SERVICO");

            migrationBuilder.DropTable(
                name: "CORTE_TIPO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "FORMS");

            migrationBuilder.DropTable(
                name: "INPUT_PROP");

            migrationBuilder.DropTable(
                name: "OPTIONS");

            migrationBuilder.DropTable(
                name: "DQ_REGRA");

            migrationBuilder.DropTable(
                name: "FIP_GRUPO_RECOMENDACAO");

            migrationBuilder.DropTable(
                name: "FRUT_TIPO_PODA");

            migrationBuilder.DropTable(
                name: "FRUT_PRAGA");

            migrationBuilder.DropTable(
                name: "PRODUTO");

            migrationBuilder.DropTable(
                name: "FRUT_COLHEITA_PRODUCAO");

            migrationBuilder.DropTable(
                name: "IR");

            migrationBuilder.DropTable(
                name: "ISA_PERGUNTA");

            migrationBuilder.DropTable(
                name: "ISA_QUESTIONARIO");

            migrationBuilder.DropTable(
                name: "TIPO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "TIPO_MOVIMENTACAO_TALHAO");

            migrationBuilder.DropTable(
                name: "OLE_HORTALICA");

            migrationBuilder.DropTable(
                name: "OV_CORTE_LOTE");

            migrationBuilder.DropTable(
                name: "OV_LEITE_TIPO_MOVIMENTACAO");

            migrationBuilder.DropTable(
                name: "PISCI_ESPECIE");

            migrationBuilder.DropTable(
                name: "INDICADOR");

            migrationBuilder.DropTable(
                name: "PLANEJAMENTO");

            migrationBuilder.DropTable(
                name: "FIP_AREA");

            migrationBuilder.DropTable(
                name: "VISITA_COLUNA");

            migrationBuilder.DropTable(
                name: "CORTE_ANIMAL_CATEGORIA");

            migrationBuilder.DropTable(
                name: "FORMULARIO");

            migrationBuilder.DropTable(
                name: "GRUPO_PRODUTOS");

            migrationBuilder.DropTable(
                name: "PRINCIPIO_ATIVO");

            migrationBuilder.DropTable(
                name: "ISA_GRUPO_PERGUNTA");

            migrationBuilder.DropTable(
                name: "OLE_TIPO_HORTALICA");

            migrationBuilder.DropTable(
                name: "OV_CORTE_ANIMAL_CATEGORIA");

            migrationBuilder.DropTable(
                name: "SITUACAO_PLANEJAMENTO");

            migrationBuilder.DropTable(
                name: "TALHAO_CULTURA");

            migrationBuilder.DropTable(
                name: "FIP_CLASSIFICACAO");

            migrationBuilder.DropTable(
                name: "COLUNA");

            migrationBuilder.DropTable(
                name: "RATEIO");

            migrationBuilder.DropTable(
                name: "ISA_GUIA");

            // TALHAO comes after every plot-history, movement and crop table dropped above. It has
            // to precede the tables it references in turn, such as ESTAGIO_TALHAO and SAFRA, which
            // follow it.
            migrationBuilder.DropTable(
                name: "TALHAO");

            migrationBuilder.DropTable(
                name: "TIPO_COLUNA");

            migrationBuilder.DropTable(
                name: "ITEM");

            // VISITA comes after the visit indicator, observation, column and recommendation
            // tables above that reference it.
            migrationBuilder.DropTable(
                name: "VISITA");

            migrationBuilder.DropTable(
                name: "ESTAGIO_TALHAO");

            migrationBuilder.DropTable(
                name: "SAFRA");

            migrationBuilder.DropTable(
                name: "TIPO_IRRIGACAO");

            migrationBuilder.DropTable(
                name: "SUBGRUPO");

            migrationBuilder.DropTable(
                name: "UNIDADE_MEDIDA");

            migrationBuilder.DropTable(
                name: "PROJETO");

            migrationBuilder.DropTable(
                name: "SITUACAO_REL_VISITA");

            migrationBuilder.DropTable(
                name: "SITUACAO_VISITA");

            // USUARIO outlives the many planning, visit and assignment tables above that point to
            // it. Only the activity, group, animal and reference tables remain after it.
            migrationBuilder.DropTable(
                name: "USUARIO");

            migrationBuilder.DropTable(
                name: "ATIVIDADE");

            migrationBuilder.DropTable(
                name: "GRUPO");

            // COBERTURA has to be dropped before PARTO is gone, yet it is safe here because the
            // PARTO-to-COBERTURA key was released at the top. Without that, this drop would be
            // rejected.
            migrationBuilder.DropTable(
                name: "COBERTURA");

            // ANIMAL can go before PARTO only because the mother key from PARTO was dropped first.
            // The breed, category and species tables it references follow it.
            migrationBuilder.DropTable(
                name: "ANIMAL");

            migrationBuilder.DropTable(
                name: "CATEGORIA_ANIMAL");

            migrationBuilder.DropTable(
                name: "ESPECIE");

            migrationBuilder.DropTable(
                name: "LOTE_PRODUCAO");

            // PARTO is dropped after ANIMAL and COBERTURA, which is the reverse of normal order.
            // This works only because both of its foreign keys were removed at the start of Down.
            migrationBuilder.DropTable(
                name: "PARTO");

            migrationBuilder.DropTable(
                name: "RACA");

            migrationBuilder.DropTable(
                name: "SITUACAO_COBERTURA");

            migrationBuilder.DropTable(
                name: "TIPO_USO");

            // PROPRIEDADE is dropped while the OV_LEITE animal and lot tables still exist. That is
            // possible because their property keys were dropped first. MUNICIPIO and the regional
            // tables it references follow.
            migrationBuilder.DropTable(
                name: "PROPRIEDADE");

            migrationBuilder.DropTable(
                name: "CULTURA");

            migrationBuilder.DropTable(
                name: "MUNICIPIO");

            migrationBuilder.DropTable(
                name: "PISCI_PRODUTO_COMERCIALIZACAO");

            migrationBuilder.DropTable(
                name: "PISCI_SISTEMA_PROD");

            migrationBuilder.DropTable(
                name: "REGIONAL");

            migrationBuilder.DropTable(
                name: "TIPO_ENDERECO");

            // UNIDADE_FEDERACAO is among the last roots, after MUNICIPIO and the address type that
            // lead back to it.
            migrationBuilder.DropTable(
                name: "UNIDADE_FEDERACAO");

            // The OV_LEITE breeding, animal and birth tables are dropped last, after PROPRIEDADE.
            // Their cross-references were cut at the top of this method, so the order within this
            // tail group only has to respect the keys that remain. The category, breed, status,
            // use and species tables go after the animal and birth tables that reference them.
            migrationBuilder.DropTable(
                name: "OV_LEITE_COBERTURA");

            migrationBuilder.DropTable(
                name: "OV_LEITE_ANIMAL");

            migrationBuilder.DropTable(
                name: "OV_LEITE_CATEGORIA_ANIMAL");

            migrationBuilder.DropTable(
                name: "OV_LEITE_LOTE_PRODUCAO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_PARTO");

            migrationBuilder.DropTable(
                name: "OV_LEITE_RACA");

            migrationBuilder.DropTable(
                name: "OV_LEITE_SITUACAO_COBERTURA");

            migrationBuilder.DropTable(
                name: "OV_LEITE_TIPO_USO");

            // OV_LEITE_ESPECIE is the final drop, because the OV_LEITE tables above lead back to
            // it.
            migrationBuilder.DropTable(
                name: "OV_LEITE_ESPECIE");
        }
    }
}
