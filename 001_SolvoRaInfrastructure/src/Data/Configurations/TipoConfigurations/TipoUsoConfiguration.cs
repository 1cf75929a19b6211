/*
 * Maps TipoUso to TIPO_USO, naming the code and DSC_NOME columns and making RowId, which the
 * caller assigns, the primary key.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations;

internal class TipoUsoConfiguration : EntityBaseConfiguration<TipoUso>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<TipoUso> builder)
    {
        builder.ToTable("TIPO_USO");

        builder.Property(e => e.CodTipoUso).HasColumnName("COD_TIPO_USO");
        builder.Property(e => e.DscNome).HasColumnName("DSC_NOME");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_USO");

        // Because RowId is never generated, each new TipoUso must carry its own distinct value.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
