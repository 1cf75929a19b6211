/*
 * Maps RelVisitaRecomendacao onto REL_VISITA_RECOMENDACAO. Each row holds recommendation text for
 * a visit and points at an indicator, a recommendation group and a situation row from the
 * RelVisSituacaoRecomendacao lookup. Four foreign keys, each with a named index and a named
 * constraint, link it to those principals, and each principal lists the rows as
 * RelVisitaRecomendacaos. RowId is the key and is not database-generated.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.RelVisitaConfigurations;

internal class RelVisitaRecomendacaoConfiguration : EntityBaseConfiguration<RelVisitaRecomendacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<RelVisitaRecomendacao> builder)
    {
        builder.ToTable("REL_VISITA_RECOMENDACAO");

        // The four foreign key columns each get a non-unique index, so many recommendations may
        // share one visit, indicator, group or situation.
        builder.HasIndex(x => x.CodGrupoRecomendacao, "IX_COD_GRUPO_RECOMENDACAO");
        builder.HasIndex(x => x.CodIndicador, "IX_COD_INDICADOR");
        builder.HasIndex(x => x.CodRelVisSituacaoRecomendacao, "IX_COD_REL_VIS_SITUACAO_RECOMENDACAO");
        builder.HasIndex(x => x.CodVisita, "IX_COD_VISITA");

        // With generation disabled, saving an entity whose RowId was never set sends the default
        // value of its type. A second such insert then collides on the primary key.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodRelVisitaRecomendacao).HasColumnName("COD_REL_VISITA_RECOMENDACAO");
        builder.Property(x => x.DatPeriodoFinal).HasColumnName("DAT_PERIODO_FINAL");
        builder.Property(x => x.DatPeriodoInicial).HasColumnName("DAT_PERIODO_INICIAL");
        builder.Property(x => x.CodVisita).HasColumnName("COD_VISITA");
        builder.Property(x => x.CodIndicador).HasColumnName("COD_INDICADOR");
        builder.Property(x => x.CodRelVisSituacaoRecomendacao).HasColumnName("COD_REL_VIS_SITUACAO_RECOMENDACAO");
        builder.Property(x => x.CodGrupoRecomendacao).HasColumnName("COD_GRUPO_RECOMENDACAO");
        builder.Property(x => x.DscRecomendacao).HasColumnName("DSC_RECOMENDACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.REL_VISITA_RECOMENDACAO");

        builder.HasOne(d => d.CodGrupoRecomendacaoNavigation).WithMany(p => p.RelVisitaRecomendacaos)
            .HasForeignKey(x => x.CodGrupoRecomendacao)
            .HasConstraintName("FK_dbo.REL_VISITA_RECOMENDACAO_dbo.GRUPO_RECOMENDACAO_COD_GRUPO_RECOMENDACAO");

        builder.HasOne(d => d.CodIndicadorNavigation).WithMany(p => p.RelVisitaRecomendacaos)
            .HasForeignKey(x => x.CodIndicador)
            .HasConstraintName("FK_dbo.REL_VISITA_RECOMENDACAO_dbo.INDICADOR_COD_INDICADOR");

        // No principal key is set, so this links to the situation lookup's primary key RowId, not
        // to that lookup's own CodRelVisSituacaoRecomendacao column.
        builder.HasOne(d => d.CodRelVisSituacaoRecomendacaoNavigation).WithMany(p => p.RelVisitaRecomendacaos)
            .HasForeignKey(x => x.CodRelVisSituacaoRecomendacao)
            .HasConstraintName("FK_dbo.REL_VISITA_RECOMENDACAO_dbo.REL_VIS_SITUACAO_RECOMENDACAO_COD_REL_VIS_SITUACAO_RECOMENDACAO");

        builder.HasOne(d => d.CodVisitaNavigation).WithMany(p => p.RelVisitaRecomendacaos)
            .HasForeignKey(x => x.CodVisita)
            .HasConstraintName("FK_dbo.REL_VISITA_RECOMENDACAO_dbo.VISITA_COD_VISITA");
    }
}
