using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteSituacaoCoberturaConfiguration : EntityBaseConfiguration<OvLeiteSituacaoCobertura>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteSituacaoCobertura> builder)
    {
        builder.ToTable("OV_LEITE_SITUACAO_COBERTURA");

        // CodOvLeiteSituacaoCobertura is an ordinary column here; the primary key is RowId,
        // configured below.
        builder.Property(e => e.CodOvLeiteSituacaoCobertura).HasColumnName("COD_OV_LEITE_SITUACAO_COBERTURA");
        builder.Property(e => e.DscNome).HasColumnName("DSC_NOME");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_SITUACAO_COBERTURA");
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
