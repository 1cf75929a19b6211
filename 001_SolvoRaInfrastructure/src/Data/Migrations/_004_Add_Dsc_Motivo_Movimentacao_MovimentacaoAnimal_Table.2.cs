using SolvoRa.Infrastructure.Data.Contexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SolvoRa.Infrastructure.Data.Migrations
{
    /// <summary>
    /// Migração para adicionar a nova coluna Dsc_Motivo na tabela MovimentacaoAnimal.
    /// </summary>
    [DbContext(typeof(SolvoRaDbContext))]
    [Migration("20251112164953_004_Add_Dsc_Motivo_Movimentacao_MovimentacaoAnimal_Table")]
    public partial class _004_Add_Dsc_Motivo_Movimentacao_MovimentacaoAnimal_Table : Migration
    {
    }
}
