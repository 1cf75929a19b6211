/*
 * Maps Producao to the PRODUCAO table and links it, with an index on each link, to a safra and a
 * talhão, each exposing its rows through Producaos. RowId is the key and must be set before
 * insert.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class ProducaoConfiguration : EntityBaseConfiguration<Producao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Producao> builder)
    {
        builder.ToTable("PRODUCAO");

        builder.HasIndex(e => e.CodSafra).HasDatabaseName("IX_COD_SAFRA");

        builder.HasIndex(e => e.CodTalhao).HasDatabaseName("IX_COD_TALHAO");

        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.PRODUCAO");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(e => e.CodProducao).HasColumnName("COD_PRODUCAO");
        builder.Property(e => e.CodTalhao).HasColumnName("COD_TALHAO");

        builder.Property(x => x.Referencia).HasColumnName("REFERENCIA");

        // Four decimal places, unlike the two used for the amounts in PRAGA_DOENCA, so 12.34567
        // loses only its fifth digit.
        builder.Property(x => x.NuProducao)
            .HasColumnType("decimal(18, 4)")
            .HasColumnName("NU_PRODUCAO");

        builder.Property(x => x.CodSafra).HasColumnName("COD_SAFRA");

        builder.HasOne(d => d.CodSafraNavigation)
            .WithMany(p => p.Producaos)
            .HasForeignKey(x => x.CodSafra)
            .HasConstraintName("FK_dbo.PRODUCAO_dbo.SAFRA_COD_SAFRA");

        // When a talhão is deleted, EF sets CodTalhao to null on the Producao rows it is tracking.
        // The database constraint gets no cascade, so untracked rows that still reference the
        // talhão make the delete fail.
        builder.HasOne(d => d.CodTalhaoNavigation)
            .WithMany(p => p.Producaos)
            .HasForeignKey(x => x.CodTalhao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.PRODUCAO_dbo.TALHAO_COD_TALHAO");
    }
}
