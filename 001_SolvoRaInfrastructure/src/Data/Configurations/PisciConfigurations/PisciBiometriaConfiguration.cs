/*
 * Maps the PisciBiometria entity onto the PISCI_BIOMETRIA table for Entity Framework Core. It
 * names each column, sets decimal precision for the weight and Gmd columns, keys rows by RowId and
 * links each row to one lote through CodPisciLote. The lote exposes these rows as its
 * PisciBiometria collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.PisciConfigurations;

internal class PisciBiometriaConfiguration : EntityBaseConfiguration<Domain.Entities.Pisicultura.PisciBiometria>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Domain.Entities.Pisicultura.PisciBiometria> builder)
    {
        builder.ToTable("PISCI_BIOMETRIA");

        // Gives the index on the lote foreign-key column a fixed name instead of one generated by
        // convention.
        builder.HasIndex(x => x.CodPisciLote).HasDatabaseName("IX_COD_LOTE");

        builder.Property(x => x.CodPisciBiometria)
            .HasColumnName("COD_BIOMETRIA");

        builder.Property(x => x.DatBiometria)
            .HasColumnName("DAT_BIOMETRIA");

        builder.Property(x => x.CodPisciLote)
            .HasColumnName("COD_LOTE");

        builder.Property(x => x.NuAnimaisMorto)
            .HasColumnName("NU_ANIMAIS_MORTO");

        builder.Property(x => x.FlgKiloPGrama)
            .HasColumnName("FLG_KILO_P_GRAMA");

        // With two decimal places, a weight such as 1.255 cannot be held exactly and keeps only
        // two fractional digits.
        builder.Property(x => x.NuPeso)
            .HasColumnName("NU_PESO")
            .HasColumnType("decimal(18, 2)");

        // Gmd keeps three decimals, one more than NuPeso.
        builder.Property(x => x.Gmd)
            .HasColumnName("GMD")
            .HasColumnType("decimal(18, 3)");

        // Chave primária
        builder.HasKey(e => e.RowId)
               .HasName("PK_dbo.PISCI_BIOMETRIA");

        // Neither the database nor EF generates the key, so RowId must be set before the entity is
        // added.
        builder.Property(e => e.RowId)
            .ValueGeneratedNever();

        // Foreign Key: PisciLote
        builder.HasOne(d => d.CodLoteNavigation)
            .WithMany(p => p.PisciBiometria)
            .HasForeignKey(x => x.CodPisciLote)
            .HasConstraintName("FK_dbo.PISCI_BIOMETRIA_dbo.PISCI_LOTE_COD_LOTE");
    }
}
