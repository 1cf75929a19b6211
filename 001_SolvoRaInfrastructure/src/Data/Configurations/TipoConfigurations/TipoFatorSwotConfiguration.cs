/*
 * Maps TipoFatorSwot to the TIPO_FATOR_SWOT table with explicit description and code column names.
 * RowId is the primary key, and CodTipoFatorSwot is an ordinary column with no uniqueness rule in
 * this mapping.
 */
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Infrastructure.Data.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations;

internal class TipoFatorSwotConfiguration : EntityBaseConfiguration<TipoFatorSwot>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<TipoFatorSwot> builder)
    {
        builder.ToTable("TIPO_FATOR_SWOT");

        builder.Property(e => e.DscTipoFatorSwot).HasColumnName("DSC_TIPO_FATOR_SWOT");
        builder.Property(e => e.CodTipoFatorSwot).HasColumnName("COD_TIPO_FATOR_SWOT");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_FATOR_SWOT");

        // RowId must be supplied by the application.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
