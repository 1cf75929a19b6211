/*
 * Maps FinalidadePoda onto the FINALIDADE_PODA table for Entity Framework Core, with a RowId key
 * assigned in code.
 */
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class FinalidadePodaConfiguration : EntityBaseConfiguration<FinalidadePoda>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<FinalidadePoda> builder)
    {
        builder.ToTable("FINALIDADE_PODA");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.FINALIDADE_PODA");

        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodFinalidadePoda).HasColumnName("COD_FINALIDADE_PODA");
        // The column is DSC_FINALIDADE, not the DSC_FINALIDADE_PODA that the property name
        // suggests, so keep this name matched to the table.
        builder.Property(x => x.DscFinalidadePoda).HasColumnName("DSC_FINALIDADE");
    }
}
