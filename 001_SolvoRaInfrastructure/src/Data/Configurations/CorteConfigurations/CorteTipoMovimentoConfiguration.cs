/*
 * Maps the CorteTipoMovimento lookup to table CORTE_TIPO_MOVIMENTO with a code, a one-character
 * Tipo and a name. No relationships are configured for it.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CorteConfigurations;

internal class CorteTipoMovimentoConfiguration : EntityBaseConfiguration<CorteTipoMovimento>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<CorteTipoMovimento> builder)
    {
        builder.ToTable("CORTE_TIPO_MOVIMENTO");

        builder.Property(x => x.CodCorteTipoMovimento).HasColumnName("COD_TIPO_MOVIMENTO");
        // HasMaxLength(1) limits the TIPO column to a single character. EF does not check this
        // length on save, so a longer value fails at the database.
        builder.Property(x => x.Tipo)
            .HasMaxLength(1)
            .HasColumnName("TIPO");
        builder.Property(x => x.NmCorteTipoMovimento).HasColumnName("NM_TIPO_MOVIMENTO");
        builder.HasKey(e => e.RowId).HasName("PK_dbo.CORTE_TIPO_MOVIMENTO");

        // RowId must be assigned before insert.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
