/*
 * Maps the Rateio entity onto the RATEIO table, naming each column, index and constraint
 * explicitly. Each row is tied to one item through CodItem and to one visit through CodVisita, and
 * both item and visit list their rows in a Rateios collection.
 */
using SolvoRa.Domain.Entities.TabelasRateio;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.RateioConfigurations;

internal class RateioConfiguration : EntityBaseConfiguration<Rateio>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Rateio> builder)
    {
        builder.ToTable("RATEIO");

        builder.HasIndex(x => x.CodItem, "IX_COD_ITEM");
        builder.HasIndex(x => x.CodVisita, "IX_COD_VISITA");

        // ValueGeneratedNever makes EF send RowId exactly as set on the entity, so callers must
        // assign it before saving; the database will not supply it.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodRateio).HasColumnName("COD_RATEIO");
        builder.Property(x => x.CodVisita).HasColumnName("COD_VISITA");
        builder.Property(x => x.CodItem).HasColumnName("COD_ITEM");
        builder.Property(x => x.DatReferencia).HasColumnName("DAT_REFERENCIA");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.RATEIO");

        builder.HasOne(d => d.CodItemNavigation).WithMany(p => p.Rateios)
            .HasForeignKey(x => x.CodItem)
            .HasConstraintName("FK_dbo.RATEIO_dbo.ITEM_COD_ITEM");

        builder.HasOne(d => d.CodVisitaNavigation).WithMany(p => p.Rateios)
            .HasForeignKey(x => x.CodVisita)
            .HasConstraintName("FK_dbo.RATEIO_dbo.VISITA_COD_VISITA");
    }
}
