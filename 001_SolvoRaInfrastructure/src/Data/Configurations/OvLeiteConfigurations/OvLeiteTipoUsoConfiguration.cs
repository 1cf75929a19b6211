using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteTipoUsoConfiguration : EntityBaseConfiguration<OvLeiteTipoUso>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteTipoUso> builder)
    {
        builder.ToTable("OV_LEITE_TIPO_USO");

        builder.Property(e => e.CodOvLeiteTipoUso).HasColumnName("COD_OV_LEITE_TIPO_USO");
        // No length or column type is set for DscNome, so EF Core's defaults for its CLR type
        // apply.
        builder.Property(e => e.DscNome).HasColumnName("DSC_NOME");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_TIPO_USO");
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
