/*
 * Maps CorteAnimalMovimentacao onto the CORTE_ANIMAL_MOVIMENTACAO table. The mapping sets column
 * names, a one-character Operacao and two-decimal precision for average weight and age. It also
 * keys rows on RowId and links each row to a fase, a lote and a transferencia through three
 * foreign keys. Each foreign key column gets its own named index. Each relationship pairs with a
 * CorteAnimalMovimentacaos collection on the principal entity, so renaming that collection means
 * changing these mappings too.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CorteConfigurations
{
    internal class CorteAnimalMovimentacaoConfiguration : EntityBaseConfiguration<CorteAnimalMovimentacao>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<CorteAnimalMovimentacao> builder)
        {
            builder.ToTable("CORTE_ANIMAL_MOVIMENTACAO");

            // Explicit index names replace EF Core's generated defaults. The three indexed columns
            // are the same ones used as foreign keys at the end of this method.
            builder.HasIndex(x => x.CodCorteFase)
                    .HasDatabaseName("IX_COD_CORTE_FASE");

            builder.HasIndex(x => x.CodCorteLote)
                    .HasDatabaseName("IX_COD_CORTE_LOTE");

            builder.HasIndex(x => x.CodTransferencia)
                    .HasDatabaseName("IX_COD_TRANSFERENCIA");

            builder.Property(x => x.CodCorteAnimalMovimentacao)
                .HasColumnName("COD_CORTE_ANIMAL_MOVIMENTACAO");

            builder.Property(x => x.CodCorteLote)
                .HasColumnName("COD_CORTE_LOTE");

            builder.Property(x => x.DatReferencia)
                .HasColumnName("DAT_REFERENCIA");

            builder.Property(x => x.NuQtdAnimaisAtual)
                .HasColumnName("NU_QTD_ANIMAIS_ATUAL");

            // Operacao is capped at a single character, like FlgSexo in the category mapping.
            builder.Property(x => x.Operacao)
                .HasColumnName("OPERACAO")
                .HasMaxLength(1);

            builder.Property(x => x.NuQtdNascimento)
                .HasColumnName("NU_QTD_NASCIMENTO");

            builder.Property(x => x.NuQtdAquisicao)
                .HasColumnName("NU_QTD_AQUISICAO");

            // decimal(18, 2) keeps two decimal places and up to 16 digits before the point, so a
            // value such as 452.376 cannot be stored exactly and loses its third decimal.
            builder.Property(x => x.NuPesoMedio)
                .HasColumnName("NU_PESO_MEDIO")
                .HasColumnType("decimal(18, 2)");

            builder.Property(x => x.NuIdadeMedia)
                .HasColumnName("NU_IDADE_MEDIA")
                .HasColumnType("decimal(18, 2)");

            builder.Property(x => x.NuQtdMorte)
                .HasColumnName("NU_QTD_MORTE");

            builder.Property(x => x.NuQtdVenda)
                .HasColumnName("NU_QTD_VENDA");

            builder.Property(x => x.NuQtdConsumoDoacao)
                .HasColumnName("NU_QTD_CONSUMO_DOACAO");

            builder.Property(x => x.CodCorteFase)
                .HasColumnName("COD_CORTE_FASE");

            builder.Property(x => x.NuQtdTransferencia)
                .HasColumnName("NU_QTD_TRANSFERENCIA");

            builder.Property(x => x.CodTransferencia)
                .HasColumnName("COD_TRANSFERENCIA");

            builder.Property(x => x.NuQtdInicial)
                .HasColumnName("NU_QTD_INICIAL");

            // The key is RowId rather than CodCorteAnimalMovimentacao. ValueGeneratedNever means
            // EF Core never creates it, so callers must assign RowId before adding a new movement.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.CORTE_ANIMAL_MOVIMENTACAO");

            builder.Property(e => e.RowId).ValueGeneratedNever();

            // Each movement points to one fase, lote and transferencia through the indexed columns
            // above. The constraint names are given so EF Core uses these names instead of
            // generating its own.
            builder.HasOne(d => d.CodCorteFaseNavigation)
                .WithMany(p => p.CorteAnimalMovimentacaos)
                .HasForeignKey(x => x.CodCorteFase)
                .HasConstraintName("FK_dbo.CORTE_ANIMAL_MOVIMENTACAO_dbo.CORTE_FASE_COD_CORTE_FASE");

            builder.HasOne(d => d.CodCorteLoteNavigation)
                .WithMany(p => p.CorteAnimalMovimentacaos)
                .HasForeignKey(x => x.CodCorteLote)
                .HasConstraintName("FK_dbo.CORTE_ANIMAL_MOVIMENTACAO_dbo.CORTE_LOTE_COD_CORTE_LOTE");

            builder.HasOne(d => d.CodTransferenciaNavigation)
                .WithMany(p => p.CorteAnimalMovimentacaos)
                .HasForeignKey(x => x.CodTransferencia)
                .HasConstraintName("FK_dbo.CORTE_ANIMAL_MOVIMENTACAO_dbo.CORTE_TRANSFERENCIA_COD_TRANSFERENCIA");
        }
    }
}
