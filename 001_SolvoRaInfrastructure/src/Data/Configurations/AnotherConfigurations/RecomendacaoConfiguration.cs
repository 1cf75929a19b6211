/*
 * Maps Recomendacao to the RECOMENDACAO table and links each recommendation to a group through
 * CodGrupoRecomendacao, with the group's Recomendacaos collection as the other side.
 */
using SolvoRa.Domain.Entities.Initial;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class RecomendacaoConfiguration : EntityBaseConfiguration<Recomendacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Recomendacao> builder)
    {
        builder.ToTable("RECOMENDACAO");

        // The index covers the foreign key column used by the group relationship below.
        builder.HasIndex(x => x.CodGrupoRecomendacao, "IX_COD_GRUPO_RECOMENDACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.RECOMENDACAO");

        // RowId is never generated by EF Core and must be assigned before insert.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(x => x.CodRecomendacao).HasColumnName("COD_RECOMENDACAO");

        builder.Property(x => x.CodGrupoRecomendacao).HasColumnName("COD_GRUPO_RECOMENDACAO");

        builder.Property(x => x.DscRecomendacao)
            .HasMaxLength(80)
            .IsUnicode(false)
            .HasColumnName("DSC_RECOMENDACAO");

        builder.Property(x => x.TxtDescricao).HasColumnType("text").HasColumnName("TXT_DESCRICAO");

        // The explicit constraint name replaces EF Core's default foreign key name.
        builder.HasOne(d => d.CodGrupoRecomendacaoNavigation).WithMany(p => p.Recomendacaos)
            .HasForeignKey(x => x.CodGrupoRecomendacao)
            .HasConstraintName("FK_dbo.RECOMENDACAO_dbo.GRUPO_RECOMENDACAO_COD_GRUPO_RECOMENDACAO");
    }
}
