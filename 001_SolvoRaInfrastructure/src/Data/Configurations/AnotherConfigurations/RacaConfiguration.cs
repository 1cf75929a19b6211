/*
 * Maps Raca to the RACA table, keyed by RowId under the constraint name PK_dbo.RACA, with its code
 * and description columns.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class RacaConfiguration : EntityBaseConfiguration<Raca>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Raca> builder)
    {
        builder.ToTable("RACA");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.RACA");

        // RowId values come from the application, since EF Core generates none.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(x => x.CodRaca).HasColumnName("COD_RACA");

        builder.Property(x => x.DscRaca).HasMaxLength(80).HasColumnName("DSC_RACA");
    }
}
