/*
 * Maps the drying-off entity to table OV_LEITE_SECAGEM: columns are named, the animal code is
 * indexed, and RowId is the primary key supplied by the application. Each record belongs to one
 * animal that may have many; ClientSetNull makes EF Core null the animal code on tracked records
 * when that animal is deleted instead of deleting them.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

/// <summary>
/// Configuração de mapeamento para a entidade OvLeiteSecagem.
/// </summary>
internal class OvLeiteSecagemConfiguration : EntityBaseConfiguration<OvLeiteSecagem>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteSecagem> builder)
    {
        builder.ToTable("OV_LEITE_SECAGEM");

        // Supports filtering drying-off records by animal.
        builder.HasIndex(e => e.CodOvLeiteAnimal).HasDatabaseName("IX_COD_OV_LEITE_ANIMAL");

        builder.Property(e => e.CodOvLeiteSecagem).HasColumnName("COD_OV_LEITE_SECAGEM");

        builder.Property(e => e.CodOvLeiteAnimal).HasColumnName("COD_OV_LEITE_ANIMAL");

        builder.Property(e => e.DatSecagem).HasColumnName("DAT_SECAGEM");

        // Only the column name is set here for the free-text observation.
        builder.Property(e => e.DscObservacao).HasColumnName("DSC_OBSERVACAO");

        // primary key
        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.OV_LEITE_SECAGEM");

        // Without generated values, inserting a record whose RowId is unset sends whatever value
        // the property holds.
        builder.Property(e => e.RowId)
            .ValueGeneratedNever();

        // foreign key
        builder.HasOne(d => d.CodOvLeiteAnimalNavigation).WithMany(p => p.OvLeiteSecagems)
            .HasForeignKey(x => x.CodOvLeiteAnimal)
            .HasConstraintName("FK_dbo.OV_LEITE_SECAGEM_dbo.OV_LEITE_ANIMAL_COD_OV_LEITE_ANIMAL")
            .OnDelete(DeleteBehavior.ClientSetNull);
    }
}
