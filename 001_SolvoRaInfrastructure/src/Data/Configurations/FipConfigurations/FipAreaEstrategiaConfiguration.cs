/*
 * Maps FipAreaEstrategia onto FIP_AREA_ESTRATEGIA as a link row between one FipArea and one
 * CodEstrategiaNavigation, with indexes and named constraints on both foreign keys.
 */
using SolvoRa.Domain.Entities.Fip;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FipConfigurations;

internal class FipAreaEstrategiaConfiguration : EntityBaseConfiguration<FipAreaEstrategia>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<FipAreaEstrategia> builder)
    {
        builder.ToTable("FIP_AREA_ESTRATEGIA");

        builder.HasIndex(x => x.CodFipArea).HasDatabaseName("IX_COD_AREA");

        builder.HasIndex(x => x.CodFipEstrategia).HasDatabaseName("IX_COD_ESTRATEGIA");

        builder.Property(x => x.CodFipAreaEstrategia).HasColumnName("COD_AREA_ESTRATEGIA");

        // The same CodFipArea property is COD_AREA here but COD_FIP_AREA in
        // FIP_ATIVIDADE_REALIZADA, so column names can't be copied between these mappings.
        builder.Property(x => x.CodFipArea).HasColumnName("COD_AREA");

        builder.Property(x => x.CodFipEstrategia).HasColumnName("COD_ESTRATEGIA");

        builder.Property(x => x.FlgRecomendacao).HasColumnName("FLG_RECOMENDACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.FIP_AREA_ESTRATEGIA");

        // RowId is the key and EF Core never generates it, so it must be set before insert.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.HasOne(d => d.CodAreaNavigation)
                .WithMany(p => p.FipAreaEstrategia)
                .HasForeignKey(x => x.CodFipArea)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_dbo.FIP_AREA_ESTRATEGIA_dbo.FIP_AREA_COD_AREA");

        builder.HasOne(d => d.CodEstrategiaNavigation)
                .WithMany(p => p.FipAreaEstrategia)
                .HasForeignKey(x => x.CodFipEstrategia)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_dbo.FIP_AREA_ESTRATEGIA_dbo.FIP_ESTRATEGIA_COD_ESTRATEGIA");
    }
}
