/*
 * Maps the link table between recommendation groups and activities. Each row holds one activity
 * code and one group code. Through the two relationships, every activity and every group gets a
 * collection of these link rows, so a group can reach many activities and an activity can belong
 * to many groups.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.GrupoConfigurations;

internal class GrupoRecomendacaoAtividadeConfiguration : EntityBaseConfiguration<GrupoRecomendacaoAtividade>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<GrupoRecomendacaoAtividade> builder)
    {
        builder.ToTable("GRUPO_RECOMENDACAO_ATIVIDADE");

        builder.HasIndex(x => x.CodAtividade).HasDatabaseName("IX_COD_ATIVIDADE");

        builder.HasIndex(x => x.CodGrupoRecomendacao).HasDatabaseName("IX_COD_GRUPO_RECOMENDACAO");

        builder.Property(x => x.CodGrupoRecomendAtiv).HasColumnName("COD_GRUPO_RECOMEND_ATIV");
        builder.Property(x => x.CodAtividade).HasColumnName("COD_ATIVIDADE");
        builder.Property(x => x.CodGrupoRecomendacao).HasColumnName("COD_GRUPO_RECOMENDACAO");
        // The key is RowId, not CodGrupoRecomendAtiv. Because of ValueGeneratedNever, code must
        // assign RowId before a row is inserted.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.GRUPO_RECOMENDACAO_ATIVIDADE");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.HasOne(d => d.CodAtividadeNavigation).WithMany(p => p.GrupoRecomendacaoAtividades)
            .HasForeignKey(x => x.CodAtividade)
            .HasConstraintName("FK_dbo.GRUPO_RECOMENDACAO_ATIVIDADE_dbo.ATIVIDADE_COD_ATIVIDADE");

        builder.HasOne(d => d.CodGrupoRecomendacaoNavigation).WithMany(p => p.GrupoRecomendacaoAtividades)
            .HasForeignKey(x => x.CodGrupoRecomendacao)
            .HasConstraintName("FK_dbo.GRUPO_RECOMENDACAO_ATIVIDADE_dbo.GRUPO_RECOMENDACAO_COD_GRUPO_RECOMENDACAO");
    }
}
