/*
 * Maps the FrutProcesso entity to the FRUT_PROCESSO table, naming its code and description columns
 * and keying rows by RowId.
 */
using SolvoRa.Domain.Entities.Fruticultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FrutConfigurations
{
    internal class FrutProcessoConfiguration : EntityBaseConfiguration<FrutProcesso>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<FrutProcesso> builder)
        {
            builder.ToTable("FRUT_PROCESSO");

            builder.Property(x => x.CodFrutProcesso).HasColumnName("COD_FRUT_PROCESSO");

            builder.Property(x => x.DscProcesso).HasColumnName("DSC_PROCESSO");

            // The named primary key sits on RowId, not CodFrutProcesso, and ValueGeneratedNever
            // means EF Core leaves its value to the caller on insert.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.FRUT_PROCESSO");

            builder.Property(e => e.RowId).ValueGeneratedNever();
        }
    }
}
