/*
 * Maps EstadoCivil onto the ESTADO_CIVIL table for Entity Framework Core, with a key assigned in
 * code and explicitly named columns.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class EstadoCivilConfiguration : EntityBaseConfiguration<EstadoCivil>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<EstadoCivil> builder)
    {
        builder.ToTable("ESTADO_CIVIL");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.ESTADO_CIVIL");

        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodEstadoCivil).HasColumnName("COD_ESTADO_CIVIL");
        // Declares the description as a non-Unicode column of at most 15 characters; the other
        // properties here carry no such limits.
        builder.Property(x => x.DscEstadoCivil).HasMaxLength(15).IsUnicode(false).HasColumnName("DSC_ESTADO_CIVIL");
    }
}
