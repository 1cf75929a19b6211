/*
 * Maps VersaoConfig onto the VERSAO_CONFIG table with an application-assigned RowId key and no
 * relationships or indexes.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations
{
    internal class VersaoConfigConfiguration : EntityBaseConfiguration<VersaoConfig>
    {

        public override void ConfigureOtherProperties(EntityTypeBuilder<VersaoConfig> builder)
        {
            builder.ToTable("VERSAO_CONFIG");

            builder.HasKey(e => e.RowId)
                .HasName("PK_dbo.VERSAO_CONFIG");

            builder.Property(e => e.RowId).ValueGeneratedNever();

            builder.Property(x => x.CodVersao)
                .HasColumnName("COD_VERSAO");

            // IsUnicode(false) makes DSC_VERSAO a non-Unicode column, so text outside its code
            // page may not round-trip unchanged.
            builder.Property(x => x.DscVersao)
                .IsUnicode(false)
                .HasColumnName("DSC_VERSAO"); 

            // The datetime type is given explicitly instead of being left to the provider's
            // default date mapping.
            builder.Property(x => x.DatVersao)
                .HasColumnType("datetime")
                .HasColumnName("DAT_VERSAO");
        }

    }
}
