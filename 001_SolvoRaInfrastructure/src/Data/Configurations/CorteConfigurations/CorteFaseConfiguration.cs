/*
 * Maps CorteFase onto CORTE_FASE with two named columns and an application-assigned RowId key. No
 * indexes or relationships are configured here.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CorteConfigurations;

internal class CorteFaseConfiguration : EntityBaseConfiguration<CorteFase>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<CorteFase> builder)
    {
        builder.ToTable("CORTE_FASE");

        builder.Property(e => e.CodCorteFase).HasColumnName("COD_CORTE_FASE");
        builder.Property(e => e.NmFase).HasColumnName("NM_FASE");

        // EF never generates RowId, so it must be set on each entity before it is inserted.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.CORTE_FASE");
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
