/*
 * Maps the CorteTipoMovimentacao lookup to table CORTE_TIPO_MOVIMENTACAO with a code and a name.
 * CorteMovAnimalServico rows reference it.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CorteConfigurations;

internal class CorteTipoMovimentacaoConfiguration : EntityBaseConfiguration<CorteTipoMovimentacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<CorteTipoMovimentacao> builder)
    {
        builder.ToTable("CORTE_TIPO_MOVIMENTACAO");

        builder.Property(x => x.CodCorteTipoMovimentacao).HasColumnName("COD_CORTE_TIPO_MOVIMENTACAO");
        // The property NmCorteTipoMovimentacao maps to column NM_TIPO_MOVIMENTACAO, which lacks
        // the CORTE prefix.
        builder.Property(x => x.NmCorteTipoMovimentacao).HasColumnName("NM_TIPO_MOVIMENTACAO");
        builder.HasKey(e => e.RowId).HasName("PK_dbo.CORTE_TIPO_MOVIMENTACAO");

        // RowId must be assigned before insert.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
