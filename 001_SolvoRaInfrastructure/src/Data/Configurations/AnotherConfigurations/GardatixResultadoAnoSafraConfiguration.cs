#pragma warning disable CS8625
using SolvoRa.Domain.Entities.AgriculturaAnual;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

/// <summary>
/// Maps crop harvest results to the existing GARDATIX_RESULTADO_ANO_SAFRA table; names here must match
/// the database as it already stands.
/// </summary>
internal class GardatixResultadoAnoSafraConfiguration : EntityBaseConfiguration<GardatixResultadoAnoSafra>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<GardatixResultadoAnoSafra> builder)
    {
        builder.ToTable("GARDATIX_RESULTADO_ANO_SAFRA");

        builder.HasIndex(x => x.CodSafra).HasDatabaseName("IX_COD_SAFRA");

        builder.HasIndex(x => x.CodTalhaoCultura).HasDatabaseName("IX_COD_TALHAO_CULTURA");

        // The key is RowId, not CodGardatixResultadoAnoSafra, so two rows sharing the code column are
        // still distinct entities.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.GARDATIX_RESULTADO_ANO_SAFRA");

        // RowId must be set by the caller before insert; leaving it at its default would collide
        // on a second unsaved row.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodGardatixResultadoAnoSafra).HasColumnName("COD_RESULTADO_ANO_SAFRA");
        builder.Property(x => x.CodTalhaoCultura).HasColumnName("COD_TALHAO_CULTURA");
        builder.Property(x => x.CodSafra).HasColumnName("COD_SAFRA");
        // Production is stored with two decimal places; more precise values are rounded by SQL
        // Server on save.
        builder.Property(x => x.NuProducao)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("NU_PRODUCAO");

        builder.HasOne(d => d.CodSafraNavigation).WithMany(p => p.GardatixResultadoAnoSafras)
            .HasForeignKey(x => x.CodSafra)
            .HasConstraintName("FK_dbo.GARDATIX_RESULTADO_ANO_SAFRA_dbo.SAFRA_COD_SAFRA");

        builder.HasOne(d => d.CodTalhaoCulturaNavigation).WithMany(p => p.GardatixResultadoAnoSafras)
            .HasForeignKey(x => x.CodTalhaoCultura)
            .HasConstraintName("FK_dbo.GARDATIX_RESULTADO_ANO_SAFRA_dbo.TALHAO_CULTURA_COD_TALHAO_CULTURA");
    }
}
