/*
 * Maps the OvCorteAnimalMovimentacao entity onto the OV_CORTE_ANIMAL_MOVIMENTACAO table with
 * Entity Framework Core. It sets the column names, index names, constraint names, decimal
 * precision and key. The overridden ConfigureOtherProperties receives the entity's builder and
 * adds each setting to the model EF uses for queries and migrations.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvCorteConfigurations
{
    internal class OvCorteAnimalMovimentacaoConfiguration : EntityBaseConfiguration<OvCorteAnimalMovimentacao>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<OvCorteAnimalMovimentacao> builder)
        {
            builder.ToTable("OV_CORTE_ANIMAL_MOVIMENTACAO");

            // <----- INDICES ----->

            builder.HasIndex(x => x.CodOvCorteFase).HasDatabaseName("IX_COD_CORTE_FASE");

            builder.HasIndex(x => x.CodOvCorteLote).HasDatabaseName("IX_COD_CORTE_LOTE");

            builder.HasIndex(x => x.CodTransferencia).HasDatabaseName("IX_COD_TRANSFERENCIA");

            // Column names drop the "Ov" part of the property names. A renamed property must keep
            // its HasColumnName so it still reaches the same column.
            builder.Property(x => x.CodOvCorteAnimalMovimentacao).HasColumnName("COD_CORTE_ANIMAL_MOVIMENTACAO");
            builder.Property(x => x.CodOvCorteLote).HasColumnName("COD_CORTE_LOTE");
            builder.Property(x => x.DatReferencia).HasColumnName("DAT_REFERENCIA");
            builder.Property(x => x.NuQtdAnimaisAtual).HasColumnName("NU_QTD_ANIMAIS_ATUAL");
            // The column is sized for a single character.
            builder.Property(x => x.Operacao).HasMaxLength(1).HasColumnName("OPERACAO");
            builder.Property(x => x.NuQtdNascimento).HasColumnName("NU_QTD_NASCIMENTO");
            builder.Property(x => x.NuQtdAquisicao).HasColumnName("NU_QTD_AQUISICAO");
            builder.Property(x => x.NuQtdMorte).HasColumnName("NU_QTD_MORTE");
            builder.Property(x => x.NuQtdVenda).HasColumnName("NU_QTD_VENDA");
            builder.Property(x => x.NuQtdConsumoDoacao).HasColumnName("NU_QTD_CONSUMO_DOACAO");
            builder.Property(x => x.CodOvCorteFase).HasColumnName("COD_CORTE_FASE");
            builder.Property(x => x.NuQtdTransferencia).HasColumnName("NU_QTD_TRANSFERENCIA");
            builder.Property(x => x.CodTransferencia).HasColumnName("COD_TRANSFERENCIA");
            builder.Property(x => x.NuQtdInicial).HasColumnName("NU_QTD_INICIAL");
            builder.Property(x => x.FlgMigracaoDados).HasColumnName("FLG_MIGRACAO_DADOS");
            // Both averages keep two decimal places, so 3.456 is stored as 3.46.
            builder.Property(x => x.NuIdadeMedia).HasColumnName("NU_IDADE_MEDIA").HasColumnType("decimal(18, 2)");
            builder.Property(x => x.NuPesoMedio).HasColumnName("NU_PESO_MEDIO").HasColumnType("decimal(18, 2)");

            // RowId is the primary key, not CodOvCorteAnimalMovimentacao. Because of
            // ValueGeneratedNever, code creating a movement must assign RowId before saving.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_CORTE_ANIMAL_MOVIMENTACAO");
            builder.Property(e => e.RowId).ValueGeneratedNever();
            // HasForeignKey is needed because the navigation names don't match the key properties
            // by convention. Each movement links to one phase, lot and transfer, and each of those
            // lists its movements.
            builder.HasOne(d => d.CodCorteFaseNavigation).WithMany(p => p.OvCorteAnimalMovimentacaos).HasConstraintName("FK_dbo.OV_CORTE_ANIMAL_MOVIMENTACAO_dbo.OV_CORTE_FASE_COD_CORTE_FASE").HasForeignKey(x => x.CodOvCorteFase);
            builder.HasOne(d => d.CodCorteLoteNavigation).WithMany(p => p.OvCorteAnimalMovimentacaos).HasConstraintName("FK_dbo.OV_CORTE_ANIMAL_MOVIMENTACAO_dbo.OV_CORTE_LOTE_COD_CORTE_LOTE").HasForeignKey(x => x.CodOvCorteLote);
            builder.HasOne(d => d.CodTransferenciaNavigation).WithMany(p => p.OvCorteAnimalMovimentacaos).HasConstraintName("FK_dbo.OV_CORTE_ANIMAL_MOVIMENTACAO_dbo.OV_CORTE_TRANSFERENCIA_COD_TRANSFERENCIA").HasForeignKey(x => x.CodTransferencia);
        }
    }
}
