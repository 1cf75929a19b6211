/*
 * Maps FrutErvaDaninha to FRUT_ERVA_DANINHA, following the same pattern as the pest-control
 * mapping. It has indexed foreign keys to Produto and Talhao, a RowId primary key with no database
 * generation, and three decimal(18, 2) quantities. Unlike that mapping it has no praga link, and
 * it adds TipoHora and DscInvasora columns.
 */
using SolvoRa.Domain.Entities.Fruticultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FrutConfigurations
{
    internal class FrutErvaDaninhaConfiguration : EntityBaseConfiguration<FrutErvaDaninha>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<FrutErvaDaninha> builder)
        {
            builder.ToTable("FRUT_ERVA_DANINHA");

            // Each foreign-key column gets its own explicitly named index, matching the two
            // relationships at the end.
            builder.HasIndex(x => x.CodProduto)
                .HasDatabaseName("IX_COD_PRODUTO");

            builder.HasIndex(x => x.CodTalhao)
                .HasDatabaseName("IX_COD_TALHAO");

            builder.Property(x => x.CodFrutErvaDaninha)
                .HasColumnName("COD_FRUT_ERVA_DANINHA");

            builder.Property(x => x.CodTalhao)
                .HasColumnName("COD_TALHAO");

            builder.Property(x => x.CodProduto)
                .HasColumnName("COD_PRODUTO");

            builder.Property(x => x.DatInicio)
                .HasColumnName("DAT_INICIO");

            builder.Property(x => x.DatTermino)
                .HasColumnName("DAT_TERMINO");

            // No converter is set for FrutTipoControle or TipoHora, so if either is an enum it is
            // stored as its underlying integer by EF Core's default.
            builder.Property(x => x.FrutTipoControle)
                .HasColumnName("FRUT_TIPO_CONTROLE");

            builder.Property(x => x.TipoHora)
                .HasColumnName("TIPO_HORA");

            builder.Property(x => x.DscInvasora)
                .HasColumnName("DSC_INVASORA");

            builder.Property(x => x.NuDosagem)
                .HasColumnName("NU_DOSAGEM")
                .HasColumnType("decimal(18, 2)");

            // NuQtdMdof and NuQtdMdoc use the same decimal(18, 2) type as the same-named columns
            // in FRUT_COLHEITA_PRODUCAO.
            builder.Property(x => x.NuQtdMdof)
                .HasColumnName("NU_QTD_MDOF")
                .HasColumnType("decimal(18, 2)");

            builder.Property(x => x.NuQtdMdoc)
                .HasColumnName("NU_QTD_MDOC")
                .HasColumnType("decimal(18, 2)");

            builder.HasKey(e => e.RowId)
                .HasName("PK_dbo.FRUT_ERVA_DANINHA");

            // RowId must be assigned in code before insert, because the database does not generate
            // it.
            builder.Property(e => e.RowId)
                .ValueGeneratedNever();

            // Both constraints are named explicitly. The FrutErvaDaninhas collections on Produto
            // and Talhao are the inverse navigations.
            builder.HasOne(d => d.CodProdutoNavigation)
                .WithMany(p => p.FrutErvaDaninhas)
                .HasForeignKey(x => x.CodProduto)
                .HasConstraintName("FK_dbo.FRUT_ERVA_DANINHA_dbo.PRODUTO_COD_PRODUTO");

            builder.HasOne(d => d.CodTalhaoNavigation)
                .WithMany(p => p.FrutErvaDaninhas)
                .HasForeignKey(x => x.CodTalhao)
                .HasConstraintName("FK_dbo.FRUT_ERVA_DANINHA_dbo.TALHAO_COD_TALHAO");
        }
    }
}
