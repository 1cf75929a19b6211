/*
 * Maps the rainfall-record entity onto CONTROLE_PLUVIOMETRICO through Entity Framework Core, with
 * an index on CodPropriedade, a RowId key, the column names and a link to the PROPRIEDADE table.
 */
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace SolvoRa.Infrastructure.Data.Configurations.ControleConfigurations;
internal class ControlePluviometricoConfiguration : EntityBaseConfiguration<ControlePluviometrico>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<ControlePluviometrico> builder)
    {
        builder.ToTable("CONTROLE_PLUVIOMETRICO");
        builder.HasIndex(x => x.CodPropriedade, "IX_COD_PROPRIEDADE");
        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.CONTROLE_PLUVIOMETRICO");
        // The database never generates RowId, so the application must set it before saving.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodControlePluviometrico).HasColumnName("COD_CONTROLE_PLUVIOMETRICO");
        builder.Property(x => x.DatControle).HasColumnName("DAT_CONTROLE");
        // Volume keeps four decimal places, unlike the two used in the other tables, so 3.14159 is
        // stored as 3.1416.
        builder.Property(x => x.Volume).HasColumnName("VOLUME").HasColumnType("decimal(18, 4)");
        builder.Property(x => x.CodPropriedade).HasColumnName("COD_PROPRIEDADE");
        // No OnDelete is given, so EF Core's default applies: cascade if CodPropriedade is
        // required, or ClientSetNull if it is nullable.
        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.ControlePluviometricos)
            .HasForeignKey(x => x.CodPropriedade)
            .HasConstraintName("FK_dbo.CONTROLE_PLUVIOMETRICO_dbo.PROPRIEDADE_COD_PROPRIEDADE");
    }
}
