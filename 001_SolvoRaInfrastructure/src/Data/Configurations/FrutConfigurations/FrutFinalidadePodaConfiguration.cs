/*
 * Maps the FrutFinalidadePoda entity onto table FRUT_FINALIDADE_PODA for Entity Framework Core,
 * naming its two data columns and its primary key.
 */
#nullable disable
using SolvoRa.Domain.Entities.Fruticultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FrutConfigurations;

internal class FrutFinalidadePodaConfiguration : EntityBaseConfiguration<FrutFinalidadePoda>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<FrutFinalidadePoda> builder)
    {
        builder.ToTable("FRUT_FINALIDADE_PODA");

        builder.Property(x => x.CodFrutFinalidadePoda).HasColumnName("COD_FRUT_FINALIDADE_PODA");
        builder.Property(x => x.DscFinalidade).HasColumnName("DSC_FINALIDADE");

        // The key is RowId, not CodFrutFinalidadePoda, and with ValueGeneratedNever below EF Core
        // keeps whatever RowId the caller set, so each new row needs a distinct RowId before
        // SaveChanges.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.FRUT_FINALIDADE_PODA");
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
