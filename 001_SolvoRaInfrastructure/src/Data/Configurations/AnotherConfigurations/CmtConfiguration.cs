/*
 * Maps Cmt to the CMT table with an application-assigned RowId key. Two foreign keys tie each row
 * to an analysis record and to an animal, and each key column has its own index.
 * ConfigureOtherProperties names every column and sets both relationships on the same builder.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations
{
    internal class CmtConfiguration : EntityBaseConfiguration<Cmt>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<Cmt> builder)
        {
            builder.ToTable("CMT");

            builder.HasIndex(x => x.CodAnaliseLeite, "IX_COD_ANALISE_LEITE");

            builder.HasIndex(x => x.CodAnimal, "IX_COD_ANIMAL");

            builder.HasKey(e => e.RowId).HasName("PK_dbo.CMT");

            builder.Property(e => e.RowId).ValueGeneratedNever();

            builder.Property(x => x.CodCmt).HasColumnName("COD_CMT");

            builder.Property(x => x.DscNome).HasColumnName("DSC_NOME");

            builder.Property(x => x.CodAnimal).HasColumnName("COD_ANIMAL");

            builder.Property(x => x.DatAnalise)
                .HasColumnName("DAT_ANALISE");

            // AE, AD, PE and PD are each sized to 6 characters, so longer values will not fit the
            // column.
            builder.Property(x => x.Ae)
                .HasMaxLength(6)
                .HasColumnName("AE");

            builder.Property(x => x.Ad)
                .HasMaxLength(6)
                .HasColumnName("AD");

            builder.Property(x => x.Pe)
                .HasMaxLength(6)
                .HasColumnName("PE");

            builder.Property(x => x.Pd)
                .HasMaxLength(6)
                .HasColumnName("PD");

            builder.Property(x => x.CodAnaliseLeite).HasColumnName("COD_ANALISE_LEITE");

            // No delete behavior is set here, so EF's default applies: cascade if CodAnaliseLeite
            // is required, client-side null if it is nullable.
            builder.HasOne(d => d.CodAnaliseLeiteNavigation)
                .WithMany(p => p.Cmts)
                .HasForeignKey(x => x.CodAnaliseLeite)
                .HasConstraintName("FK_dbo.CMT_dbo.ANALISE_LEITE_COD_ANALISE_LEITE");

            // Deleting an animal also removes its CMT rows. EF deletes the tracked dependents, and
            // the cascade constraint removes the rest in a schema built from this model.
            builder.HasOne(d => d.CodAnimalNavigation)
                .WithMany(p => p.Cmts)
                .HasForeignKey(x => x.CodAnimal)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("FK_dbo.CMT_dbo.ANIMAL_COD_ANIMAL");
        }
    }
}
