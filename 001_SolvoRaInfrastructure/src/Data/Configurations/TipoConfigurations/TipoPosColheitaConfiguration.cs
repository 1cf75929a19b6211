/*
 * Maps TipoPosColheita to TIPO_POS_COLHEITA with named code and name columns and RowId as the
 * primary key.
 */
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations;

internal class TipoPosColheitaConfiguration : EntityBaseConfiguration<TipoPosColheita>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<TipoPosColheita> builder)
    {
        builder.ToTable("TIPO_POS_COLHEITA");

        builder.Property(e => e.CodTipoPosColheita).HasColumnName("COD_TIPO_POS_COLHEITA");
        // The name column is NM_TP_POS_COLHEITA, an abbreviated form that differs from the
        // spelling in the table name.
        builder.Property(e => e.NmTpPosColheita).HasColumnName("NM_TP_POS_COLHEITA");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_POS_COLHEITA");

        // RowId must be set before saving.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
