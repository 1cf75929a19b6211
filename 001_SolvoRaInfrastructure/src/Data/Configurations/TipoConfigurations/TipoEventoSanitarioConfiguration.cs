/*
 * Maps TipoEventoSanitario to TIPO_EVENTO_SANITARIO and ties each row to a PROPRIEDADE row through
 * COD_PROPRIEDADE. The link can be followed from both ends: CodPropriedadeNavigation here and
 * TipoEventoSanitarios on the other entity.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Data.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.TipoConfigurations;

internal class TipoEventoSanitarioConfiguration : EntityBaseConfiguration<TipoEventoSanitario>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<TipoEventoSanitario> builder)
    {
        builder.ToTable("TIPO_EVENTO_SANITARIO");

        // The index is not unique, so many event types may share one CodPropriedade; it speeds
        // filtering by that column.
        builder.HasIndex(e => e.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.Property(e => e.CodTipoEventoSanitario).HasColumnName("COD_TIPO_EVENTO_SANITARIO");

        builder.Property(e => e.DscTipoEventoSanitario).HasColumnName("DSC_TIPO_EVENTO_SANITARIO");

        builder.Property(e => e.CodPropriedade).HasColumnName("COD_PROPRIEDADE");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.TIPO_EVENTO_SANITARIO");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        // CodPropriedade is the foreign key; whether it is required follows from the property's
        // nullability, which this mapping does not set.
        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.TipoEventoSanitarios)
            .HasForeignKey(d => d.CodPropriedade)
            .HasConstraintName("FK_dbo.TIPO_EVENTO_SANITARIO_dbo.PROPRIEDADE_COD_PROPRIEDADE");
    }
}
