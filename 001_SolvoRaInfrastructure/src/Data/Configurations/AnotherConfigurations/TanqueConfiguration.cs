/*
 * Maps the Tanque entity onto the TANQUE table through the ConfigureOtherProperties hook of
 * EntityBaseConfiguration. It sets the key, the column names, the decimal precision and the link
 * to the owning Propriedade.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class TanqueConfiguration : EntityBaseConfiguration<Tanque>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Tanque> builder)
    {
        builder.ToTable("TANQUE");

        builder.HasIndex(e => e.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.TANQUE");

        // RowId is never generated by EF or the database, so each new Tanque needs it set before
        // saving.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodTanque).HasColumnName("COD_TANQUE");
        builder.Property(x => x.NmTanque).HasColumnName("NM_TANQUE");
        // decimal(18, 2) keeps two decimal places and at most 16 digits before the point.
        builder.Property(x => x.CapacidadeMaxima)
                .HasColumnType("decimal(18, 2)")
                .HasColumnName("CAPACIDADE_MAXIMA");
        builder.Property(x => x.CodPropriedade).HasColumnName("COD_PROPRIEDADE");

        // With ClientSetNull, deleting a Propriedade makes EF clear CodPropriedade only on Tanques
        // it is tracking. The database constraint itself takes no action on delete.
        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.Tanques)
            .HasForeignKey(d => d.CodPropriedade)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.TANQUE_dbo.PROPRIEDADE_COD_PROPRIEDADE");
    }
}
