/*
 * Maps OvCorteManejo onto OV_CORTE_MANEJO and ties each record to one lot and one manejo type
 * through foreign keys, with an index on each key column. Table, column, index and constraint
 * names are all spelled out, because the property names carry an "Ov" that the columns lack.
 */
using SolvoRa.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using ProdutivoOvinoCaprinoculturaCorte = SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;

namespace SolvoRa.Infrastructure.Data.Configurations.OvCorteConfigurations;

internal class OvCorteManejoConfiguration : EntityBaseConfiguration<ProdutivoOvinoCaprinoculturaCorte.OvCorteManejo>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<ProdutivoOvinoCaprinoculturaCorte.OvCorteManejo> builder)
    {
        builder.ToTable("OV_CORTE_MANEJO");

        // These indexes cover the two foreign key columns, so looking up records by lot or by type
        // need not scan the whole table.
        builder.HasIndex(x => x.CodOvCorteLote)
            .HasDatabaseName("IX_COD_CORTE_LOTE");

        builder.HasIndex(x => x.CodOvCorteTipoManejo)
            .HasDatabaseName("IX_COD_CORTE_TIPO_MANEJO");

        builder.Property(x => x.CodOvCorteTipoManejo)
            .HasColumnName("COD_CORTE_TIPO_MANEJO");

        builder.Property(x => x.CodOvCorteLote)
            .HasColumnName("COD_CORTE_LOTE");

        builder.Property(x => x.CodOvCorteManejo)
            .HasColumnName("COD_CORTE_MANEJO");

        builder.Property(x => x.DatManejo)
            .HasColumnName("DAT_MANEJO");

        builder.Property(x => x.NuQtdRealizada)
            .HasColumnName("NU_QTD_REALIZADA");

        builder.Property(x => x.Observacao)
            .HasColumnName("OBSERVACAO");

        // As with the lot, RowId is the key and is never generated by the database, so it must be
        // assigned before insert.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_CORTE_MANEJO");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        // This link uses CodOvCorteLote as the foreign key to the lot's RowId, the column the
        // stored constraint references.
        builder.HasOne(d => d.CodCorteLoteNavigation).WithMany(p => p.OvCorteManejos)
            .HasForeignKey(x => x.CodOvCorteLote).HasConstraintName("FK_dbo.OV_CORTE_MANEJO_dbo.OV_CORTE_LOTE_COD_CORTE_LOTE");

        // No HasPrincipalKey is given, so CodOvCorteTipoManejo refers to the type entity's primary
        // key, not to any code column that entity may have.
        builder.HasOne(d => d.CodCorteTipoManejoNavigation).WithMany(p => p.OvCorteManejos)
            .HasForeignKey(x => x.CodOvCorteTipoManejo).HasConstraintName("FK_dbo.OV_CORTE_MANEJO_dbo.OV_CORTE_TIPO_MANEJO_COD_CORTE_TIPO_MANEJO");
    }
}
