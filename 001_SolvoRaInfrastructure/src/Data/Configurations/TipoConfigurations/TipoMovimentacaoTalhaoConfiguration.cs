/*
 * Maps TipoMovimentacaoTalhao to TIPO_MOVIMENTACAO_TALHAO, keyed on a RowId that the application
 * assigns.
 */
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Infrastructure.Data.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations;

internal class TipoMovimentacaoTalhaoConfiguration : EntityBaseConfiguration<TipoMovimentacaoTalhao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<TipoMovimentacaoTalhao> builder)
    {
        builder.ToTable("TIPO_MOVIMENTACAO_TALHAO");

        builder.Property(e => e.CodTipoMovimentacaoTalhao).HasColumnName("COD_TIPO_MOVIMENTACAO_TALHAO");
        // The name property and its column leave out the Talhao suffix that the table and code
        // column carry, so renaming either side means updating this mapping too.
        builder.Property(e => e.NmTipoMovimentacao).HasColumnName("NM_TIPO_MOVIMENTACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_MOVIMENTACAO_TALHAO");

        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
