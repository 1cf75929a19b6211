using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteTipoMovimentacaoConfiguration : EntityBaseConfiguration<OvLeiteTipoMovimentacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteTipoMovimentacao> builder)
    {
        builder.ToTable("OV_LEITE_TIPO_MOVIMENTACAO");

        builder.Property(e => e.CodOvLeiteTipoMovimentacao).HasColumnName("COD_OV_LEITE_TIPO_MOVIMENTACAO");
        builder.Property(e => e.NmTipoMovimentacao).HasColumnName("NM_TIPO_MOVIMENTACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_TIPO_MOVIMENTACAO");
        // EF Core will not expect the database to generate RowId, so callers must assign it before
        // saving.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
