/*
 * Maps FrutPoda to the FRUT_PODA table with explicit column names, two named indexes, two decimal
 * quantity columns, RowId as a caller-assigned key, and foreign keys to FrutTipoPoda and Talhao.
 */
using SolvoRa.Domain.Entities.Fruticultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FrutConfigurations
{
    internal class FrutPodaConfiguration : EntityBaseConfiguration<FrutPoda>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<FrutPoda> builder)
        {
            builder.ToTable("FRUT_PODA");

            // Both foreign key columns are indexed under explicit names rather than EF Core's
            // default index names.
            builder.HasIndex(x => x.CodFrutTipoPoda)
                .HasDatabaseName("IX_COD_FRUT_TIPO_PODA");

            builder.HasIndex(x => x.CodTalhao)
                .HasDatabaseName("IX_COD_TALHAO");

            builder.Property(x => x.CodFrutPoda).HasColumnName("COD_FRUT_PODA");

            builder.Property(x => x.CodTalhao).HasColumnName("COD_TALHAO");

            builder.Property(x => x.CodFrutTipoPoda).HasColumnName("COD_FRUT_TIPO_PODA");

            builder.Property(x => x.DatInicio).HasColumnName("DAT_INICIO");

            builder.Property(x => x.DatTermino).HasColumnName("DAT_TERMINO");

            // decimal(18, 2) holds up to 16 digits before the point and 2 after, so a quantity
            // such as 7.125 cannot be stored exactly.
            builder.Property(x => x.NuQtdMdof)
                .HasColumnName("NU_QTD_MDOF")
                .HasColumnType("decimal(18, 2)");

            builder.Property(x => x.NuQtdMdoc)
                .HasColumnName("NU_QTD_MDOC")
                .HasColumnType("decimal(18, 2)");

            builder.Property(x => x.TipoHora).HasColumnName("TIPO_HORA");

            // The key is RowId rather than CodFrutPoda, and EF Core never generates it, so it must
            // be set before saving.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.FRUT_PODA");

            builder.Property(e => e.RowId).ValueGeneratedNever();

            // Both relationships use the Cod columns mapped above as foreign keys, and each parent
            // type exposes a FrutPoda collection as the reverse side.
            builder.HasOne(d => d.CodFrutTipoPodaNavigation)
                .WithMany(p => p.FrutPoda)
                .HasForeignKey(x => x.CodFrutTipoPoda)
                .HasConstraintName("FK_dbo.FRUT_PODA_dbo.FRUT_TIPO_PODA_COD_FRUT_TIPO_PODA");

            builder.HasOne(d => d.CodTalhaoNavigation)
                .WithMany(p => p.FrutPoda)
                .HasForeignKey(x => x.CodTalhao)
                .HasConstraintName("FK_dbo.FRUT_PODA_dbo.TALHAO_COD_TALHAO");
        }
    }
}
