/*
 * Maps FrutControlePluviometrico to FRUT_CONTROLE_PLUVIOMETRICO, keyed by RowId. It stores a
 * two-decimal Volume column and an indexed foreign key from CodPropriedade to the propriedade
 * entity.
 */
using SolvoRa.Domain.Entities.Fruticultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FrutConfigurations
{
    internal class FrutControlePluviometricoConfiguration : EntityBaseConfiguration<FrutControlePluviometrico>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<FrutControlePluviometrico> builder)
        {
            builder.ToTable("FRUT_CONTROLE_PLUVIOMETRICO");

            builder.HasIndex(x => x.CodPropriedade)
                .HasDatabaseName("IX_COD_PROPRIEDADE");

            // The column name lacks the FRUT prefix the property carries, so raw SQL must use
            // COD_CONTROLE_PLUVIOMETRICO.
            builder.Property(x => x.CodFrutControlePluviometrico)
                .HasColumnName("COD_CONTROLE_PLUVIOMETRICO");

            // No column type is set, so DAT_CONTROLE follows EF Core's default mapping for the
            // property's CLR type.
            builder.Property(x => x.DatControle)
                .HasColumnName("DAT_CONTROLE");

            builder.Property(x => x.Volume)
                .HasColumnName("VOLUME")
                .HasColumnType("decimal(18, 2)");

            builder.Property(x => x.CodPropriedade)
                .HasColumnName("COD_PROPRIEDADE");

            builder.HasKey(e => e.RowId)
                .HasName("PK_dbo.FRUT_CONTROLE_PLUVIOMETRICO");

            // RowId is never generated by the database; callers assign it before saving.
            builder.Property(e => e.RowId)
                .ValueGeneratedNever();

            builder.HasOne(d => d.CodPropriedadeNavigation)
                 .WithMany(p => p.FrutControlePluviometricos)
                 .HasForeignKey(x => x.CodPropriedade)
                 .HasConstraintName("FK_dbo.FRUT_CONTROLE_PLUVIOMETRICO_dbo.PROPRIEDADE_COD_PROPRIEDADE");
        }
    }
}
