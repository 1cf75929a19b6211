/*
 * Maps the PisciEspecie entity onto PISCI_ESPECIE for Entity Framework Core, with named columns
 * and RowId as the key. Lotes reference a species through the relationship declared in the lote
 * mapping.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.PisciConfigurations;

internal class PisciEspecieConfiguration : EntityBaseConfiguration<Domain.Entities.Pisicultura.PisciEspecie>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Domain.Entities.Pisicultura.PisciEspecie> builder)
    {
        // Nome da tabela
        builder.ToTable("PISCI_ESPECIE");

        builder.Property(x => x.CodPisciEspecie)
            .HasColumnName("COD_ESPECIE");

        builder.Property(x => x.NmEspecie)
            .HasColumnName("NM_ESPECIE");

        // Chave primária
        builder.HasKey(e => e.RowId)
               .HasName("PK_dbo.PISCI_ESPECIE");

        // RowId is never generated, so each species needs its key assigned before saving.
        builder.Property(e => e.RowId)
         .ValueGeneratedNever();
    }
}
