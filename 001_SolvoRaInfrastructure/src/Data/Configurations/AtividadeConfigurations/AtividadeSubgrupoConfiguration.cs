/*
 * Maps AtividadeSubGrupo to ATIVIDADE_SUBGRUPO as a link between one ATIVIDADE row and one
 * SUBGRUPO row, and each side lists its links in AtividadeSubgrupos. The indexes, primary key and
 * foreign key constraints all carry explicit database names.
 */
using SolvoRa.Domain.Entities.Atividade;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AtividadeConfigurations;

internal class AtividadeSubgrupoConfiguration : EntityBaseConfiguration<AtividadeSubGrupo>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<AtividadeSubGrupo> builder)
    {
        builder.ToTable("ATIVIDADE_SUBGRUPO");

        builder.HasIndex(x => x.CodAtividade).HasDatabaseName("IX_COD_ATIVIDADE");

        // CodAtividadeSubgrupo is indexed without a unique constraint and is not the key, so this
        // mapping does not stop two rows from sharing a value.
        builder.HasIndex(x => x.CodAtividadeSubgrupo).HasDatabaseName("IX_COD_ATIVIDADE_SUBGRUPO");

        builder.HasIndex(x => x.CodSubGrupo).HasDatabaseName("IX_COD_SUBGRUPO");

        builder.Property(x => x.CodAtividadeSubgrupo).HasColumnName("COD_ATIVIDADE_SUBGRUPO");
        builder.Property(x => x.CodAtividade).HasColumnName("COD_ATIVIDADE");
        builder.Property(x => x.CodSubGrupo).HasColumnName("COD_SUBGRUPO");

        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.ATIVIDADE_SUBGRUPO");

        // The key RowId is not generated by the database, so callers assign it before saving.
        builder.Property(e => e.RowId)
            .ValueGeneratedNever();

        builder.HasOne(d => d.CodAtividadeNavigation).WithMany(p => p.AtividadeSubgrupos)
            .HasForeignKey(x => x.CodAtividade)
            .HasConstraintName("FK_dbo.ATIVIDADE_SUBGRUPO_dbo.ATIVIDADE_COD_ATIVIDADE");

        builder.HasOne(d => d.CodSubGrupoNavigation).WithMany(p => p.AtividadeSubgrupos)
            .HasForeignKey(x => x.CodSubGrupo)
            .HasConstraintName("FK_dbo.ATIVIDADE_SUBGRUPO_dbo.SUBGRUPO_COD_SUBGRUPO");
    }
}
