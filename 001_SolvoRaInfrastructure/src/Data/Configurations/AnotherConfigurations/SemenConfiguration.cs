/*
 * Maps the Semen entity to the SEMEN table with named columns, an index on COD_ANIMAL and a link
 * to the animal whose Semen collection holds these rows.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class SemenConfiguration : EntityBaseConfiguration<Semen>
{
    public override void ConfigureOtherProperties(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Semen> builder)
    {
        builder.ToTable("SEMEN");

        builder.HasIndex(e => e.CodAnimal, "IX_COD_ANIMAL");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.SEMEN");

        // The application must set RowId, since EF Core never generates it.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(x => x.CodSemen).HasColumnName("COD_SEMEN");
        builder.Property(x => x.CodAnimal).HasColumnName("COD_ANIMAL");
        builder.Property(x => x.FlgSexado).HasColumnName("FLG_SEXADO");

        builder.HasOne(d => d.CodAnimalNavigation).WithMany(p => p.Semen)
            .HasForeignKey(x => x.CodAnimal)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.SEMEN_dbo.ANIMAL_COD_ANIMAL");
    }
}
