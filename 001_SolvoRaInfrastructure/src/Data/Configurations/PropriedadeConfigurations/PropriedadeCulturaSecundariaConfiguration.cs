/*
 * Maps the link table that records the secondary crops of a property: each row ties one
 * Propriedade to one Cultura. Both sides are navigable, through collections named
 * PropriedadeCulturaSecundaria on the property and on the crop.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.PropriedadeConfigurations
{
    internal class PropriedadeCulturaSecundariaConfiguration : EntityBaseConfiguration<PropriedadeCulturaSecundaria>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<PropriedadeCulturaSecundaria> builder)
        {
            builder.ToTable("PROPRIEDADE_CULTURA_SECUNDARIA");

            // RowId is the key, so CodCulturaSecundaria is stored as an ordinary column and is not
            // used for identity.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.PROPRIEDADE_CULTURA_SECUNDARIA");

            // Both foreign-key columns are indexed under the names the existing database uses.
            builder.HasIndex(x => x.CodCultura).HasDatabaseName("IX_COD_CULTURA");
            builder.HasIndex(x => x.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

            builder.Property(x => x.CodCulturaSecundaria).HasColumnName("COD_CULTURA_SECUNDARIA");
            builder.Property(x => x.CodCultura).HasColumnName("COD_CULTURA");
            builder.Property(x => x.CodPropriedade).HasColumnName("COD_PROPRIEDADE");

            // RowId is not generated, so each new link row needs its key assigned before it is
            // saved.
            builder.Property(x => x.RowId).ValueGeneratedNever();

            builder.HasOne(d => d.CodCulturaNavigation).WithMany(p => p.PropriedadeCulturaSecundaria)
                .HasForeignKey(x => x.CodCultura)
                .HasConstraintName("FK_dbo.PROPRIEDADE_CULTURA_SECUNDARIA_dbo.CULTURA_COD_CULTURA");

            // With no principal key named, CodPropriedade holds the parent's primary key RowId,
            // not the value of its COD_PROPRIEDADE column.
            builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.PropriedadeCulturaSecundaria)
                .HasForeignKey(x => x.CodPropriedade)
                .HasConstraintName("FK_dbo.PROPRIEDADE_CULTURA_SECUNDARIA_dbo.PROPRIEDADE_COD_PROPRIEDADE");
        }
    }
}
