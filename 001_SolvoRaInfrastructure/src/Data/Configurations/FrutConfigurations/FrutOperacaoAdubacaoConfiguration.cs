/*
 * Maps the FrutOperacaoAdubacao entity to the FRUT_OPERACAO_ADUBACAO table, naming its two data
 * columns and making RowId the primary key.
 */
using SolvoRa.Domain.Entities.Fruticultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FrutConfigurations
{
    internal class FrutOperacaoAdubacaoConfiguration : EntityBaseConfiguration<FrutOperacaoAdubacao>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<FrutOperacaoAdubacao> builder)
        {
            builder.ToTable("FRUT_OPERACAO_ADUBACAO");

            builder.Property(x => x.CodFrutOperacaoAdubacao).HasColumnName("COD_FRUT_OPERACAO_ADUBACAO");

            builder.Property(x => x.NmOperacaoAdubacao).HasColumnName("NM_OPERACAO_ADUBACAO");

            // RowId, not CodFrutOperacaoAdubacao, is the key; with ValueGeneratedNever below, EF
            // Core expects the caller to assign RowId before a row is inserted.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.FRUT_OPERACAO_ADUBACAO");

            builder.Property(e => e.RowId).ValueGeneratedNever();
        }
    }
}
