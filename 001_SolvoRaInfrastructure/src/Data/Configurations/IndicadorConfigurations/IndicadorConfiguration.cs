/*
 * Maps Indicador to the INDICADOR table through the ConfigureOtherProperties override of its base
 * configuration. It names every column explicitly, keys rows on a RowId the application supplies,
 * and links each indicator to one unit of measure.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.IndicadorConfigurations;

internal class IndicadorConfiguration : EntityBaseConfiguration<Indicador>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Indicador> builder)
    {
        builder.ToTable("INDICADOR");

        // Indexing the foreign key column speeds lookups of indicators by unit of measure.
        builder.HasIndex(e => e.CodUnidadeMedida).HasDatabaseName("IX_COD_UNIDADE_MEDIDA");

        builder.Property(e => e.CodIndicador).HasColumnName("COD_INDICADOR");
        builder.Property(e => e.NuIndicador).HasColumnName("NU_INDICADOR");
        builder.Property(e => e.DscIndicador).HasColumnName("DSC_INDICADOR");
        builder.Property(e => e.DscSigla).HasColumnName("DSC_SIGLA");
        builder.Property(e => e.NuMesPeriodo).HasColumnName("NU_MES_PERIODO");
        builder.Property(e => e.CodUnidadeMedida).HasColumnName("COD_UNIDADE_MEDIDA");
        builder.Property(e => e.FlgGeral).HasColumnName("FLG_GERAL");
        builder.Property(e => e.FlgMediaPonderada).HasColumnName("FLG_MEDIA_PONDERADA");
        builder.Property(e => e.TxtDescricao).HasColumnName("TXT_DESCRICAO");
        builder.Property(e => e.FlgMensal).HasColumnName("FLG_MENSAL");
        builder.Property(e => e.FlgAnual).HasColumnName("FLG_ANUAL");
        builder.Property(e => e.DscUnidadeMedida).HasColumnName("DSC_UNIDADE_MEDIDA");
        builder.Property(e => e.Seq).HasColumnName("SEQ");

        // The explicit constraint name keeps the primary key's name fixed rather than letting
        // Entity Framework Core choose one.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.INDICADOR");

        // Entity Framework Core never generates RowId, so each new Indicador needs its RowId set
        // before saving, and a repeated value fails at insert.
        builder.Property(e => e.RowId)
            .ValueGeneratedNever();

        // One unit of measure can own many indicators, joined through CodUnidadeMedida under a
        // fixed constraint name.
        builder
            .HasOne(d => d.CodUnidadeMedidaNavigation)
            .WithMany(p => p.Indicadors)
            .HasForeignKey(x => x.CodUnidadeMedida)
            .HasConstraintName("FK_dbo.INDICADOR_dbo.UNIDADE_MEDIDA_COD_UNIDADE_MEDIDA");
    }
}
