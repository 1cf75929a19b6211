/*
 * Maps TipoForrageira to TIPO_FORRAGEIRA, naming the code, name and FLG_PERENE flag columns, and
 * keys rows on an application-assigned RowId.
 */
using SolvoRa.Domain.Entities.Tipo;
using SolvoRa.Infrastructure.Data.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations;

internal class TipoForrageiraConfiguration : EntityBaseConfiguration<TipoForrageira>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<TipoForrageira> builder)
    {
        builder.ToTable("TIPO_FORRAGEIRA");

        builder.Property(e => e.CodTipoForrageira).HasColumnName("COD_TIPO_FORRAGEIRA");
        builder.Property(e => e.NmForrageira).HasColumnName("NM_FORRAGEIRA");
        // FlgPerene is mapped by name only; EF Core conventions derive its column type from the
        // property's CLR type.
        builder.Property(e => e.FlgPerene).HasColumnName("FLG_PERENE");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_FORRAGEIRA");

        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
