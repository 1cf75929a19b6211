/*
 * Maps the FrutColheitaProducao entity onto the FRUT_COLHEITA_PRODUCAO table with EF Core's fluent
 * API. It sets explicit column names, gives the numeric columns two decimal places, keys the table
 * on RowId and links CodTalhao to the talhao entity. All of it lives in the
 * ConfigureOtherProperties override and only records model metadata; nothing here runs per query.
 */
using SolvoRa.Domain.Entities.Fruticultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FrutConfigurations
{
    internal class FrutColheitaProducaoConfiguration : EntityBaseConfiguration<FrutColheitaProducao>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<FrutColheitaProducao> builder)
        {
            builder.ToTable("FRUT_COLHEITA_PRODUCAO");

            // Indexes the foreign-key column. The explicit name replaces EF Core's default
            // IX_<table>_<column> name, so removing it would change the schema a migration
            // produces.
            builder.HasIndex(x => x.CodTalhao)
                .HasDatabaseName("IX_COD_TALHAO");

            builder.Property(x => x.CodFrutColheitaProducao)
                .HasColumnName("COD_FRUT_COLHEITA_PRODUCAO");

            builder.Property(x => x.CodTalhao)
                .HasColumnName("COD_TALHAO");

            builder.Property(x => x.DatInicio)
                .HasColumnName("DAT_INICIO");

            builder.Property(x => x.DatTermino)
                .HasColumnName("DAT_TERMINO");

            builder.Property(x => x.TipoHora)
                .HasColumnName("TIPO_HORA");

            // decimal(18, 2) allows at most 16 digits before the point and 2 after, so a value
            // such as 12.345 cannot be kept exactly.
            builder.Property(x => x.NuAreaColhida)
                .HasColumnName("NU_AREA_COLHIDA")
                .HasColumnType("decimal(18, 2)");

            builder.Property(x => x.NuQtdMdof)
                .HasColumnName("NU_QTD_MDOF")
                .HasColumnType("decimal(18, 2)");

            builder.Property(x => x.NuQtdMdoc)
                .HasColumnName("NU_QTD_MDOC")
                .HasColumnType("decimal(18, 2)");

            builder.Property(x => x.NuQtdColhida)
                .HasColumnName("NU_QTD_COLHIDA")
                .HasColumnType("decimal(18, 2)");

            // The primary key is RowId, not CodFrutColheitaProducao, which is mapped only as an
            // ordinary column.
            builder.HasKey(e => e.RowId)
                .HasName("PK_dbo.FRUT_COLHEITA_PRODUCAO");

            // The database never generates RowId, so code must set it before SaveChanges; EF Core
            // inserts whatever value the property holds.
            builder.Property(e => e.RowId)
                .ValueGeneratedNever();

            // Each row points to one talhao, whose FrutColheitaProducaos collection is the inverse
            // side; the fixed constraint name overrides EF Core's generated foreign-key name.
            builder.HasOne(d => d.CodTalhaoNavigation)
                .WithMany(p => p.FrutColheitaProducaos)
                .HasForeignKey(x => x.CodTalhao)
                .HasConstraintName("FK_dbo.FRUT_COLHEITA_PRODUCAO_dbo.TALHAO_COD_TALHAO");
        }
    }
}
