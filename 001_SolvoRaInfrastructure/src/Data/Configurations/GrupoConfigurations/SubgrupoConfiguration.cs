/*
 * Maps subgroups onto SUBGRUPO. Each subgroup is linked to a group through CodGrupo and has a
 * unique subgroup code, bounded non-Unicode text columns and status flags. After the mappings, a
 * partial hook runs.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.GrupoConfigurations;

internal partial class SubgrupoConfiguration : EntityBaseConfiguration<SubGrupo>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<SubGrupo> builder)
    {
        builder.ToTable("SUBGRUPO");

        builder.HasIndex(x => x.CodGrupo).HasDatabaseName("IX_CD_GRUPO");

        // The unique index makes the database reject a second row with the same CodSubgrupo.
        builder.HasIndex(x => x.CodSubgrupo).IsUnique().HasDatabaseName("IX_CD_SUBGRUPO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.SUBGRUPO");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(x => x.CodSubgrupo).HasColumnName("CD_SUBGRUPO");
        builder.Property(x => x.CodGrupo).HasColumnName("CD_GRUPO");
        builder.Property(x => x.NmSubgrupo)
            .HasMaxLength(80)
            .IsUnicode(false)
            .HasColumnName("NM_SUBGRUPO");
        builder.Property(x => x.CoContaRezolve)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("CO_CONTA_REZOLVE");
        builder.Property(x => x.StAtivo).HasColumnName("ST_ATIVO");
        builder.Property(x => x.FlgLancamentoMensal).HasColumnName("FLG_LANCAMENTO_MENSAL");
        builder.Property(x => x.FlgAmbiental).HasColumnName("FLG_AMBIENTAL");

        // With ClientSetNull, deleting a group nulls CodGrupo only on subgroups that EF is
        // tracking. The database itself does not cascade the delete.
        builder.HasOne(d => d.CodGrupoNavigation).WithMany(p => p.Subgrupos)
            .HasForeignKey(x => x.CodGrupo)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.SUBGRUPO_dbo.GRUPO_CD_GRUPO");

        // This hook runs last, so a body given for it can override any mapping above. A partial
        // method without a body does nothing.
        OnConfigurationPartialImplementation(builder);
    }

    partial void OnConfigurationPartialImplementation(EntityTypeBuilder<SubGrupo> builder);
}
