/*
 * Maps OV_LEITE_MOTIVOS_ABORTO, a link table that pairs an abortion record (COD_ABORTO) with a
 * reason (COD_MOTIVO), so one abortion can list several reasons. Both foreign keys are indexed and
 * target the primary keys of their principals.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteMotivosAbortoConfiguration : EntityBaseConfiguration<OvLeiteMotivosAborto>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteMotivosAborto> builder)
    {
        builder.ToTable("OV_LEITE_MOTIVOS_ABORTO");

        builder.HasIndex(x => x.CodOvLeiteAborto).HasDatabaseName("IX_COD_ABORTO");
        builder.HasIndex(x => x.CodOvLeiteMotivoAborto).HasDatabaseName("IX_COD_MOTIVO");

        // The plural property owns the COD_MOTIVO_ABORTO column here, while the singular one below
        // maps to COD_MOTIVO and is the reason reference.
        builder.Property(x => x.CodOvLeiteMotivosAborto).HasColumnName("COD_MOTIVO_ABORTO");
        builder.Property(x => x.CodOvLeiteAborto).HasColumnName("COD_ABORTO");
        builder.Property(x => x.CodOvLeiteMotivoAborto).HasColumnName("COD_MOTIVO");

        // Chave primária (RowId como PK)
        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_MOTIVOS_ABORTO");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.HasOne(d => d.CodAbortoNavigation).WithMany(p => p.OvLeiteMotivosAbortos)
            .HasForeignKey(x => x.CodOvLeiteAborto)
            .HasConstraintName("FK_dbo.OV_LEITE_MOTIVOS_ABORTO_dbo.OV_LEITE_ABORTO_COD_ABORTO");

        // No principal key is given, so COD_MOTIVO refers to OvLeiteMotivoAborto.RowId, not to its
        // COD_MOTIVO_ABORTO code.
        builder.HasOne(d => d.CodMotivoNavigation).WithMany(p => p.OvLeiteMotivosAbortos)
            .HasForeignKey(x => x.CodOvLeiteMotivoAborto)
            .HasConstraintName("FK_dbo.OV_LEITE_MOTIVOS_ABORTO_dbo.OV_LEITE_MOTIVO_ABORTO_COD_MOTIVO");

    }
}
