/*
 * Maps the Categoria entity to the CATEGORIA table: RowId is the primary key, CodCategoria gets a
 * lookup index, and each property is bound to an upper-case column name.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations
{
    internal class CategoriaConfiguration : EntityBaseConfiguration<Categoria>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<Categoria> builder)
        {
            builder.ToTable("CATEGORIA");

            builder.HasIndex(x => x.CodCategoria, "IX_COD_CATEGORIA");
            builder.HasKey(e => e.RowId).HasName("PK_dbo.CATEGORIA");

            // Neither EF nor the database ever generates RowId, so code must assign it before an
            // insert.
            builder.Property(e => e.RowId).ValueGeneratedNever();

            builder.Property(x => x.CodCategoria).HasColumnName("COD_CATEGORIA");

            builder.Property(x => x.DscCategoria)
                .HasMaxLength(150)
                .IsUnicode(false)
                .HasColumnName("DSC_CATEGORIA");

            builder.Property(x => x.CodPrioridade).HasColumnName("COD_PRIORIDADE");
        }
    }
}
