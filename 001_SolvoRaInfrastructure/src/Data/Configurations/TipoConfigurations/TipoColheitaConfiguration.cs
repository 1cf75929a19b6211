/*
 * Maps TipoColheita to the TIPO_COLHEITA table, with its code and name columns and a RowId key
 * whose values the application supplies.
 */
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations
{
    internal class TipoColheitaConfiguration : EntityBaseConfiguration<TipoColheita>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<TipoColheita> builder)
        {
            builder.ToTable("TIPO_COLHEITA");

            builder.Property(x => x.CodTipoColheita)
                   .HasColumnName("COD_TIPO_COLHEITA");

            builder.Property(x => x.NmTpColheita)
                   .HasColumnName("NM_TP_COLHEITA");

            // RowId, not CodTipoColheita, is the primary key, and the explicit name replaces EF
            // Core's default constraint name.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_COLHEITA");

            builder.Property(e => e.RowId).ValueGeneratedNever();
        }
    }
}
