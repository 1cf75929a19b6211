/*
 * Maps AtividadeItem to ATIVIDADE_ITEM as a link between one ATIVIDADE row and one ITEM row, with
 * named indexes, primary key and foreign key constraints. Each parent exposes its links through
 * its AtividadeItems collection.
 */
using SolvoRa.Domain.Entities.Atividade;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AtividadeConfigurations;

internal class AtividadeItemConfiguration : EntityBaseConfiguration<AtividadeItem>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<AtividadeItem> builder)
    {
        builder.ToTable("ATIVIDADE_ITEM");

        builder.HasIndex(x => x.CodAtividade).HasDatabaseName("IX_COD_ATIVIDADE");

        // CodAtividadeItem gets only a plain index here: it is neither the key nor declared
        // unique, so this mapping does not reject two rows with the same value.
        builder.HasIndex(x => x.CodAtividadeItem).HasDatabaseName("IX_COD_ATIVIDADE_ITEM");

        builder.HasIndex(x => x.CodItem).HasDatabaseName("IX_COD_ITEM");

        builder.Property(x => x.CodAtividadeItem).HasColumnName("COD_ATIVIDADE_ITEM");
        builder.Property(x => x.CodAtividade).HasColumnName("COD_ATIVIDADE");
        builder.Property(x => x.CodItem).HasColumnName("COD_ITEM");
        builder.Property(x => x.FlgRateio).HasColumnName("FLG_RATEIO");
        builder.Property(x => x.FlgBloquearLancamento).HasColumnName("FLG_BLOQUEAR_LANCAMENTO");

        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.ATIVIDADE_ITEM");

        // The primary key is RowId rather than CodAtividadeItem. The database never generates
        // RowId, so it must be assigned before insert.
        builder.Property(e => e.RowId)
            .ValueGeneratedNever();

        builder.HasOne(d => d.CodAtividadeNavigation).WithMany(p => p.AtividadeItems)
            .HasForeignKey(x => x.CodAtividade)
            .HasConstraintName("FK_dbo.ATIVIDADE_ITEM_dbo.ATIVIDADE_COD_ATIVIDADE");

        builder.HasOne(d => d.CodItemNavigation).WithMany(p => p.AtividadeItems)
            .HasForeignKey(x => x.CodItem)
            .HasConstraintName("FK_dbo.ATIVIDADE_ITEM_dbo.ITEM_COD_ITEM");
    }
}
