/*
 * Maps the birth entity to table OV_LEITE_PARTO: it names the columns, indexes CodMae and RowId,
 * makes RowId a primary key the application assigns, and links each row to one mother animal (many
 * births per mother) and, one-to-one, to a Row record. Both relations use ClientSetNull, so
 * deleting a principal never removes births in the database.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

/// <summary>
/// Configuração de mapeamento para a entidade OvLeiteParto.
/// </summary>
internal class OvLeitePartoConfiguration : EntityBaseConfiguration<OvLeiteParto>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteParto> builder)
    {
        builder.ToTable("OV_LEITE_PARTO");

        // Indexing CodMae supports finding all births of one mother.
        builder.HasIndex(e => e.CodMae).HasDatabaseName("IX_COD_MAE");

        builder.HasIndex(e => e.RowId).HasDatabaseName("IX_ROWID");

        builder.Property(e => e.CodOvLeiteParto).HasColumnName("COD_OV_LEITE_PARTO");

        builder.Property(e => e.DatParto).HasColumnName("DAT_PARTO");

        builder.Property(e => e.CodMae).HasColumnName("COD_MAE");

        // primary key
        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.OV_LEITE_PARTO");

        // EF Core will not generate RowId, so every new birth must carry its key before
        // SaveChanges.
        builder.Property(e => e.RowId)
            .ValueGeneratedNever();

        // foreign key
        builder.HasOne(d => d.CodMaeNavigation).WithMany(p => p.OvLeitePartos)
            .HasForeignKey(x => x.CodMae)
            .HasConstraintName("FK_dbo.OV_LEITE_PARTO_dbo.OV_LEITE_ANIMAL_COD_MAE")
            .OnDelete(DeleteBehavior.ClientSetNull);

        // No HasForeignKey is given for this one-to-one link, so EF Core's conventions choose the
        // dependent side and its key.
        builder.HasOne(d => d.Row).WithOne(p => p.OvLeiteParto)
            .HasConstraintName("FK_dbo.OV_LEITE_PARTO_dbo.OV_LEITE_COBERTURA_ROWID")
            .OnDelete(DeleteBehavior.ClientSetNull);
    }
}
