/*
 * Maps TipoPoda to TIPO_PODA, giving the code and name columns explicit names and using RowId as
 * the primary key.
 */
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Data.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations;

internal class TipoPodaConfiguration : EntityBaseConfiguration<TipoPoda>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<TipoPoda> builder)
    {
        builder.ToTable("TIPO_PODA");

        builder.Property(e => e.CodTipoPoda).HasColumnName("COD_TIPO_PODA");
        builder.Property(e => e.NmPoda).HasColumnName("NM_PODA");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_PODA");

        // RowId values come from the caller, and EF Core inserts them as given.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
