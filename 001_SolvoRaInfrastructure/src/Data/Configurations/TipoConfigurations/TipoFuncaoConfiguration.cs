/*
 * Maps TipoFuncao to TIPO_FUNCAO, keyed on RowId, while a unique index keeps each CD_TIPO_FUNCAO
 * value to one row.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Infrastructure.Data.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations;

internal class TipoFuncaoConfiguration : EntityBaseConfiguration<TipoFuncao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<TipoFuncao> builder)
    {
        builder.ToTable("TIPO_FUNCAO");

        // Inserting a second row with an existing CodTipoFuncao fails at the database because of
        // this index.
        builder.HasIndex(e => e.CodTipoFuncao).HasDatabaseName("IX_CD_TIPO_FUNCAO").IsUnique();
        builder.Property(e => e.CodTipoFuncao).HasColumnName("CD_TIPO_FUNCAO");
        // These facets shape the column type as non-Unicode text of at most 30 characters; this
        // mapping does not shorten longer values.
        builder.Property(e => e.DsTipoFuncao)
                    .HasMaxLength(30)
                    .IsUnicode(false)
                    .HasColumnName("DS_TIPO_FUNCAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_FUNCAO");

        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
