/*
 * Maps PrincipioAtivo to the PRINCIPIO_ATIVO table. RowId is a key the caller must supply, since
 * it is never generated, and the code and name properties are bound to upper-case columns.
 */
using SolvoRa.Domain.Entities.Produtos;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class PrincipioAtivoConfiguration : EntityBaseConfiguration<PrincipioAtivo>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<PrincipioAtivo> builder)
    {
        builder.ToTable("PRINCIPIO_ATIVO");

        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.PRINCIPIO_ATIVO");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(e => e.CodPrincipioAtivo).HasColumnName("COD_PRINCIPIO_ATIVO");

        builder.Property(x => x.NmPrincipioAtivo).HasColumnName("NM_PRINCIPIO_ATIVO");
    }
}
