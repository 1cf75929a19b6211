/*
 * Maps the Pesagem entity to the PESAGEM table for Entity Framework Core. It names each column and
 * indexes CodAnimal for lookups by animal. It keys rows by an application-assigned RowId, stores
 * the weight as a fixed-precision decimal, and links each weighing to its animal.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class PesagemConfiguration : EntityBaseConfiguration<SolvoRa.Domain.Entities.ProdutivoBovinoLeite.Pesagem>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<SolvoRa.Domain.Entities.ProdutivoBovinoLeite.Pesagem> builder)
    {
        builder.ToTable("PESAGEM");

        builder.HasIndex(e => e.CodAnimal).HasDatabaseName("IX_COD_ANIMAL");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.PESAGEM");

        // RowId must be filled in by the caller, because EF Core will not wait for a
        // database-generated value.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(x => x.CodPesagem).HasColumnName("COD_PESAGEM");               
        builder.Property(x => x.DatPesagem).HasColumnName("DAT_PESAGEM");
        builder.Property(x => x.CodAnimal).HasColumnName("COD_ANIMAL");
        // decimal(18, 2) keeps two decimal places and up to 16 integer digits, so a weight such as
        // 452.375 loses its third decimal when saved.
        builder.Property(x => x.VlrPeso)
            .HasColumnName("VLR_PESO")
            .HasColumnType("decimal(18, 2)");

        // Deleting an animal makes EF Core null CodAnimal only on tracked weighings, and the
        // database is not asked to cascade.
        builder.HasOne(d => d.CodAnimalNavigation).WithMany(p => p.Pesagems).HasForeignKey(x => x.CodAnimal).HasConstraintName("FK_dbo.PESAGEM_dbo.ANIMAL_COD_ANIMAL").OnDelete(DeleteBehavior.ClientSetNull);
    }
}
