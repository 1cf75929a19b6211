/*
 * Maps OvLeiteEventoSanitario to OV_LEITE_EVENTO_SANITARIO with explicit column names and a RowId
 * primary key. It also sets up two relationships: each event points to one animal and one event
 * type, and each of those holds a collection of its events. Both foreign key columns get their own
 * named indexes.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteEventoSanitarioConfiguration : EntityBaseConfiguration<OvLeiteEventoSanitario>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteEventoSanitario> builder)
    {
        builder.ToTable("OV_LEITE_EVENTO_SANITARIO");

        builder.HasIndex(e => e.CodOvLeiteAnimal).HasDatabaseName("IX_COD_OV_LEITE_ANIMAL");

        builder.HasIndex(e => e.CodOvLeiteTipoEventoSanitario).HasDatabaseName("IX_COD_OV_LEITE_TIPO_EVENTO_SANITARIO");

        builder.Property(e => e.CodOvLeiteEventoSanitario).HasColumnName("COD_OV_LEITE_EVENTO_SANITARIO");
        builder.Property(e => e.DatEvento).HasColumnName("DAT_EVENTO");
        builder.Property(e => e.CodOvLeiteAnimal).HasColumnName("COD_OV_LEITE_ANIMAL");
        builder.Property(e => e.CodOvLeiteTipoEventoSanitario).HasColumnName("COD_OV_LEITE_TIPO_EVENTO_SANITARIO");
        builder.Property(e => e.DscObservacao).HasColumnName("DSC_OBSERVACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_EVENTO_SANITARIO");
        // RowId is the key, not CodOvLeiteEventoSanitario, and EF Core never generates it, so the
        // caller must assign it.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // When an animal is deleted, EF Core nulls CodOvLeiteAnimal only on events it is tracking.
        // The constraint does not cascade, so any untracked event still pointing at the animal
        // makes the database reject the delete.
        builder.HasOne(d => d.CodOvLeiteAnimalNavigation).WithMany(p => p.OvLeiteEventoSanitarios)
            .HasForeignKey(d => d.CodOvLeiteAnimal)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.OV_LEITE_EVENTO_SANITARIO_dbo.OV_LEITE_ANIMAL_COD_OV_LEITE_ANIMAL");

        // Event types follow the same rule: tracked events have their type cleared, and untracked
        // ones block the delete.
        builder.HasOne(d => d.CodOvLeiteTipoEventoSanitarioNavigation).WithMany(p => p.OvLeiteEventoSanitarios)
            .HasForeignKey(d => d.CodOvLeiteTipoEventoSanitario)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.OV_LEITE_EVENTO_SANITARIO_dbo.OV_LEITE_TIPO_EVENTO_SANITARIO_COD_OV_LEITE_TIPO_EVENTO_SANITARIO");
    }
}
