/*
 * Maps the abortion-reason lookup entity to table OV_LEITE_MOTIVO_ABORTO, naming its columns and
 * making RowId the primary key.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteMotivoAbortoConfiguration : EntityBaseConfiguration<OvLeiteMotivoAborto>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteMotivoAborto> builder)
    {
        builder.ToTable("OV_LEITE_MOTIVO_ABORTO");

        // The code property is an ordinary column here, not the key; COD_MOTIVO in
        // OV_LEITE_MOTIVOS_ABORTO points at RowId instead.
        builder.Property(x => x.CodOvLeiteMotivoAborto).HasColumnName("COD_MOTIVO_ABORTO");
        builder.Property(x => x.DscMotivo).HasColumnName("DSC_MOTIVO");

        // Chave primária (RowId como PK)
        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_MOTIVO_ABORTO");

        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
