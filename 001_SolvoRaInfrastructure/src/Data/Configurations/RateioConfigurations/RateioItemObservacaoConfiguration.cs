/*
 * Maps the observation entity onto the RATEIO_ITEM_OBSERVACAO table by setting explicit column
 * names and types, indexing the item and user foreign keys, keying rows on RowId, and linking each
 * observation to a rateio item and a user through their RateioItemObservacaos collections.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SolvoRa.Domain.Entities.TabelasRateio;

namespace SolvoRa.Infrastructure.Data.Configurations.RateioConfigurations
{
    internal class RateioItemObservacaoConfiguration : EntityBaseConfiguration<RateioItemObservacao>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<RateioItemObservacao> builder)
        {
            builder.ToTable("RATEIO_ITEM_OBSERVACAO");

            builder.HasIndex(e => e.CodRateioItem).HasDatabaseName("IX_COD_RATEIO_ITEM");

            builder.HasIndex(e => e.CodUsuario).HasDatabaseName("IX_COD_USUARIO");

            builder.Property(e => e.CodRateioItemObservacao)
                .HasColumnName("COD_RATEIO_ITEM_OBSERVACAO");

            builder.Property(e => e.CodUsuario)
                .HasColumnName("COD_USUARIO");

            builder.Property(e => e.CodRateioItem)
                .HasColumnName("COD_RATEIO_ITEM");

            builder.Property(e => e.NomColuna)
                .HasColumnName("NOM_COLUNA");

            // Stored as non-Unicode text capped at 255 characters, so longer text or characters
            // outside the column's code page will not fit as-is.
            builder.Property(e => e.DscObservacao)
                .IsUnicode(false)
                .HasMaxLength(255)
                .HasColumnName("DSC_OBSERVACAO");

            builder.Property(e => e.DatObservacao)
                .HasColumnType("datetime")
                .HasColumnName("DAT_OBSERVACAO");

            builder.Property(e => e.DatLeitura)
                .HasColumnType("datetime")
                .HasColumnName("DAT_LEITURA");

            // The key is RowId rather than CodRateioItemObservacao. Because generation is turned
            // off below, callers must assign RowId before inserting.
            builder.HasKey(e => e.RowId)
                .HasName("PK_dbo.RATEIO_ITEM_OBSERVACAO");

            builder.Property(e => e.RowId)
                .ValueGeneratedNever();

            // Each observation points to at most one rateio item, and the item lists its
            // observations in RateioItemObservacaos.
            builder.HasOne(d => d.CodRateioItemNavigation)
                .WithMany(p => p.RateioItemObservacaos)
                .HasForeignKey(d => d.CodRateioItem)
                .HasConstraintName("FK_dbo.RATEIO_ITEM_OBSERVACAO_dbo.RATEIO_ITEMS_COD_RATEIO_ITEM");

            // The user relationship follows the same pattern, keyed on CodUsuario.
            builder.HasOne(d => d.CodUsuarioNavigation)
                .WithMany(p => p.RateioItemObservacaos)
                .HasForeignKey(d => d.CodUsuario)
                .HasConstraintName("FK_dbo.RATEIO_ITEM_OBSERVACAO_dbo.USUARIO_COD_USUARIO");
        }
    }
}
