/*
 * Maps ItemDetalhe onto ITEM_DETALHE as a row that links two Item rows through CodItem and
 * CodItemPrincipal. Each of the two columns gets its own index, foreign key and inverse collection
 * on Item, and RowId values come from the application.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.ItemConfigurations;
internal class ItemDetalheConfiguration : EntityBaseConfiguration<ItemDetalhe>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<ItemDetalhe> builder)
    {
        builder.ToTable("ITEM_DETALHE");

        builder.HasIndex(x => x.CodItem).HasDatabaseName("IX_COD_ITEM");

        builder.HasIndex(x => x.CodItemPrincipal).HasDatabaseName("IX_COD_ITEM_PRINCIPAL");

        builder.Property(x => x.CodItemDetalhe).HasColumnName("COD_ITEM_DETALHE");

        builder.Property(x => x.CodItemPrincipal).HasColumnName("COD_ITEM_PRINCIPAL");

        builder.Property(x => x.CodItem).HasColumnName("COD_ITEM");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.ITEM_DETALHE");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        // Two relationships to the same Item type need separate inverse collections, or EF cannot
        // pair each navigation with its foreign key. ClientSetNull nulls CodItem only on loaded,
        // tracked rows. The database constraint gets no cascade, so deleting an Item still
        // referenced by untracked rows fails.
        builder.HasOne(d => d.CodItemNavigation).WithMany(p => p.ItemDetalheCodItemNavigations).HasForeignKey(x => x.CodItem)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.ITEM_DETALHE_dbo.ITEM_COD_ITEM");

        // The same delete rule applies to CodItemPrincipal.
        builder.HasOne(d => d.CodItemPrincipalNavigation).WithMany(p => p.ItemDetalheCodItemPrincipalNavigations).HasForeignKey(x => x.CodItemPrincipal)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.ITEM_DETALHE_dbo.ITEM_COD_ITEM_PRINCIPAL");
    }
}
