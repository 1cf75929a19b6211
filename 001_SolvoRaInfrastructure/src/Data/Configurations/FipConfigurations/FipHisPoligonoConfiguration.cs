/*
 * Maps the polygon history entity onto table FIP_HIS_POLIGONO through EF Core's fluent API, with
 * explicit names for columns, indexes, the key and foreign-key constraints. Each history row
 * references an area, a polygon and a property, and carries feature JSON and KML data. The three
 * indexes cover exactly the three foreign-key columns, which supports lookups of history by any of
 * its parents.
 */
using SolvoRa.Domain.Entities.Fip;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FipConfigurations;

internal class FipHisPoligonoConfiguration : EntityBaseConfiguration<FipHisPoligono>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<FipHisPoligono> builder)
    {
        builder.ToTable("FIP_HIS_POLIGONO");

        builder.HasIndex(e => e.CodFipArea).HasDatabaseName("IX_COD_FIP_AREA");

        builder.HasIndex(e => e.CodFipPoligono).HasDatabaseName("IX_COD_FIP_POLIGONO");

        builder.HasIndex(e => e.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.Property(x => x.CodFipHisPoligono)
            .HasColumnName("COD_FIP_HIS_POLIGONO");

        builder.Property(x => x.CodFipPoligono).HasColumnName("COD_FIP_POLIGONO");

        builder.Property(x => x.CodFipArea).HasColumnName("COD_FIP_AREA");

        builder.Property(x => x.CodPropriedade).HasColumnName("COD_PROPRIEDADE");
        // No column type or length is set for FeatureJson or KmlFileData, so their store types
        // follow the CLR property types and provider conventions.
        builder.Property(x => x.FeatureJson).HasColumnName("FEATURE_JSON");
        builder.Property(x => x.KmlFileData).HasColumnName("KML_FILE_DATA");

        // The key is RowId, not CodFipHisPoligono, and the constraint name must match the existing
        // database name.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.FIP_HIS_POLIGONO");

        // Values for RowId are never generated by EF Core; each new row needs one set before
        // SaveChanges.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // With no HasPrincipalKey, each of these three foreign keys refers to the primary key of
        // its target entity.
        builder.HasOne(d => d.CodFipAreaNavigation)
            .WithMany(p => p.FipHisPoligonos)
            .HasForeignKey(d => d.CodFipArea)
            .HasConstraintName("FK_dbo.FIP_HIS_POLIGONO_dbo.FIP_AREA_COD_FIP_AREA");

        builder.HasOne(d => d.CodFipPoligonoNavigation)
            .WithMany(p => p.FipHisPoligonos)
            .HasForeignKey(d => d.CodFipPoligono)
            .HasConstraintName("FK_dbo.FIP_HIS_POLIGONO_dbo.FIP_POLIGONO_COD_FIP_POLIGONO");

        builder.HasOne(d => d.CodPropriedadeNavigation)
            .WithMany(p => p.FipHisPoligonos)
            .HasForeignKey(d => d.CodPropriedade)
            .HasConstraintName("FK_dbo.FIP_HIS_POLIGONO_dbo.PROPRIEDADE_COD_PROPRIEDADE");
    }
}
