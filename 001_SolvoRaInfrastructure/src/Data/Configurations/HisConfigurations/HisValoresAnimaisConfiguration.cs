/*
 * Maps HisValoresAnimais onto the HIS_VALORES_ANIMAIS table. It gives each property an explicit
 * column name, indexes the property and value foreign keys, and sets a fixed decimal scale for the
 * unit value. It declares RowId as a key the application supplies. It links each row to a
 * PROPRIEDADE and a VALORES_ANIMAIS record.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.HisConfigurations;

internal class HisValoresAnimaisConfiguration : EntityBaseConfiguration<HisValoresAnimais>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<HisValoresAnimais> builder)
    {
        builder.ToTable("HIS_VALORES_ANIMAIS");

        builder.HasIndex(e => e.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.HasIndex(e => e.CodValoresAnimais).HasDatabaseName("IX_COD_VALORES_ANIMAIS");

        builder.Property(e => e.CodHisValoresAnimais).HasColumnName("COD_HIS_VALORES_ANIMAIS");
        builder.Property(e => e.CodValoresAnimais).HasColumnName("COD_VALORES_ANIMAIS");
        // CodCategoriaAnimal only gets a column name here; this configuration declares no index or
        // relationship for it.
        builder.Property(e => e.CodCategoriaAnimal).HasColumnName("COD_CATEGORIA_ANIMAL");
        builder.Property(e => e.NuVidaUtil).HasColumnName("NU_VIDA_UTIL");
        builder.Property(e => e.CodPropriedade).HasColumnName("COD_PROPRIEDADE");
        // decimal(18, 2) keeps two digits after the point, with at most 16 before it.
        builder.Property(e => e.VlrUnitario)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VLR_UNITARIO");
        builder.HasKey(e => e.RowId).HasName("PK_dbo.HIS_VALORES_ANIMAIS");
        // As with the key above, RowId is never generated by EF Core and must be set before the
        // entity is added.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.HisValoresAnimais)
            .HasForeignKey(e => e.CodPropriedade)
            .HasConstraintName("FK_dbo.HIS_VALORES_ANIMAIS_dbo.PROPRIEDADE_COD_PROPRIEDADE");

        builder.HasOne(d => d.CodValoresAnimaisNavigation).WithMany(p => p.HisValoresAnimais)
            .HasForeignKey(e => e.CodValoresAnimais)
            .HasConstraintName("FK_dbo.HIS_VALORES_ANIMAIS_dbo.VALORES_ANIMAIS_COD_VALORES_ANIMAIS");
    }
}
