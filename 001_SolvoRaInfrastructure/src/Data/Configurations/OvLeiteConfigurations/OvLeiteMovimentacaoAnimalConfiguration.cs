/*
 * Maps animal movements to OV_LEITE_MOVIMENTACAO_ANIMAL: each row records a date, a monetary
 * value, the animal moved and the movement type, with indexed foreign keys to both. Only the type
 * relationship sets its delete behaviour explicitly.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteMovimentacaoAnimalConfiguration : EntityBaseConfiguration<OvLeiteMovimentacaoAnimal>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteMovimentacaoAnimal> builder)
    {
        builder.ToTable("OV_LEITE_MOVIMENTACAO_ANIMAL");

        builder.HasIndex(x => x.CodOvLeiteAnimal).HasDatabaseName("IX_COD_OV_LEITE_ANIMAL");
        builder.HasIndex(x => x.CodOvLeiteTipoMovimentacao).HasDatabaseName("IX_COD_OV_LEITE_TIPO_MOVIMENTACAO");

        builder.Property(x => x.CodOvLeiteMovimentacaoAnimal).HasColumnName("COD_OV_LEITE_MOVIMENTACAO_ANIMAL");
        builder.Property(x => x.CodOvLeiteAnimal).HasColumnName("COD_OV_LEITE_ANIMAL");
        builder.Property(x => x.DatMovimentacao).HasColumnName("DAT_MOVIMENTACAO");
        builder.Property(x => x.CodOvLeiteTipoMovimentacao).HasColumnName("COD_OV_LEITE_TIPO_MOVIMENTACAO");
        // The value is stored with two decimal places and up to 16 integer digits, so 1234.5 is
        // kept as 1234.50.
        builder.Property(x => x.VlrEnvolvido)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VLR_ENVOLVIDO");

        // Chave primária (RowId como PK)
        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_MOVIMENTACAO_ANIMAL");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        // There is no OnDelete here, so EF's default applies: cascade if the key is required,
        // client set-null if it is optional.
        builder.HasOne(d => d.CodOvLeiteAnimalNavigation).WithMany(p => p.OvLeiteMovimentacaoAnimals)
            .HasForeignKey(x => x.CodOvLeiteAnimal)
            .HasConstraintName("FK_dbo.OV_LEITE_MOVIMENTACAO_ANIMAL_dbo.OV_LEITE_ANIMAL_COD_OV_LEITE_ANIMAL");

        // With ClientSetNull, deleting a type nulls the key only in tracked movements. The
        // database constraint has no cascade, so rows that were not loaded make the database
        // reject the delete.
        builder.HasOne(d => d.CodOvLeiteTipoMovimentacaoNavigation).WithMany(p => p.OvLeiteMovimentacaoAnimals)
            .HasForeignKey(x => x.CodOvLeiteTipoMovimentacao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.OV_LEITE_MOVIMENTACAO_ANIMAL_dbo.OV_LEITE_TIPO_MOVIMENTACAO_COD_OV_LEITE_TIPO_MOVIMENTACAO");

    }
}
