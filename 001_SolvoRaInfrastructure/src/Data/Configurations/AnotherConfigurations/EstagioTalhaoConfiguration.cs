/*
 * Maps EstagioTalhao onto the ESTAGIO_TALHAO table for Entity Framework Core, naming its table,
 * primary key constraint and columns.
 */
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class EstagioTalhaoConfiguration : EntityBaseConfiguration<EstagioTalhao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<EstagioTalhao> builder)
    {
        builder.ToTable("ESTAGIO_TALHAO");

        // Uses PK_dbo.ESTAGIO_TALHAO as the primary key constraint name instead of the one EF Core
        // would derive.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.ESTAGIO_TALHAO");

        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodEstagioTalhao).HasColumnName("COD_ESTAGIO_TALHAO");
        builder.Property(x => x.NmEstagioTalhao).HasColumnName("NM_ESTAGIO_TALHAO");
    }
}
