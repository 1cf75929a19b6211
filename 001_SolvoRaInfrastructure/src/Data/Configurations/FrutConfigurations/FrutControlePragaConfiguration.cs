/*
 * Maps FrutControlePraga to FRUT_CONTROLE_PRAGA. Each row references a FrutPraga, a Produto and a
 * Talhao through three foreign keys, and each key has its own named index. The row also holds a
 * DatInicio–DatTermino period, a control type, an observation text and two decimal(18, 2)
 * quantities. As in the other mappings here, RowId is the key and the application supplies its
 * value.
 */
using SolvoRa.Domain.Entities.Fruticultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FrutConfigurations
{
    internal class FrutControlePragaConfiguration : EntityBaseConfiguration<FrutControlePraga>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<FrutControlePraga> builder)
        {
            builder.ToTable("FRUT_CONTROLE_PRAGA");

            // There is one index per foreign-key column, matching the three relationships declared
            // below. Each explicit name overrides EF Core's default IX_<table>_<column>.
            builder.HasIndex(x => x.CodFrutPraga)
                .HasDatabaseName("IX_COD_FRUT_PRAGA");

            builder.HasIndex(x => x.CodProduto)
                .HasDatabaseName("IX_COD_PRODUTO");

            builder.HasIndex(x => x.CodTalhao)
                .HasDatabaseName("IX_COD_TALHAO");

            builder.Property(x => x.CodFrutControlePraga)
                .HasColumnName("COD_FRUT_CONTROLE_PRAGA");

            builder.Property(x => x.CodProduto)
                .HasColumnName("COD_PRODUTO");

            builder.Property(x => x.CodTalhao)
                .HasColumnName("COD_TALHAO");

            builder.Property(x => x.CodFrutPraga)
                .HasColumnName("COD_FRUT_PRAGA");

            builder.Property(x => x.DatInicio)
                .HasColumnName("DAT_INICIO");

            builder.Property(x => x.DatTermino)
                .HasColumnName("DAT_TERMINO");

            builder.Property(x => x.FrutTipoControle)
                .HasColumnName("FRUT_TIPO_CONTROLE");

            // No length or type is given, so the column takes EF Core's default for the property's
            // type (for a string, an unbounded text column).
            builder.Property(x => x.DscObservacao)
                .HasColumnName("DSC_OBSERVACAO");

            // NuHoras and NuDosagem keep two decimal places: an hour count of 1.5 fits exactly,
            // but 1.333 does not.
            builder.Property(x => x.NuHoras)
                .HasColumnName("NU_HORAS")
                .HasColumnType("decimal(18, 2)");

            builder.Property(x => x.NuDosagem)
                .HasColumnName("NU_DOSAGEM")
                .HasColumnType("decimal(18, 2)");

            // The key is RowId; CodFrutControlePraga above is just a mapped column.
            builder.HasKey(e => e.RowId)
                .HasName("PK_dbo.FRUT_CONTROLE_PRAGA");

            builder.Property(e => e.RowId)
                .ValueGeneratedNever();

            // These are three independent relationships, and each principal has its own
            // FrutControlePragas collection. A single control record therefore appears under its
            // praga, its produto and its talhao.
            builder.HasOne(d => d.CodFrutPragaNavigation)
                .WithMany(p => p.FrutControlePragas)
                .HasForeignKey(x => x.CodFrutPraga)
                .HasConstraintName("FK_dbo.FRUT_CONTROLE_PRAGA_dbo.FRUT_PRAGA_COD_FRUT_PRAGA");

            builder.HasOne(d => d.CodProdutoNavigation)
                .WithMany(p => p.FrutControlePragas)
                .HasForeignKey(x => x.CodProduto)
                .HasConstraintName("FK_dbo.FRUT_CONTROLE_PRAGA_dbo.PRODUTO_COD_PRODUTO");

            builder.HasOne(d => d.CodTalhaoNavigation)
                .WithMany(p => p.FrutControlePragas)
                .HasForeignKey(x => x.CodTalhao)
                .HasConstraintName("FK_dbo.FRUT_CONTROLE_PRAGA_dbo.TALHAO_COD_TALHAO");
        }
    }
}
