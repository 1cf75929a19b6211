/*
 * Maps the FrutInsumo entity onto table FRUT_INSUMO for Entity Framework Core; it is the principal
 * that FrutInsumoPosColheita rows reference through COD_FRUT_INSUMO.
 */
#nullable disable
using SolvoRa.Domain.Entities.Fruticultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FrutConfigurations;

internal class FrutInsumoConfiguration : EntityBaseConfiguration<FrutInsumo>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<FrutInsumo> builder)
    {
        builder.ToTable("FRUT_INSUMO");

        builder.Property(x => x.CodFrutInsumo).HasColumnName("COD_FRUT_INSUMO");
        builder.Property(x => x.DscInsumo).HasColumnName("DSC_INSUMO");

        // RowId is the primary key and neither the database nor EF Core generates it, so callers
        // must assign it.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.FRUT_INSUMO");
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
