/*
 * Maps TipoMovimentacao to TIPO_MOVIMENTACAO with explicit code and name column names. Rows are
 * identified by RowId, which neither EF Core nor the database generates.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations;

internal class TipoMovimentacaoConfiguration : EntityBaseConfiguration<TipoMovimentacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<TipoMovimentacao> builder)
    {
        builder.ToTable("TIPO_MOVIMENTACAO");

        // CodTipoMovimentacao has no index or uniqueness rule here, unlike the codes in TipoFuncao
        // and TipoTelefone.
        builder.Property(e => e.CodTipoMovimentacao).HasColumnName("COD_TIPO_MOVIMENTACAO");
        builder.Property(e => e.NmTipoMovimentacao).HasColumnName("NM_TIPO_MOVIMENTACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_MOVIMENTACAO");

        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
