using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteTipoEventoSanitarioConfiguration : EntityBaseConfiguration<OvLeiteTipoEventoSanitario>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteTipoEventoSanitario> builder)
    {
        builder.ToTable("OV_LEITE_TIPO_EVENTO_SANITARIO");

        // Indexes the foreign key column so that finding a property's event types does not need a
        // scan of the whole table.
        builder.HasIndex(e => e.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.Property(e => e.CodOvLeiteTipoEventoSanitario).HasColumnName("COD_OV_LEITE_TIPO_EVENTO_SANITARIO");
        builder.Property(e => e.DscTipoEventoSanitario).HasColumnName("DSC_TIPO_EVENTO_SANITARIO");
        builder.Property(e => e.CodPropriedade).HasColumnName("COD_PROPRIEDADE");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_TIPO_EVENTO_SANITARIO");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // No OnDelete is given, so EF Core's default delete behaviour applies to this
        // relationship.
        builder.HasOne(d => d.CodPropriedadeNavigation)
            .WithMany(p => p.OvLeiteTipoEventoSanitarios)
            .HasForeignKey(d => d.CodPropriedade)
            .HasConstraintName("FK_dbo.OV_LEITE_TIPO_EVENTO_SANITARIO_dbo.PROPRIEDADE_COD_PROPRIEDADE");
    }
}
