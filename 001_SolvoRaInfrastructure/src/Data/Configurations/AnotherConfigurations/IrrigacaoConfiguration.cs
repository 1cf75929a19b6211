/*
 * Maps the Irrigacao entity onto the IRRIGACAO table with Entity Framework Core's fluent API,
 * through the ConfigureOtherProperties override of EntityBaseConfiguration. It names the table,
 * the key, the indexes and the foreign-key constraints explicitly. It sets column names and
 * decimal precisions, and links each record to a Safra, a Talhao and a TipoIrrigacao, each of
 * which exposes the matching Irrigacaos collection.
 */
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class IrrigacaoConfiguration : EntityBaseConfiguration<Irrigacao>
{
    /// <summary>
    /// Configuração específica da Irrigacao
    /// </summary>
    public override void ConfigureOtherProperties(EntityTypeBuilder<Irrigacao> builder)
    {
        builder.ToTable("IRRIGACAO");

        // Each of the three foreign-key columns gets its own named index, so a lookup on any one
        // of them alone can use an index.
        builder.HasIndex(e => e.CodSafra).HasDatabaseName("IX_COD_SAFRA");

        builder.HasIndex(e => e.CodTalhao).HasDatabaseName("IX_COD_TALHAO");

        builder.HasIndex(e => e.CodTipoIrrigacao).HasDatabaseName("IX_COD_TIPO_IRRIGACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.IRRIGACAO");

        // The key is RowId, not CodIrrigacao, and EF never generates it, so the caller must set
        // RowId before saving a new Irrigacao.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(x => x.CodIrrigacao)
            .HasColumnName("COD_IRRIGACAO");

        builder.Property(x => x.CodTalhao)
            .HasColumnName("COD_TALHAO");
        builder.Property(x => x.FlgManejoFlorada)
            .HasColumnName("FLG_MANEJO_FLORADA");
        builder.Property(x => x.Referencia)
            .HasColumnName("REFERENCIA");
        // Periodo holds at most one character.
        builder.Property(x => x.Periodo)
            .HasMaxLength(1)
            .HasColumnName("PERIODO");
        builder.Property(x => x.TempoRega)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("TEMPO_REGA");
        // NuVolume keeps four fractional digits, e.g. 0.1250, while TempoRega and NuFrequencia
        // keep two.
        builder.Property(x => x.NuVolume)
           .HasColumnType("decimal(18, 4)")
           .HasColumnName("NU_VOLUME");
        builder.Property(x => x.NuFrequencia)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("NU_FREQUENCIA");
        builder.Property(x => x.CodTipoIrrigacao)
            .HasColumnName("COD_TIPO_IRRIGACAO");
        builder.Property(x => x.CodSafra)
            .HasColumnName("COD_SAFRA");

        // None of these three relationships sets OnDelete, so delete behaviour follows EF Core's
        // convention for whether each foreign key is nullable.
        builder.HasOne(d => d.CodSafraNavigation).WithMany(p => p.Irrigacaos)
            .HasForeignKey(d => d.CodSafra)
            .HasConstraintName("FK_dbo.IRRIGACAO_dbo.SAFRA_COD_SAFRA");

        builder.HasOne(d => d.CodTalhaoNavigation).WithMany(p => p.Irrigacaos)
            .HasForeignKey(d => d.CodTalhao)
            .HasConstraintName("FK_dbo.IRRIGACAO_dbo.TALHAO_COD_TALHAO");

        builder.HasOne(d => d.CodTipoIrrigacaoNavigation).WithMany(p => p.Irrigacaos)
            .HasForeignKey(d => d.CodTipoIrrigacao)
            .HasConstraintName("FK_dbo.IRRIGACAO_dbo.TIPO_IRRIGACAO_COD_TIPO_IRRIGACAO");
    }
}
