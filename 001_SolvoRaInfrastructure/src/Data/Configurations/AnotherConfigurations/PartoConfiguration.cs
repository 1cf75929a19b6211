/*
 * Maps the Parto entity to the PARTO table for Entity Framework Core. It sets column names,
 * indexes on CodMae and RowId, and a RowId primary key that the application supplies. It also
 * links each row to its mother animal through CodMae and to a one-to-one row through the Row
 * navigation.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class PartoConfiguration : EntityBaseConfiguration<SolvoRa.Domain.Entities.ProdutivoBovinoLeite.Parto>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<SolvoRa.Domain.Entities.ProdutivoBovinoLeite.Parto> builder)
    {
        builder.ToTable("PARTO");

        builder.HasIndex(e => e.CodMae).HasDatabaseName("IX_COD_MAE");

        builder.HasIndex(e => e.RowId).HasDatabaseName("IX_ROWID");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.PARTO");

        // EF Core never expects the database to create RowId, so each new Parto needs its RowId
        // set before saving.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodParto).HasColumnName("COD_PARTO");
        builder.Property(x => x.CodMae).HasColumnName("COD_MAE");
        builder.Property(x => x.DatParto).HasColumnName("DAT_PARTO");

        // With ClientSetNull, deleting the principal makes EF Core null this foreign key only on
        // dependents it tracks, and the database takes no action itself.
        builder.HasOne(d => d.CodMaeNavigation).WithMany(p => p.Partos).HasForeignKey(x => x.CodMae).HasConstraintName("FK_dbo.PARTO_dbo.ANIMAL_COD_MAE").OnDelete(DeleteBehavior.ClientSetNull);
        builder.HasOne(d => d.Row).WithOne(p => p.Parto).HasConstraintName("FK_dbo.PARTO_dbo.COBERTURA_ROWID").OnDelete(DeleteBehavior.ClientSetNull);
    }
}
