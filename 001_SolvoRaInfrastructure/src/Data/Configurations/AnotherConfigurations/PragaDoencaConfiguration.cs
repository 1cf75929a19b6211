/*
 * Maps the PragaDoenca entity to the PRAGA_DOENCA table with EF Core's fluent API. Each record
 * links to a product, a safra and a talhão. Each link gets an index on its column and a
 * one-to-many relationship whose collection side is PragaDoencas. RowId is the key and is never
 * generated by EF or the database, so callers must set it before inserting.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.Produtos;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Enumerators;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class PragaDoencaConfiguration : EntityBaseConfiguration<PragaDoenca>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<PragaDoenca> builder)
    {
        builder.ToTable("PRAGA_DOENCA");

        builder.HasIndex(e => e.CodProduto).HasDatabaseName("IX_COD_PRODUTO");

        builder.HasIndex(e => e.CodSafra).HasDatabaseName("IX_COD_SAFRA");

        builder.HasIndex(e => e.CodTalhao).HasDatabaseName("IX_COD_TALHAO");

        // The key, indexes and foreign keys are given explicit names, so EF uses these instead of
        // the names it would generate.
        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.PRAGA_DOENCA");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(e => e.CodPragaDoenca).HasColumnName("COD_PRAGA_DOENCA");

        builder.Property(x => x.CodProduto).HasColumnName("COD_PRODUTO");
        builder.Property(x => x.CodTalhao).HasColumnName("COD_TALHAO");

        builder.Property(x => x.DscPraga).HasColumnName("DSC_PRAGA");
        builder.Property(x => x.Referencia).HasColumnName("REFERENCIA");
        builder.Property(x => x.DatEvento).HasColumnName("DAT_EVENTO");

        // Dose and NuVolumeCalda are both stored with two decimal places and at most 16 digits
        // before the point, so a dose of 1.234 cannot keep its third decimal.
        builder.Property(x => x.Dose)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("DOSE");

        builder.Property(x => x.NuVolumeCalda)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("NU_VOLUME_CALDA");

        builder.Property(x => x.TipoControle)
            .HasColumnName("TIPO_CONTROLE");

        builder.Property(x => x.CodSafra).HasColumnName("COD_SAFRA");

        // None of the three relationships sets OnDelete. EF's convention therefore picks each
        // delete behaviour from the foreign key's nullability: cascade for required keys and
        // client-side set-null for optional ones.
        builder.HasOne(d => d.CodProdutoNavigation)
            .WithMany(p => p.PragaDoencas)
            .HasForeignKey(x => x.CodProduto)
            .HasConstraintName("FK_dbo.PRAGA_DOENCA_dbo.PRODUTO_COD_PRODUTO");

        builder.HasOne(d => d.CodSafraNavigation)
            .WithMany(p => p.PragaDoencas)
            .HasForeignKey(x => x.CodSafra)
            .HasConstraintName("FK_dbo.PRAGA_DOENCA_dbo.SAFRA_COD_SAFRA");

        builder.HasOne(d => d.CodTalhaoNavigation)
            .WithMany(p => p.PragaDoencas)
            .HasForeignKey(x => x.CodTalhao)
            .HasConstraintName("FK_dbo.PRAGA_DOENCA_dbo.TALHAO_COD_TALHAO");
    }
}
