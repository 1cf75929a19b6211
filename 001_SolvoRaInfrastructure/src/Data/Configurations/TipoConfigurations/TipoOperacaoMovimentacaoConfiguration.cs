/*
 * Maps TipoOperacaoMovimentacao to TIPO_OPERACAO_MOVIMENTACAO, naming its code and name columns
 * and keying rows on RowId, which the caller supplies.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations;

internal class TipoOperacaoMovimentacaoConfiguration : EntityBaseConfiguration<TipoOperacaoMovimentacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<TipoOperacaoMovimentacao> builder)
    {
        builder.ToTable("TIPO_OPERACAO_MOVIMENTACAO");

        // The column is COD_TIPO_OPERACAO, shorter than the property name, so SQL written directly
        // against the table must use that name.
        builder.Property(e => e.CodTipoOperacaoMovimentacao).HasColumnName("COD_TIPO_OPERACAO");
        builder.Property(e => e.DscNome).HasColumnName("DSC_NOME");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_OPERACAO_MOVIMENTACAO");

        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
