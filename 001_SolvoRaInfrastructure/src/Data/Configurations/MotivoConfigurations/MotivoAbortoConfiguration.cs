/*
 * Maps the MotivoAborto entity onto the MOTIVO_ABORTO table with explicit column names. The table
 * is keyed by RowId, not by CodMotivoAborto.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.MotivoConfigurations;

internal class MotivoAbortoConfiguration : EntityBaseConfiguration<MotivoAborto>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<MotivoAborto> builder)
    {
        builder.ToTable("MOTIVO_ABORTO");

        builder.Property(x => x.CodMotivoAborto).HasColumnName("COD_MOTIVO_ABORTO");

        builder.Property(x => x.DscMotivo).HasColumnName("DSC_MOTIVO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.MOTIVO_ABORTO");
        // EF never generates this key, so each new row needs its RowId set before saving.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
