/*
 * Maps the SituacaoCobertura entity to the SITUACAO_COBERTURA table, giving its code and name
 * columns explicit names and making RowId the primary key.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.SituacaoConfigurations;

internal class SituacaoCoberturaConfiguration : EntityBaseConfiguration<SituacaoCobertura>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<SituacaoCobertura> builder)
    {
        builder.ToTable("SITUACAO_COBERTURA");

        builder.Property(e => e.CodSituacaoCobertura).HasColumnName("COD_SITUACAO_COBERTURA");
        builder.Property(e => e.DscNome).HasColumnName("DSC_NOME");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.SITUACAO_COBERTURA");

        // Neither EF Core nor the database generates RowId, so callers must set it before
        // inserting a row.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
