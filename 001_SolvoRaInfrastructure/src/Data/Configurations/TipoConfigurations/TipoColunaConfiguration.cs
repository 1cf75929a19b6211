/*
 * Maps TipoColuna to the TIPO_COLUNA table, with a RowId key and a unique index that allows only
 * one row per CD_TIPO_COLUNA code.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations
{
    internal class TipoColunaConfiguration : EntityBaseConfiguration<TipoColuna>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<TipoColuna> builder)
        {
            builder.ToTable("TIPO_COLUNA");

            // Because the index is unique, the database refuses a second row with the same code.
            builder.HasIndex(x => new { x.CodTipoColuna })
                  .IsUnique()
                  .HasDatabaseName("IX_CD_TIPO_COLUNA");

            builder.Property(x => x.CodTipoColuna)
                  .HasColumnName("CD_TIPO_COLUNA");

            // The column holds non-Unicode text of at most 30 characters, and longer names do not
            // fit it.
            builder.Property(x => x.NmTipoColuna)
                  .HasColumnName("NM_TIPO_COLUNA")
                  .IsUnicode(false)
                  .HasMaxLength(30);

            builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_COLUNA");

            builder.Property(e => e.RowId).ValueGeneratedNever();
        }
    }
}
