/*
 * Maps the PisciProdutoComercializacao entity onto PISCI_PRODUTO_COMERCIALIZACAO for Entity
 * Framework Core. Rows are keyed by RowId, and CodPisciProdutoComercializacao must also be unique.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.PisciConfigurations;

internal class PisciProdutoComercializacaoConfiguration : EntityBaseConfiguration<Domain.Entities.Pisicultura.PisciProdutoComercializacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Domain.Entities.Pisicultura.PisciProdutoComercializacao> builder)
    {
        // Nome da tabela
        builder.ToTable("PISCI_PRODUTO_COMERCIALIZACAO");

        // Because this index is unique, saving a second row with an existing code fails in the
        // database at SaveChanges, even when its RowId differs.
        builder.HasIndex(x => x.CodPisciProdutoComercializacao).HasDatabaseName("IX_COD_PROD_COMERCIALIZACAO")
            .IsUnique();

        builder.Property(x => x.CodPisciProdutoComercializacao)
            .HasColumnName("COD_PROD_COMERCIALIZACAO");

        builder.Property(x => x.DscProdComercializacao)
            .HasColumnName("DSC_PROD_COMERCIALIZACAO");

        // Chave primária
        builder.HasKey(e => e.RowId)
               .HasName("PK_dbo.PISCI_PRODUTO_COMERCIALIZACAO");

        // RowId is not generated, so it must be assigned before the entity is added.
        builder.Property(e => e.RowId)
         .ValueGeneratedNever();
    }
}
