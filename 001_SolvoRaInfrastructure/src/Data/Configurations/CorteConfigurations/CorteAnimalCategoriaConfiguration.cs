/*
 * Maps the CorteAnimalCategoria entity onto the CORTE_ANIMAL_CATEGORIA table, naming each column
 * and limiting FlgSexo to one character.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CorteConfigurations
{
    internal class CorteAnimalCategoriaConfiguration : EntityBaseConfiguration<CorteAnimalCategoria>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<CorteAnimalCategoria> builder)
        {
            builder.ToTable("CORTE_ANIMAL_CATEGORIA");

            builder.Property(x => x.CodCorteAnimalCategoria)
                .HasColumnName("COD_CORTE_ANIMAL_CATEGORIA");

            builder.Property(x => x.NmCategoria)
                .HasColumnName("NM_CATEGORIA");

            builder.Property(x => x.FlgSexo)
                .HasColumnName("FLG_SEXO")
                .HasMaxLength(1);

            // RowId, not CodCorteAnimalCategoria, is the primary key. Because of
            // ValueGeneratedNever below, EF Core expects each new row to have its RowId set
            // already.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.CORTE_ANIMAL_CATEGORIA");

            builder.Property(e => e.RowId).ValueGeneratedNever();
        }
    }
}
