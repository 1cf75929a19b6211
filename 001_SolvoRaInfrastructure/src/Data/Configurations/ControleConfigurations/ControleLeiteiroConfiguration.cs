/*
 * Maps the milking-record entity onto the CONTROLE_LEITEIRO table through Entity Framework Core's
 * fluent API. It sets the table, an index on the animal code, the key, the column names, the
 * decimal precision and the link to the animal table.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace SolvoRa.Infrastructure.Data.Configurations.ControleConfigurations;
internal class ControleLeiteiroConfiguration : EntityBaseConfiguration<ControleLeiteiro>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<ControleLeiteiro> builder)
    {
        builder.ToTable("CONTROLE_LEITEIRO");
        builder.HasIndex(x => x.CodAnimal, "IX_COD_ANIMAL");
        // RowId, not CodControleLeiteiro, is the primary key, and the explicit name replaces the
        // constraint name EF Core would otherwise generate.
        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.CONTROLE_LEITEIRO");
        // The database never generates RowId, so the application must assign it before inserting a
        // row.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodControleLeiteiro).HasColumnName("COD_CONTROLE_LEITEIRO");
        builder.Property(x => x.CodAnimal).HasColumnName("COD_ANIMAL");
        builder.Property(x => x.DatOrdenha).HasColumnName("DAT_ORDENHA");
        // decimal(18, 2) keeps two decimal places, so 12.345 is stored as 12.35.
        builder.Property(x => x.Ordenha1).HasColumnName("ORDENHA_1").HasColumnType("decimal(18, 2)");
        builder.Property(x => x.Ordenha2).HasColumnName("ORDENHA_2").HasColumnType("decimal(18, 2)");
        builder.Property(x => x.Ordenha3).HasColumnName("ORDENHA_3").HasColumnType("decimal(18, 2)");
        builder.Property(x => x.CodCmt).HasColumnName("COD_CMT");
        // ClientSetNull means that deleting a tracked animal sets CodAnimal to null on its loaded
        // records in memory, while the database constraint gets no cascade action.
        builder.HasOne(d => d.CodAnimalNavigation).WithMany(p => p.ControleLeiteiros)
            .HasForeignKey(x => x.CodAnimal)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.CONTROLE_LEITEIRO_dbo.ANIMAL_COD_ANIMAL");
    }
}
