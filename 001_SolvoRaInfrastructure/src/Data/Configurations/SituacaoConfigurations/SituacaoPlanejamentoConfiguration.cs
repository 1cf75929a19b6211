/*
 * Maps SituacaoPlanejamento onto the SITUACAO_PLANEJAMENTO table, naming its description and code
 * columns and keying rows on RowId rather than on the code.
 */
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Infrastructure.Data.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.SituacaoConfigurations;

internal class SituacaoPlanejamentoConfiguration : EntityBaseConfiguration<SituacaoPlanejamento>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<SituacaoPlanejamento> builder)
    {
        builder.ToTable("SITUACAO_PLANEJAMENTO");

        builder.Property(e => e.DscSituacaoPlanejamento).HasColumnName("DSC_SITUACAO_PLANEJAMENTO");
        builder.Property(e => e.CodSituacaoPlanejamento).HasColumnName("COD_SITUACAO_PLANEJAMENTO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.SITUACAO_PLANEJAMENTO");

        // EF Core inserts whatever RowId the entity holds, so the caller must assign a distinct
        // one before saving.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
