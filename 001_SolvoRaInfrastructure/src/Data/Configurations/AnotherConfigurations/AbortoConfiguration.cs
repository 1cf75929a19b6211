/*
 * Maps the Aborto entity onto the ABORTO table for Entity Framework Core. It names the table's
 * columns, primary key and index, plus the foreign key that ties each abortion row to one
 * COBERTURA row, all inside the ConfigureOtherProperties override from EntityBaseConfiguration.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class AbortoConfiguration : EntityBaseConfiguration<Aborto>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Aborto> builder)
    {
        builder.ToTable("ABORTO");

        builder.HasIndex(x => x.CodCobertura).HasDatabaseName("IX_COD_COBERTURA");

        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.ABORTO");

        // RowId is the primary key, but the database never generates it, so every Aborto must be
        // given its RowId before it is inserted.
        builder.Property(e => e.RowId)
            .ValueGeneratedNever();

        builder.Property(x => x.CodAborto).HasColumnName("COD_ABORTO_ANIMAL");
        builder.Property(x => x.CodCobertura).HasColumnName("COD_COBERTURA");
        builder.Property(x => x.DatAborto).HasColumnName("DAT_ABORTO");
        builder.Property(x => x.DSC_ABORTO).HasColumnName("DSC_ABORTO");

        builder.HasOne(d => d.CodCoberturaNavigation).WithMany(p => p.Abortos)
            .HasForeignKey(x => x.CodCobertura)
            .HasConstraintName("FK_dbo.ABORTO_dbo.COBERTURA_COD_COBERTURA");
    }
}
