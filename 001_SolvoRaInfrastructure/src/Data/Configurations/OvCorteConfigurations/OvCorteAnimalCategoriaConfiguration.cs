/*
 * Maps the OvCorteAnimalCategoria entity onto the OV_CORTE_ANIMAL_CATEGORIA table, giving each
 * property its column name and keying rows by RowId.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvCorteConfigurations;

internal class OvCorteAnimalCategoriaConfiguration : EntityBaseConfiguration<OvCorteAnimalCategoria>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvCorteAnimalCategoria> builder)
    {
        builder.ToTable("OV_CORTE_ANIMAL_CATEGORIA");

        builder.Property(e => e.CodOvCorteAnimalCategoria).HasColumnName("COD_CORTE_ANIMAL_CATEGORIA");
        builder.Property(e => e.NmCategoria).HasColumnName("NM_CATEGORIA");
        // FlgSexo holds a single character, so its column is limited to a length of 1.
        builder.Property(e => e.FlgSexo).HasColumnName("FLG_SEXO").HasMaxLength(1);

        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_CORTE_ANIMAL_CATEGORIA");
        // The database never generates RowId, so it must be set before the row is inserted.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
