/*
 * Maps MovimentacaoTalhaoStatus onto MOVIMENTACAO_TALHAO_STATUS. Each row holds a status date and
 * the FlgConcluido flag for one Propriedade, linked through the indexed CodPropriedade foreign
 * key. RowId is the primary key, and EF never generates it.
 */
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.MovimentacaoConfigurations;

internal class MovimentacaoTalhaoStatusConfiguration : EntityBaseConfiguration<MovimentacaoTalhaoStatus>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<MovimentacaoTalhaoStatus> builder)
    {
        builder.ToTable("MOVIMENTACAO_TALHAO_STATUS");

        builder.HasIndex(x => x.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.Property(x => x.CodMovimentacaoTalhaoStatus).HasColumnName("COD_MOVIMENTACAO_TALHAO_STATUS");

        builder.Property(x => x.CodPropriedade).HasColumnName("COD_PROPRIEDADE");

        builder.Property(x => x.FlgConcluido).HasColumnName("FLG_CONCLUIDO");

        // The SQL Server datetime type holds dates from 1753 onward and rounds times to about 3
        // ms, so stored values may differ slightly from the DateTime that was saved.
        builder.Property(x => x.DatStatus).HasColumnName("DAT_STATUS").HasColumnType("datetime");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.MOVIMENTACAO_TALHAO_STATUS");
        
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // A Propriedade can own many status rows, reachable from its MovimentacaoTalhaoStatuses
        // collection. The constraint name is fixed to match the table's naming.
        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.MovimentacaoTalhaoStatuses)
            .HasForeignKey(x => x.CodPropriedade)
            .HasConstraintName("FK_dbo.MOVIMENTACAO_TALHAO_STATUS_dbo.PROPRIEDADE_COD_PROPRIEDADE");
    }
}
