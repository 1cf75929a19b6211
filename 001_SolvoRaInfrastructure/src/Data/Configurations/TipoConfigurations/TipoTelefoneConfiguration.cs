/*
 * Maps TipoTelefone to TIPO_TELEFONE, keyed on RowId, and allows only one row per
 * COD_TIPO_TELEFONE through a unique index.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations;

internal class TipoTelefoneConfiguration : EntityBaseConfiguration<TipoTelefone>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<TipoTelefone> builder)
    {
        builder.ToTable("TIPO_TELEFONE");

        // A duplicate code makes the insert or update fail in the database, not in this mapping.
        builder.HasIndex(e => e.CodTipoTelefone).HasDatabaseName("IX_COD_TIPO_TELEFONE").IsUnique();

        builder.Property(e => e.CodTipoTelefone).HasColumnName("COD_TIPO_TELEFONE");
        // The description is non-Unicode and capped at 30 characters in the column definition.
        builder.Property(e => e.DscTipoTelefone)
            .IsUnicode(false)
            .HasMaxLength(30)
            .HasColumnName("DSC_TIPO_TELEFONE");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_TELEFONE");

        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
