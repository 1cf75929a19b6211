/*
 * Maps the weighing entity to table OV_LEITE_PESAGEM, naming its columns, indexing the animal code
 * and keying rows by an application-supplied RowId. Each weighing belongs to one animal that can
 * own many weighings; with ClientSetNull, deleting a tracked animal makes EF Core clear
 * CodOvLeiteAnimal on loaded weighings rather than cascading the delete.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

/// <summary>
/// Configuração de mapeamento para a entidade OvLeitePesagem.
/// </summary>
internal class OvLeitePesagemConfiguration : EntityBaseConfiguration<OvLeitePesagem>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeitePesagem> builder)
    {
        builder.ToTable("OV_LEITE_PESAGEM");

        // The index on CodOvLeiteAnimal serves queries for one animal's weighings.
        builder.HasIndex(e => e.CodOvLeiteAnimal).HasDatabaseName("IX_COD_OV_LEITE_ANIMAL");

        builder.Property(e => e.CodOvLeitePesagem).HasColumnName("COD_OV_LEITE_PESAGEM");

        builder.Property(e => e.DatPesagem).HasColumnName("DAT_PESAGEM");

        builder.Property(e => e.CodOvLeiteAnimal).HasColumnName("COD_OV_LEITE_ANIMAL");

        // decimal(18, 2) allows 16 digits before the point and 2 after, so weights with more
        // decimals are not kept exactly.
        builder.Property(e => e.VlrPeso)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VLR_PESO");

        // primary key
        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.OV_LEITE_PESAGEM");

        // RowId is never generated by EF Core; callers must set it before inserting.
        builder.Property(e => e.RowId)
            .ValueGeneratedNever();

        // foreign key
        builder.HasOne(d => d.CodOvLeiteAnimalNavigation).WithMany(p => p.OvLeitePesagems)
            .HasForeignKey(x => x.CodOvLeiteAnimal)
            .HasConstraintName("FK_dbo.OV_LEITE_PESAGEM_dbo.OV_LEITE_ANIMAL_COD_OV_LEITE_ANIMAL")
            .OnDelete(DeleteBehavior.ClientSetNull);
    }
}
