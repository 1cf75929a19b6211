/*
 * Maps TipoIrrigacao to TIPO_IRRIGACAO, naming the code and name columns, with RowId as the
 * primary key under the constraint name PK_dbo.TIPO_IRRIGACAO.
 */
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations;

internal class TipoIrrigacaoConfiguration : EntityBaseConfiguration<TipoIrrigacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<TipoIrrigacao> builder)
    {
        builder.ToTable("TIPO_IRRIGACAO");

        builder.Property(e => e.CodTipoIrrigacao).HasColumnName("COD_TIPO_IRRIGACAO");
        builder.Property(e => e.NmTipoIrrigacao).HasColumnName("NM_TIPO_IRRIGACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_IRRIGACAO");

        // No value is generated for RowId, so each new row needs one assigned in code, and a
        // repeated value breaks the primary key.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
