/*
 * Maps Especie onto the ESPECIE table for Entity Framework Core, naming its table, primary key
 * constraint and columns.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class EspecieConfiguration : EntityBaseConfiguration<Especie>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Especie> builder)
    {
        builder.ToTable("ESPECIE");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.ESPECIE");

        // The database never generates RowId, so code must set it before each insert.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodEspecie).HasColumnName("COD_ESPECIE");
        builder.Property(x => x.DscEspecie).HasColumnName("DSC_ESPECIE");
    }
}
