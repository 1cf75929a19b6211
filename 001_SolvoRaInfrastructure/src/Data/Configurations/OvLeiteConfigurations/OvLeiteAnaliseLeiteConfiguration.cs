/*
 * Maps the OvLeiteAnaliseLeite entity onto the OV_LEITE_ANALISE_LEITE table for EF Core. It sets
 * the column names and fixes the decimal precision of the four measured values. It keys rows by
 * RowId, whose values EF never generates, and links each row to an animal and to a propriedade
 * through indexed foreign keys.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteAnaliseLeiteConfiguration : EntityBaseConfiguration<OvLeiteAnaliseLeite>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteAnaliseLeite> builder)
    {
        builder.ToTable("OV_LEITE_ANALISE_LEITE");

        // The foreign-key columns are indexed so that lookups by animal and by propriedade do not
        // scan the whole table.
        builder.HasIndex(x => x.CodOvLeiteAnimal).HasDatabaseName("IX_COD_OV_LEITE_ANIMAL");

        builder.HasIndex(x => x.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.Property(x => x.CodOvLeiteAnaliseLeite).HasColumnName("COD_OV_LEITE_ANALISE_LEITE");

        builder.Property(x => x.DatAmostra).HasColumnName("DAT_AMOSTRA");

        builder.Property(x => x.CodOvLeiteAnimal).HasColumnName("COD_OV_LEITE_ANIMAL");

        builder.Property(x => x.CodPropriedade).HasColumnName("COD_PROPRIEDADE");
        // decimal(18, 2) keeps 16 integer digits and 2 fractional digits, so a value such as
        // 12.345 cannot be stored exactly in the database. The other measured values below use the
        // same type.
        builder.Property(x => x.VlrCcs)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VLR_CCS");
        builder.Property(x => x.VlrCbt)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VLR_CBT");
        builder.Property(x => x.VlrGordura)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VLR_GORDURA");
        builder.Property(x => x.VlrProteina)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VLR_PROTEINA");
        // The primary key is RowId, not CodOvLeiteAnaliseLeite.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_ANALISE_LEITE");

        // Callers must set RowId themselves, because EF will not fill it in on insert.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // Each analysis belongs to one animal, and the animal's OvLeiteAnaliseLeites collection
        // holds the reverse side of this link.
        builder.HasOne(d => d.CodOvLeiteAnimalNavigation).WithMany(p => p.OvLeiteAnaliseLeites)
            .HasForeignKey(x => x.CodOvLeiteAnimal)
            .HasConstraintName("FK_dbo.OV_LEITE_ANALISE_LEITE_dbo.OV_LEITE_ANIMAL_COD_OV_LEITE_ANIMAL");

        // There is a separate foreign key to propriedade, so an analysis records its propriedade
        // directly instead of reaching it only through the animal.
        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.OvLeiteAnaliseLeites)
            .HasForeignKey(x => x.CodPropriedade)
            .HasConstraintName("FK_dbo.OV_LEITE_ANALISE_LEITE_dbo.PROPRIEDADE_COD_PROPRIEDADE");
    }
}
