/*
 * Maps the Secagem entity to the SECAGEM table, naming its columns, indexing COD_ANIMAL and
 * linking each row to one animal whose Secagems collection lists it.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class SecagemConfiguration : EntityBaseConfiguration<Secagem>
{
    public override void ConfigureOtherProperties(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Secagem> builder)
    {
        builder.ToTable("SECAGEM");

        builder.HasIndex(e => e.CodAnimal, "IX_COD_ANIMAL");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.SECAGEM");

        // EF Core never generates RowId, so callers must assign it before inserting.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodAnimal).HasColumnName("COD_ANIMAL");
        builder.Property(x => x.CodSecagem).HasColumnName("COD_SECAGEM");
        builder.Property(x => x.DatSecagem).HasColumnName("DAT_SECAGEM");
        builder.Property(x => x.DscObservacao).HasColumnName("DSC_OBSERVACAO");

        builder.HasOne(d => d.CodAnimalNavigation).WithMany(p => p.Secagems)
            .HasForeignKey(x => x.CodAnimal)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.SECAGEM_dbo.ANIMAL_COD_ANIMAL");
    }
}
