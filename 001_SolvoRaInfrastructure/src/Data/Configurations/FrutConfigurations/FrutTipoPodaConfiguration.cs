/*
 * Maps FrutTipoPoda onto FRUT_TIPO_PODA, renaming its code and name columns and keying each row on
 * RowId rather than CodFrutTipoPoda.
 */
using SolvoRa.Domain.Entities.Fruticultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FrutConfigurations;

internal class FrutTipoPodaConfiguration : EntityBaseConfiguration<FrutTipoPoda>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<FrutTipoPoda> builder)
    {
        builder.ToTable("FRUT_TIPO_PODA");

        builder.Property(x => x.CodFrutTipoPoda).HasColumnName("COD_FRUT_TIPO_PODA");

        builder.Property(x => x.NmPoda).HasColumnName("NM_PODA");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.FRUT_TIPO_PODA");

        // EF Core never generates RowId, so each new row needs its value assigned before saving.
        builder.Property(e => e.RowId).ValueGeneratedNever();

    }
}
