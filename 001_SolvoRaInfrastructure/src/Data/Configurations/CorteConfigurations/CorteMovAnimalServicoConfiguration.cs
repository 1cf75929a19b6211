/*
 * Maps CorteMovAnimalServico to table CORTE_MOV_ANIMAL_SERVICO with explicit column names and a
 * RowId key. Each row references one CorteAnimalServico and one CorteTipoMovimentacao through
 * foreign keys, and both keys are indexed.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CorteConfigurations;

internal class CorteMovAnimalServicoConfiguration : EntityBaseConfiguration<CorteMovAnimalServico>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<CorteMovAnimalServico> builder)
    {
        builder.ToTable("CORTE_MOV_ANIMAL_SERVICO");

        builder.HasIndex(x => x.CodCorteAnimalServico).HasDatabaseName("IX_COD_CORTE_ANIMAL_SERVICO");

        builder.HasIndex(x => x.CodCorteTipoMovimentacao).HasDatabaseName("IX_COD_CORTE_TIPO_MOVIMENTACAO");

        builder.Property(x => x.CodCorteMovAnimalServico).HasColumnName("COD_CORTE_MOV_ANIMAL_SERVICO");
        builder.Property(x => x.CodCorteAnimalServico).HasColumnName("COD_CORTE_ANIMAL_SERVICO");
        builder.Property(x => x.CodCorteTipoMovimentacao).HasColumnName("COD_CORTE_TIPO_MOVIMENTACAO");
        // The explicit datetime type replaces the provider's default type for this property, so
        // precision and range follow that column type.
        builder.Property(x => x.DatMovimentacao)
            .HasColumnType("datetime")
            .HasColumnName("DAT_MOVIMENTACAO");
        builder.HasKey(e => e.RowId).HasName("PK_dbo.CORTE_MOV_ANIMAL_SERVICO");

        // RowId is the key but is never generated, so calling code must assign it before
        // inserting. Tracking two new rows with the same RowId fails in the change tracker.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // No delete behaviour is set here, so EF applies its convention for this foreign key,
        // which depends on whether CodCorteAnimalServico is nullable.
        builder.HasOne(d => d.CodCorteAnimalServicoNavigation).WithMany(p => p.CorteMovAnimalServicos)
            .HasForeignKey(x => x.CodCorteAnimalServico)
            .HasConstraintName("FK_dbo.CORTE_MOV_ANIMAL_SERVICO_dbo.CORTE_ANIMAL_SERVICO_COD_CORTE_ANIMAL_SERVICO");

        // With ClientSetNull, deleting a tracked CorteTipoMovimentacao makes EF null this key on
        // loaded dependents. Rows that are not loaded are left to the database constraint.
        builder.HasOne(d => d.CodCorteTipoMovimentacaoNavigation).WithMany(p => p.CorteMovAnimalServicos)
            .HasForeignKey(x => x.CodCorteTipoMovimentacao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.CORTE_MOV_ANIMAL_SERVICO_dbo.CORTE_TIPO_MOVIMENTACAO_COD_CORTE_TIPO_MOVIMENTACAO");
    }
}
