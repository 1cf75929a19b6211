/*
 * Maps the FrutInsumoPosColheita link entity onto FRUT_INSUMO_POS_COLHEITA, with indexed foreign
 * keys to FRUT_INSUMO and to FRUT_POS_COLHEITA. The two relationships at the end let EF Core fill
 * CodFrutInsumoNavigation and CodFrutPosColheitaNavigation, and each principal's
 * FrutInsumoPosColheita collection, from the same foreign key columns.
 */
#nullable disable
using SolvoRa.Domain.Entities.Fruticultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FrutConfigurations;

internal class FrutInsumoPosColheitaConfiguration : EntityBaseConfiguration<FrutInsumoPosColheita>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<FrutInsumoPosColheita> builder)
    {
        builder.ToTable("FRUT_INSUMO_POS_COLHEITA");

        // Explicit names replace EF Core's default index names, so changing them here changes the
        // index names migrations create.
        builder.HasIndex(x => x.CodFrutInsumo).HasDatabaseName("IX_COD_FRUT_INSUMO");

        builder.HasIndex(x => x.CodFrutPosColheita).HasDatabaseName("IX_COD_FRUT_POS_COLHEITA");

        builder.Property(x => x.CodFrutInsumoPosColheita).HasColumnName("COD_FRUT_INSUMO_POS_COLHEITA");
        builder.Property(x => x.CodFrutInsumo).HasColumnName("COD_FRUT_INSUMO");
        builder.Property(x => x.CodFrutPosColheita).HasColumnName("COD_FRUT_POS_COLHEITA");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.FRUT_INSUMO_POS_COLHEITA");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // With ClientSetNull, deleting a tracked FrutInsumo makes EF Core set CodFrutInsumo to
        // null on loaded dependents instead of deleting them; the database constraint itself does
        // not cascade.
        builder.HasOne(d => d.CodFrutInsumoNavigation)
            .WithMany(p => p.FrutInsumoPosColheita)
            .HasForeignKey(x => x.CodFrutInsumo)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.FRUT_INSUMO_POS_COLHEITA_dbo.FRUT_INSUMO_COD_FRUT_INSUMO");

        // No OnDelete is given here, so EF Core's convention applies: cascade delete if
        // CodFrutPosColheita is required, ClientSetNull if it is nullable.
        builder.HasOne(d => d.CodFrutPosColheitaNavigation)
            .WithMany(p => p.FrutInsumoPosColheita)
            .HasForeignKey(x => x.CodFrutPosColheita)
            .HasConstraintName("FK_dbo.FRUT_INSUMO_POS_COLHEITA_dbo.FRUT_POS_COLHEITA_COD_FRUT_POS_COLHEITA");

    }
}
