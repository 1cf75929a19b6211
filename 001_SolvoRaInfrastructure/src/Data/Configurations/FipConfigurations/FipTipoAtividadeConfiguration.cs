/*
 * Maps FipTipoAtividade to FIP_TIPO_ATIVIDADE, storing each activity type's code, name and
 * classification code, with an index on the classification. It links each type to one
 * classification, whose FipTipoAtividades collection lists its types.
 */
using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Infrastructure.Data.Configurations;

namespace SolvoRa.Infrastructure.Data.Configurations.FipConfigurations;

internal class FipTipoAtividadeConfiguration : EntityBaseConfiguration<FipTipoAtividade>
{
    public override void ConfigureOtherProperties(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<FipTipoAtividade> builder)
    {
        builder.ToTable("FIP_TIPO_ATIVIDADE");

        builder.HasIndex(e => e.CodFipClassificacao).HasDatabaseName("IX_COD_CLASSIFICACAO");

        builder.Property(e => e.CodFipTipoAtividade).HasColumnName("COD_TIPO_ATIVIDADE");
        builder.Property(e => e.CodFipClassificacao).HasColumnName("COD_CLASSIFICACAO");
        builder.Property(e => e.NmTipoAtividade).HasColumnName("NM_TIPO_ATIVIDADE");

        // RowId is the key and is never generated by EF Core, so it must be set before insert.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.FIP_TIPO_ATIVIDADE");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // With ClientSetNull, deleting a classification nulls CodFipClassificacao only on tracked
        // types. The database constraint does not cascade, so untracked rows that still reference
        // it can make the delete fail.
        builder.HasOne(d => d.CodClassificacaoNavigation).WithMany(p => p.FipTipoAtividades)
            .HasForeignKey(x => x.CodFipClassificacao)
            .OnDelete(Microsoft.EntityFrameworkCore.DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.FIP_TIPO_ATIVIDADE_dbo.FIP_CLASSIFICACAO_COD_CLASSIFICACAO");
    }}
