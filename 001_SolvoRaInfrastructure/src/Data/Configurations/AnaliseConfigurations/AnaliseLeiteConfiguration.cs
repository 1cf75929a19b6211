/*
 * Maps the AnaliseLeite entity onto the ANALISE_LEITE table for Entity Framework Core. It sets
 * explicit upper-case column names and a fixed decimal type for the four measured values. RowId is
 * a primary key the application must supply. Named indexes and foreign keys tie each analysis to
 * an animal, a property and a tank.
 */
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnaliseConfigurations
{
    internal class AnaliseLeiteConfiguration : EntityBaseConfiguration<AnaliseLeite>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<AnaliseLeite> builder)
        {
            builder.ToTable("ANALISE_LEITE");

            // Each foreign key column gets its own named index, so looking up analyses by animal,
            // property or tank can use an index. None is marked unique, so many analyses may share
            // one animal, property or tank.
            builder.HasIndex(x => x.CodAnimal)
                .HasDatabaseName("IX_COD_ANIMAL");

            builder.HasIndex(x => x.CodPropriedade)
                .HasDatabaseName("IX_COD_PROPRIEDADE");

            builder.HasIndex(x => x.CodTanque)
                .HasDatabaseName("IX_COD_TANQUE");

            builder.Property(x => x.CodAnaliseLeite)
                .HasColumnName("COD_ANALISE_LEITE");

            builder.Property(x => x.DatAmostra)
                .HasColumnName("DAT_AMOSTRA");

            builder.Property(x => x.CodAnimal)
                .HasColumnName("COD_ANIMAL");

            builder.Property(x => x.CodTanque)
                .HasColumnName("COD_TANQUE");

            builder.Property(x => x.CodPropriedade)
                .HasColumnName("COD_PROPRIEDADE");

            // decimal(18, 2) keeps two digits after the point and up to 16 before, so a value such
            // as 123.456 loses its third decimal when saved.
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


            // RowId, not CodAnaliseLeite, is the primary key. Because of ValueGeneratedNever,
            // neither EF nor the database fills it in, so each new row needs RowId set before
            // SaveChanges.
            builder.HasKey(e => e.RowId)
                .HasName("PK_dbo.ANALISE_LEITE");

            builder.Property(e => e.RowId).ValueGeneratedNever();

            builder.HasOne(d => d.CodAnimalNavigation)
                .WithMany(p => p.AnaliseLeites)
                .HasForeignKey(x => x.CodAnimal)
                .HasConstraintName("FK_dbo.ANALISE_LEITE_dbo.ANIMAL_COD_ANIMAL");

            // ClientSetNull applies only to this link. When a tracked property is deleted, EF
            // nulls CodPropriedade on the analyses it has loaded, but the database constraint
            // itself takes no delete action.
            builder.HasOne(d => d.CodPropriedadeNavigation)
                .WithMany(p => p.AnaliseLeites)
                .HasForeignKey(x => x.CodPropriedade)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("FK_dbo.ANALISE_LEITE_dbo.PROPRIEDADE_COD_PROPRIEDADE");

            builder.HasOne(d => d.CodTanqueNavigation)
                .WithMany(p => p.AnaliseLeites)
                .HasForeignKey(x => x.CodTanque)
                .HasConstraintName("FK_dbo.ANALISE_LEITE_dbo.TANQUE_COD_TANQUE");

        }
    }
}
