/*
 * Maps RelVisitaIndicador rows onto REL_VISITA_INDICADOR. Each row links to an indicator, a Safra
 * and a visit through three foreign keys, and each key has its own named index and named
 * constraint. As in the sibling configurations, RowId is the key and is never database-generated,
 * and each principal exposes these rows as RelVisitaIndicadors.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.RelVisitaConfigurations;

internal class RelVisitaIndicadorConfiguration : EntityBaseConfiguration<RelVisitaIndicador>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<RelVisitaIndicador> builder)
    {
        builder.ToTable("REL_VISITA_INDICADOR");

        // Each foreign key column gets its own non-unique index, so lookups by visit, indicator or
        // Safra are indexed and many rows may share any one of them.
        builder.HasIndex(x => x.CodIndicador, "IX_COD_INDICADOR");
        builder.HasIndex(x => x.CodSafra, "IX_COD_SAFRA");
        builder.HasIndex(x => x.CodVisita, "IX_COD_VISITA");

        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodIndicador).HasColumnName("COD_INDICADOR");
        builder.Property(x => x.CodRelVisitaIndicador).HasColumnName("COD_REL_VISITA_INDICADOR");
        builder.Property(x => x.CodSafra).HasColumnName("COD_SAFRA");
        builder.Property(x => x.CodVisita).HasColumnName("COD_VISITA");
        builder.Property(x => x.DatPeriodoFinal).HasColumnName("DAT_PERIODO_FINAL");
        builder.Property(x => x.DatPeriodoInicial).HasColumnName("DAT_PERIODO_INICIAL");
        builder.Property(x => x.DscObservacao).HasColumnName("DSC_OBSERVACAO");
        // Both numeric columns allow 18 digits with 2 after the point, so magnitudes stay below
        // 10^16, e.g. 9999999999999999.99 is the largest value.
        builder.Property(x => x.NuResultado)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("NU_RESULTADO");
        builder.Property(x => x.VlrInidicador)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VLR_INIDICADOR");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.REL_VISITA_INDICADOR");

        // No HasPrincipalKey is given, so each foreign key references the principal's primary key;
        // CodIndicador therefore holds the indicator row's key value.
        builder.HasOne(d => d.CodIndicadorNavigation).WithMany(p => p.RelVisitaIndicadors)
            .HasForeignKey(x => x.CodIndicador)
            .HasConstraintName("FK_dbo.REL_VISITA_INDICADOR_dbo.INDICADOR_COD_INDICADOR");

        builder.HasOne(d => d.CodSafraNavigation).WithMany(p => p.RelVisitaIndicadors)
            .HasForeignKey(x => x.CodSafra)
            .HasConstraintName("FK_dbo.REL_VISITA_INDICADOR_dbo.SAFRA_COD_SAFRA");

        builder.HasOne(d => d.CodVisitaNavigation).WithMany(p => p.RelVisitaIndicadors)
            .HasForeignKey(x => x.CodVisita)
            .HasConstraintName("FK_dbo.REL_VISITA_INDICADOR_dbo.VISITA_COD_VISITA");
    }
}
