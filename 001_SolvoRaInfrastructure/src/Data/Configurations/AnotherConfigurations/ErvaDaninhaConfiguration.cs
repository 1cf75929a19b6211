/*
 * Maps ErvaDaninha records to the ERVA_DANINHA table. Each row has a RowId key and refers, through
 * named foreign keys, to a product, a safra and a talhao. Each row also carries an event date and
 * two decimal measurements with fixed precision. Indexes cover the three foreign key columns, and
 * every key, index and constraint name is set explicitly rather than left to EF Core conventions.
 */
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class ErvaDaninhaConfiguration : EntityBaseConfiguration<ErvaDaninha>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<ErvaDaninha> builder)
    {
        builder.ToTable("ERVA_DANINHA");

        builder.HasIndex(x => x.CodProduto).HasDatabaseName("IX_COD_PRODUTO");

        builder.HasIndex(x => x.CodSafra).HasDatabaseName("IX_COD_SAFRA");

        builder.HasIndex(x => x.CodTalhao).HasDatabaseName("IX_COD_TALHAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.ERVA_DANINHA");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(x => x.CodErvaDaninha).HasColumnName("COD_ERVA_DANINHA");
        builder.Property(x => x.CodTalhao).HasColumnName("COD_TALHAO");
        builder.Property(x => x.CodProduto).HasColumnName("COD_PRODUTO");
        builder.Property(x => x.Referencia).HasColumnName("REFERENCIA");
        builder.Property(x => x.DatEvento).HasColumnName("DAT_EVENTO");
        // decimal(18, 4) keeps four fractional digits and up to 14 integer digits, so a value such
        // as 1.23456 cannot be stored exactly.
        builder.Property(x => x.NuQtdAplicada).HasColumnType("decimal(18, 4)").HasColumnName("NU_QTD_APLICADA");
        builder.Property(x => x.NuVolumeCalda).HasColumnType("decimal(18, 2)").HasColumnName("NU_VOLUME_CALDA");
        builder.Property(x => x.CodSafra).HasColumnName("COD_SAFRA");

        // Each HasOne/WithMany pair ties a foreign key column to its navigation property and to
        // the ErvaDaninhas collection on the referenced entity.
        builder.HasOne(d => d.CodProdutoNavigation).WithMany(p => p.ErvaDaninhas).HasForeignKey(x => x.CodProduto)
            .HasConstraintName("FK_dbo.ERVA_DANINHA_dbo.PRODUTO_COD_PRODUTO");

        builder.HasOne(d => d.CodSafraNavigation).WithMany(p => p.ErvaDaninhas).HasForeignKey(x => x.CodSafra)
            .HasConstraintName("FK_dbo.ERVA_DANINHA_dbo.SAFRA_COD_SAFRA");

        builder.HasOne(d => d.CodTalhaoNavigation).WithMany(p => p.ErvaDaninhas).HasForeignKey(x => x.CodTalhao)
            .HasConstraintName("FK_dbo.ERVA_DANINHA_dbo.TALHAO_COD_TALHAO");
    }
}
