/*
 * Maps MovimentacaoAnimalMotivo onto MOVIMENTACAO_ANIMAL_MOTIVO, where each row links one animal
 * movement to one movement reason through two foreign keys. Inside the ConfigureOtherProperties
 * override it sets the columns, three indexes, a RowId key and both relationships. The table,
 * indexes, mapped columns and constraints all get explicit names.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Infrastructure.Data.Configurations.MovimentacaoConfigurations
{
    internal class MovimentacaoAnimalMotivoConfiguration : EntityBaseConfiguration<MovimentacaoAnimalMotivo>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<MovimentacaoAnimalMotivo> builder)
        {
            builder.ToTable("MOVIMENTACAO_ANIMAL_MOTIVO");

            builder.HasIndex(x => x.CodMotivoMovimentacao)
                .HasDatabaseName("IX_COD_MOTIVO_MOVIMENTACAO");

            builder.HasIndex(x => x.CodMovimentacaoAnimal)
                .HasDatabaseName("IX_COD_MOVIMENTACAO_ANIMAL");

            // CodMovimentacaoAnimalMotivo gets an index but is not the key, so nothing here makes
            // its values unique.
            builder.HasIndex(x => x.CodMovimentacaoAnimalMotivo)
                .HasDatabaseName("IX_COD_MOVIMENTACAO_ANIMAL_MOTIVO");

            builder.Property(x => x.CodMovimentacaoAnimalMotivo).HasColumnName("COD_MOVIMENTACAO_ANIMAL_MOTIVO");

            builder.Property(x => x.CodMovimentacaoAnimal)
                .HasColumnName("COD_MOVIMENTACAO_ANIMAL");

            builder.Property(x => x.CodMotivoMovimentacao)
                .HasColumnName("COD_MOTIVO_MOVIMENTACAO");


            // RowId is the key, and ValueGeneratedNever leaves it to the caller, so each new row
            // needs its RowId set before saving.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.MOVIMENTACAO_ANIMAL_MOTIVO");

            builder.Property(e => e.RowId)
                .ValueGeneratedNever();

            builder.HasOne(d => d.CodMotivoMovimentacaoNavigation)
                .WithMany(p => p.MovimentacaoAnimalMotivos)
                .HasForeignKey(d => d.CodMotivoMovimentacao)
                .HasConstraintName("FK_dbo.MOVIMENTACAO_ANIMAL_MOTIVO_dbo.MOTIVO_MOVIMENTACAO_COD_MOTIVO_MOVIMENTACAO");

            // No principal key is named, so CodMovimentacaoAnimal references the primary key of
            // MovimentacaoAnimal. Its configuration sets that key to RowId, so this column holds
            // the movement's RowId rather than its CodMovimentacaoAnimal.
            builder.HasOne(d => d.CodMovimentacaoAnimalNavigation)
                .WithMany(p => p.MovimentacaoAnimalMotivos)
                .HasForeignKey(d => d.CodMovimentacaoAnimal)
                .HasConstraintName("FK_dbo.MOVIMENTACAO_ANIMAL_MOTIVO_dbo.MOVIMENTACAO_ANIMAL_COD_MOVIMENTACAO_ANIMAL");

        }
    }
}
