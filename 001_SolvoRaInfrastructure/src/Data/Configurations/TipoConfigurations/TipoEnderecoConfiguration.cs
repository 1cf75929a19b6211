/*
 * Maps TipoEndereco to the TIPO_ENDERECO table, with an indexed but non-unique code column, a
 * 30-character description and a RowId key that the application assigns.
 */
using SolvoRa.Domain.Entities.Endereco;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations
{
    internal class TipoEnderecoConfiguration : EntityBaseConfiguration<TipoEndereco>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<TipoEndereco> builder)
        {
            builder.ToTable("TIPO_ENDERECO");

            // This index speeds lookups by code, but unlike the TipoColuna code, duplicate codes
            // are allowed.
            builder.HasIndex(x => new { x.CodTipoEndereco })
                  .HasDatabaseName("IX_COD_TIPO_ENDERECO");

            builder.Property(x => x.CodTipoEndereco)
                  .HasColumnName("COD_TIPO_ENDERECO");

            // The column holds non-Unicode text capped at 30 characters, the same shape as the
            // TipoColuna name column.
            builder.Property(x => x.DscTipoEndereco)
                  .HasColumnName("DSC_TIPO_ENDERECO")
                  .IsUnicode(false)
                  .HasMaxLength(30);

            builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_ENDERECO");

            builder.Property(e => e.RowId).ValueGeneratedNever();
        }
    }
}
