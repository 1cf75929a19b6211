/*
 * Maps the PisciLote entity onto PISCI_LOTE for Entity Framework Core. Besides the column names
 * and two-decimal precision for the weight and area columns, it declares three references from a
 * lote: to species, to property and to production system. Each reference is backed by a named
 * index and a named foreign-key constraint. Biometria and despesca rows declare their own links
 * back to this entity in their mappings.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.PisciConfigurations;

internal class PisciLoteConfiguration : EntityBaseConfiguration<Domain.Entities.Pisicultura.PisciLote>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Domain.Entities.Pisicultura.PisciLote> builder)
    {
        // Nome da tabela
        builder.ToTable("PISCI_LOTE");

        // Each foreign-key column below gets its own named index, so lotes can be looked up by
        // species, property or production system through an index.
        builder.HasIndex(x => x.CodPisciEspecie).HasDatabaseName("IX_COD_ESPECIE");
        builder.HasIndex(x => x.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");
        builder.HasIndex(x => x.CodPisciSistemaProd).HasDatabaseName("IX_COD_SISTEMA_PROD");

        builder.Property(x => x.CodPisciLote)
            .HasColumnName("COD_LOTE");

        builder.Property(x => x.CodPropriedade)
            .HasColumnName("COD_PROPRIEDADE");

        builder.Property(x => x.NmLote)
            .HasColumnName("NM_LOTE");

        builder.Property(x => x.CodPisciEspecie)
            .HasColumnName("COD_ESPECIE");

        builder.Property(x => x.CodPisciSistemaProd)
            .HasColumnName("COD_SISTEMA_PROD");

        builder.Property(x => x.NuAnimais)
            .HasColumnName("NU_ANIMAIS");

        builder.Property(x => x.DatEntrada)
            .HasColumnName("DAT_ENTRADA");

        builder.Property(x => x.DatPrevSaida)
            .HasColumnName("DAT_PREV_SAIDA");

        builder.Property(x => x.NuTanqueViveiro)
            .HasColumnName("NU_TANQUE_VIVEIRO");

        builder.Property(x => x.DatEncerramentoLote)
            .HasColumnName("DAT_ENCERRAMENTO_LOTE");

        builder.Property(x => x.CodStatus)
            .HasColumnName("COD_STATUS");

        builder.Property(x => x.FlgKiloPGrama)
            .HasColumnName("FLG_KILO_P_GRAMA");

        // The initial weight, predicted final weight and total area all use decimal(18, 2), which
        // allows up to 16 integer digits and 2 fractional ones.
        builder.Property(x => x.NuPesoInicial)
            .HasColumnName("NU_PESO_INICIAL")
            .HasColumnType("decimal(18, 2)");

        builder.Property(x => x.NuPrevPesoFinal)
            .HasColumnName("NU_PREV_PESO_FINAL")
            .HasColumnType("decimal(18, 2)");

        builder.Property(x => x.NuAreaTotal)
            .HasColumnName("NU_AREA_TOTAL")
            .HasColumnType("decimal(18, 2)");

        // Chave primária
        builder.HasKey(e => e.RowId)
               .HasName("PK_dbo.PISCI_LOTE");

        // The application must supply RowId because no value is generated for it.
        builder.Property(e => e.RowId)
         .ValueGeneratedNever();

        // Foreign key para FishSpecies
        builder.HasOne(d => d.CodEspecieNavigation)
            .WithMany(p => p.PisciLotes)
            .HasForeignKey(x => x.CodPisciEspecie)
            .HasConstraintName("FK_dbo.PISCI_LOTE_dbo.PISCI_ESPECIE_COD_ESPECIE");

        // Foreign key para Propriedade
        builder.HasOne(d => d.CodPropriedadeNavigation)
            .WithMany(p => p.PisciLotes)
            .HasForeignKey(x => x.CodPropriedade)
            .HasConstraintName("FK_dbo.PISCI_LOTE_dbo.PROPRIEDADE_COD_PROPRIEDADE");

        // Foreign key para SistemaProdNavigation
        builder.HasOne(d => d.CodSistemaProdNavigation)
            .WithMany(p => p.PisciLotes)
            .HasForeignKey(x => x.CodPisciSistemaProd)
            .HasConstraintName("FK_dbo.PISCI_LOTE_dbo.PISCI_SISTEMA_PROD_COD_SISTEMA_PROD");
    }
}
