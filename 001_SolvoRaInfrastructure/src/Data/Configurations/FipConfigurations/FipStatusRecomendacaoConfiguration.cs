/*
 * Maps FipStatusRecomendacao to the FIP_STATUS_RECOMENDACAO table, with a code and a description
 * column, keyed by a RowId that EF Core never generates.
 */
using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Infrastructure.Data.Configurations;

namespace SolvoRa.Infrastructure.Data.Configurations.FipConfigurations;

internal class FipStatusRecomendacaoConfiguration : EntityBaseConfiguration<FipStatusRecomendacao>
{
    public override void ConfigureOtherProperties(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<FipStatusRecomendacao> builder)
    {
        builder.ToTable("FIP_STATUS_RECOMENDACAO");

        // The property name differs from its column, so raw SQL must use COD_STATUS.
        builder.Property(e => e.CodFipStatusRecomendacao).HasColumnName("COD_STATUS");
        builder.Property(e => e.DscStatus).HasColumnName("DSC_STATUS");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.FIP_STATUS_RECOMENDACAO");
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }}
