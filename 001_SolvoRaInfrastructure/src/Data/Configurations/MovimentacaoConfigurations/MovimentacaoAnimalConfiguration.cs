/*
 * Maps the MovimentacaoAnimal entity onto the MOVIMENTACAO_ANIMAL table for Entity Framework Core.
 * It sets column names, two lookup indexes, a money column type, a RowId primary key and foreign
 * keys to the animal and to the movement type. All of it runs inside the ConfigureOtherProperties
 * override, so the base configuration class decides when it is applied. Because each name is given
 * explicitly, EF's naming conventions are not used for these objects.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.MovimentacaoConfigurations
{
    internal class MovimentacaoAnimalConfiguration : EntityBaseConfiguration<MovimentacaoAnimal>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<MovimentacaoAnimal> builder)
        {
            builder.ToTable("MOVIMENTACAO_ANIMAL");

            builder.HasIndex(x => x.CodAnimal)
                .HasDatabaseName("IX_COD_ANIMAL");

            builder.HasIndex(x => x.CodTipoMovimentacao)
                .HasDatabaseName("IX_COD_TIPO_MOVIMENTACAO");

            builder.Property(x => x.CodMovimentacaoAnimal).HasColumnName("COD_MOVIMENTACAO_ANIMAL");

            builder.Property(x => x.CodAnimal)
                .HasColumnName("COD_ANIMAL");

            builder.Property(x => x.DatMovimentacao).HasColumnName("DAT_MOVIMENTACAO");

            builder.Property(x => x.CodTipoMovimentacao)
                .HasColumnName("COD_TIPO_MOVIMENTACAO");

            // decimal(18, 2) keeps two places after the point, so an amount such as 12.345 cannot
            // be stored with its third decimal.
            builder.Property(x => x.VlrEnvolvido)
                .HasColumnType("decimal(18, 2)")
                .HasColumnName("VLR_ENVOLVIDO");

            builder.Property(x => x.DSC_MOTIVO_MOVIMENTACAO)
                .HasColumnName("DSC_MOTIVO_MOVIMENTACAO");


            // The key is RowId, not CodMovimentacaoAnimal, so foreign keys elsewhere that point
            // here without naming a principal key refer to RowId.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.MOVIMENTACAO_ANIMAL");

            // ValueGeneratedNever means neither EF nor the database supplies RowId, so code must
            // set it before SaveChanges, and a repeated value fails as a key violation.
            builder.Property(e => e.RowId)
                .ValueGeneratedNever();

            builder.HasOne(d => d.CodAnimalNavigation)
               .WithMany(p => p.MovimentacaoAnimals)
               .HasForeignKey(d => d.CodAnimal)
               .HasConstraintName("FK_dbo.MOVIMENTACAO_ANIMAL_dbo.ANIMAL_COD_ANIMAL");

            // With ClientSetNull, deleting a tracked movement type makes EF set
            // CodTipoMovimentacao to null on the tracked movements, and the constraint EF
            // generates for it does not cascade.
            builder.HasOne(d => d.CodTipoMovimentacaoNavigation)
               .WithMany(p => p.MovimentacaoAnimals)
               .HasForeignKey(d => d.CodTipoMovimentacao)
               .OnDelete(DeleteBehavior.ClientSetNull)
               .HasConstraintName("FK_dbo.MOVIMENTACAO_ANIMAL_dbo.TIPO_MOVIMENTACAO_COD_TIPO_MOVIMENTACAO");
        }
    }
}
