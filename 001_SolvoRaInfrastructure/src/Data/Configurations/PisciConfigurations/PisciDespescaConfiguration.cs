/*
 * Maps the PisciDespesca entity onto the PISCI_DESPESCA table for Entity Framework Core. It names
 * the columns, gives NuPesoFinal two-decimal precision and keys rows by RowId. Each row is tied to
 * one PisciLote through CodPisciLote, and the lote exposes these rows as PisciDespescas.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.PisciConfigurations;

internal class PisciDespescaConfiguration : EntityBaseConfiguration<Domain.Entities.Pisicultura.PisciDespesca>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Domain.Entities.Pisicultura.PisciDespesca> builder)
    {
        // Nome da tabela
        builder.ToTable("PISCI_DESPESCA");

        // Fixed name for the index that backs the lote foreign-key column.
        builder.HasIndex(x => x.CodPisciLote).HasDatabaseName("IX_COD_LOTE");

        builder.Property(x => x.CodPisciDespesca)
            .HasColumnName("COD_DESPESCA");
        
        builder.Property(x => x.CodPisciLote)
            .HasColumnName("COD_LOTE");
        
        // decimal(18, 2) holds at most two fractional digits of the final weight.
        builder.Property(x => x.NuPesoFinal)
            .HasColumnName("NU_PESO_FINAL")
            .HasColumnType("decimal(18, 2)");
        
        builder.Property(x => x.DatSaida)
            .HasColumnName("DAT_SAIDA");
        
        builder.Property(x => x.NuAnimaisDespescado)
            .HasColumnName("NU_ANIMAIS_DESPESCADO");
        
        builder.Property(x => x.FlgKiloPGrama)
            .HasColumnName("FLG_KILO_P_GRAMA");

        // Chave primária
        builder.HasKey(e => e.RowId)
               .HasName("PK_dbo.PISCI_DESPESCA");

        // RowId is not generated on insert, so callers must assign it.
        builder.Property(e => e.RowId)
         .ValueGeneratedNever();

        // Foreign Key: PisciLote
        builder.HasOne(d => d.CodLoteNavigation)
            .WithMany(p => p.PisciDespescas)
            .HasForeignKey(x => x.CodPisciLote)
            .HasConstraintName("FK_dbo.PISCI_DESPESCA_dbo.PISCI_LOTE_COD_LOTE");
    }
}
