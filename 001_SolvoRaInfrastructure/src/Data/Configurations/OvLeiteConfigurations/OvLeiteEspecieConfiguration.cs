/*
 * Maps the OvLeiteEspecie entity to the OV_LEITE_ESPECIE table, giving its code and description
 * columns explicit names and keying rows on RowId.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteEspecieConfiguration : EntityBaseConfiguration<OvLeiteEspecie>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteEspecie> builder)
    {
        builder.ToTable("OV_LEITE_ESPECIE");

        builder.Property(e => e.CodOvLeiteEspecie).HasColumnName("COD_OV_LEITE_ESPECIE");
        builder.Property(e => e.DscEspecie).HasColumnName("DSC_ESPECIE");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_ESPECIE");
        // EF Core never generates RowId, so each new row must have it set before saving.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
