/*
 * Maps ValoresAnimais onto the VALORES_ANIMAIS table, giving each property an explicit column name
 * and VlrUnitario a two-decimal type. RowId is an application-supplied key. Two named, indexed
 * foreign keys link each row to an animal category through CodCategoriaAnimal and to a property
 * through PropriedadeRowId.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations
{
    internal class ValoresAnimaisConfiguration : EntityBaseConfiguration<ValoresAnimais>
    {

        public override void ConfigureOtherProperties(EntityTypeBuilder<ValoresAnimais> builder)
        {
            builder.ToTable("VALORES_ANIMAIS");

            builder.HasIndex(x => x.CodCategoriaAnimal)
                .HasDatabaseName("IX_COD_CATEGORIA_ANIMAL");

            builder.HasIndex(x => x.PropriedadeRowId)
                .HasDatabaseName("IX_PROPRIEDADE_RowId");

            builder.HasKey(e => e.RowId)
                .HasName("PK_dbo.VALORES_ANIMAIS");

            // ValueGeneratedNever means RowId must be assigned in code before the row is added,
            // since nothing generates it.
            builder.Property(e => e.RowId).ValueGeneratedNever();

            builder.Property(x => x.CodValoresAnimais)
                .HasColumnName("COD_VALORES_ANIMAIS");

            builder.Property(x => x.CodCategoriaAnimal)
                .HasColumnName("COD_CATEGORIA_ANIMAL");

            builder.Property(x => x.VlrUnitario)
                .HasColumnType("decimal(18, 2)")
                .HasColumnName("VLR_UNITARIO");

            builder.Property(x => x.NuVidaUtil)
                .HasColumnName("NU_VIDA_UTIL");

            // CodPropriedade is only a plain column, because the property relationship below is
            // keyed on PropriedadeRowId. Changing CodPropriedade alone therefore does not move the
            // row to another property.
            builder.Property(x => x.CodPropriedade)
                .HasColumnName("COD_PROPRIEDADE");

            builder.Property(x => x.PropriedadeRowId)
                .HasColumnName("PROPRIEDADE_RowId");

            builder.HasOne(d => d.CodCategoriaAnimalNavigation)
                .WithMany(p => p.ValoresAnimais)
                .HasForeignKey(x => x.CodCategoriaAnimal)
                .HasConstraintName("FK_dbo.VALORES_ANIMAIS_dbo.CATEGORIA_ANIMAL_COD_CATEGORIA_ANIMAL");

            builder.HasOne(d => d.PropriedadeRow)
                .WithMany(p => p.ValoresAnimais)
                .HasForeignKey(x => x.PropriedadeRowId)
                .HasConstraintName("FK_dbo.VALORES_ANIMAIS_dbo.PROPRIEDADE_PROPRIEDADE_RowId");

        }
    }
}
