/*
 * Maps the CorteManejo entity to the CORTE_MANEJO table in EF Core. It names every column, indexes
 * both foreign keys and links each record to a CorteLote and a CorteTipoManejo, with fixed key and
 * constraint names.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CorteConfigurations;

/// <summary>
/// Configuração de Entidade: CorteManejo
/// </summary>
internal class CorteManejoConfiguration : EntityBaseConfiguration<CorteManejo>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<CorteManejo> builder)
    {
        builder.ToTable("CORTE_MANEJO");

        // Index names are given explicitly rather than generated by EF's naming convention.
        builder.HasIndex(e => e.CodCorteLote, "IX_COD_CORTE_LOTE");

        builder.HasIndex(e => e.CodCorteTipoManejo, "IX_COD_CORTE_TIPO_MANEJO");

        builder.Property(e => e.CodCorteTipoManejo).HasColumnName("COD_CORTE_TIPO_MANEJO");
        builder.Property(e => e.CodCorteLote).HasColumnName("COD_CORTE_LOTE");
        builder.Property(e => e.CodCorteManejo).HasColumnName("COD_CORTE_MANEJO");
        builder.Property(e => e.DatManejo)
            .HasColumnName("DAT_MANEJO");
        builder.Property(e => e.NuQtdRealizada).HasColumnName("NU_QTD_REALIZADA");
        builder.Property(e => e.Observacao)
            .HasColumnName("OBSERVACAO");

        // As with CORTE_LOTE, the key is RowId, and CodCorteManejo is a plain column.
        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.CORTE_MANEJO");

        // RowId must be set in code before insert, because EF generates no value for it.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // Neither relationship sets OnDelete, so EF's convention chooses the delete behavior from
        // whether each foreign key is required.
        builder.HasOne(d => d.CodCorteLoteNavigation).WithMany(p => p.CorteManejos)
            .HasForeignKey(d => d.CodCorteLote)
            .HasConstraintName("FK_dbo.CORTE_MANEJO_dbo.CORTE_LOTE_COD_CORTE_LOTE");

        builder.HasOne(d => d.CodCorteTipoManejoNavigation).WithMany(p => p.CorteManejos)
            .HasForeignKey(d => d.CodCorteTipoManejo)
            .HasConstraintName("FK_dbo.CORTE_MANEJO_dbo.CORTE_TIPO_MANEJO_COD_CORTE_TIPO_MANEJO");
    }
}
