using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteValoresAnimaisConfiguration : EntityBaseConfiguration<OvLeiteValoresAnimais>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteValoresAnimais> builder)
    {
        builder.ToTable("OV_LEITE_VALORES_ANIMAIS");

        builder.HasIndex(e => e.CodOvLeiteCategoriaAnimal).HasDatabaseName("IX_COD_OV_LEITE_CATEGORIA_ANIMAL");
        builder.HasIndex(e => e.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.Property(e => e.CodOvLeiteValoresAnimais).HasColumnName("COD_OV_LEITE_VALORES_ANIMAIS");
        builder.Property(e => e.CodOvLeiteCategoriaAnimal).HasColumnName("COD_OV_LEITE_CATEGORIA_ANIMAL");
        builder.Property(e => e.NuVidaUtil).HasColumnName("NU_VIDA_UTIL");
        builder.Property(e => e.CodPropriedade).HasColumnName("COD_PROPRIEDADE");
        // decimal(18, 2) keeps two decimal places and allows at most 16 digits before the point
        // (18 minus 2), so 1234.567 cannot be stored exactly and is kept at scale 2.
        builder.Property(e => e.VlrUnitario).HasColumnName("VLR_UNITARIO").HasColumnType("decimal(18, 2)");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_VALORES_ANIMAIS");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // With ClientSetNull, deleting a tracked category makes EF Core set
        // CodOvLeiteCategoriaAnimal to null on the loaded dependents, and the database itself
        // takes no cascading action.
        builder.HasOne(d => d.CodOvLeiteCategoriaAnimalNavigation)
            .WithMany(p => p.OvLeiteValoresAnimais)
            .HasForeignKey(d => d.CodOvLeiteCategoriaAnimal)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.OV_LEITE_VALORES_ANIMAIS_dbo.OV_LEITE_CATEGORIA_ANIMAL_COD_OV_LEITE_CATEGORIA_ANIMAL");

        // No OnDelete is given for the Propriedade link, so EF Core's default delete behaviour
        // applies.
        builder.HasOne(d => d.CodPropriedadeNavigation)
            .WithMany(p => p.OvLeiteValoresAnimais)
            .HasForeignKey(d => d.CodPropriedade)
            .HasConstraintName("FK_dbo.OV_LEITE_VALORES_ANIMAIS_dbo.PROPRIEDADE_PROPRIEDADE_RowId");
    }
}
