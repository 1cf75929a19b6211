/*
 * Maps the FrutPraga entity to the FRUT_PRAGA table, naming its code and name columns and keying
 * rows by RowId.
 */
using SolvoRa.Domain.Entities.Fruticultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FrutConfigurations
{
    internal class FrutPragaConfiguration : EntityBaseConfiguration<FrutPraga>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<FrutPraga> builder)
        {
            builder.ToTable("FRUT_PRAGA");

            builder.Property(x => x.CodFrutPraga).HasColumnName("COD_FRUT_PRAGA");

            builder.Property(x => x.NmPraga).HasColumnName("NM_PRAGA");

            // CodFrutPraga is an ordinary column; RowId is the key and is never generated by EF
            // Core, so callers must supply it.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.FRUT_PRAGA");

            builder.Property(e => e.RowId).ValueGeneratedNever();
        }
    }
}
