/*
 * Maps the PropriedadeAtividade entity, which links one Propriedade to one Atividade, onto the
 * PROPRIEDADE_ATIVIDADE table with EF Core, naming its table, columns, key, indexes and both
 * foreign keys.
 */
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.PropriedadeConfigurations;

internal class PropriedadeAtividadeConfiguration : EntityBaseConfiguration<PropriedadeAtividade>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<PropriedadeAtividade> builder)
    {
        builder.ToTable("PROPRIEDADE_ATIVIDADE");

        // Both foreign-key columns get named indexes.
        builder.HasIndex(x => x.CodAtividade).HasDatabaseName("IX_CD_ATIVIDADE");
        builder.HasIndex(x => x.CodPropriedade).HasDatabaseName("IX_CD_PROPRIEDADE");

        builder.Property(x => x.CodPropriedadeAtividade).HasColumnName("CD_PROPRIEDADE_ATIVIDADE");
        builder.Property(x => x.CodPropriedade).HasColumnName("CD_PROPRIEDADE");
        builder.Property(x => x.CodAtividade).HasColumnName("CD_ATIVIDADE");

        // RowId, not CodPropriedadeAtividade, is the primary key; with ValueGeneratedNever, EF
        // never generates it, so callers must set RowId before insert.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.PROPRIEDADE_ATIVIDADE");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // Each link row has one Atividade and one Propriedade, and each side lists its rows
        // through PropriedadeAtividades.
        builder.HasOne(d => d.CodAtividadeNavigation).WithMany(p => p.PropriedadeAtividades).HasForeignKey(x => x.CodAtividade).HasConstraintName("FK_dbo.PROPRIEDADE_ATIVIDADE_dbo.ATIVIDADE_CD_ATIVIDADE");
        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.PropriedadeAtividades).HasForeignKey(x => x.CodPropriedade).HasConstraintName("FK_dbo.PROPRIEDADE_ATIVIDADE_dbo.PROPRIEDADE_CD_PROPRIEDADE");
    }
}
