/*
 * Maps CorteTipoManejo to table CORTE_TIPO_MANEJO as a self-referencing tree. Each row may point
 * to a parent row of the same table through CodCorteTipoManejoPai, which is stored in column
 * COD_TIPO_PAI and indexed.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CorteConfigurations;

internal class CorteTipoManejoConfiguration : EntityBaseConfiguration<CorteTipoManejo>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<CorteTipoManejo> builder)
    {
        builder.ToTable("CORTE_TIPO_MANEJO");

        builder.HasIndex(x => x.CodCorteTipoManejoPai).HasDatabaseName("IX_COD_TIPO_PAI");

        builder.Property(x => x.CodCorteTipoManejo).HasColumnName("COD_CORTE_TIPO_MANEJO");
        builder.Property(x => x.CodCorteTipoManejoPai).HasColumnName("COD_TIPO_PAI");
        builder.Property(x => x.NmTpManejo).HasColumnName("NM_TP_MANEJO");
        builder.HasKey(e => e.RowId).HasName("PK_dbo.CORTE_TIPO_MANEJO");

        builder.Property(e => e.RowId).ValueGeneratedNever();

        // Parent and children are both CorteTipoManejo. CodTipoPaiNavigation reaches the parent,
        // and InverseCodTipoPaiNavigation collects the rows that name this one as their parent.
        builder.HasOne(d => d.CodTipoPaiNavigation).WithMany(p => p.InverseCodTipoPaiNavigation)
            .HasForeignKey(x => x.CodCorteTipoManejoPai)
            .HasConstraintName("FK_dbo.CORTE_TIPO_MANEJO_dbo.CORTE_TIPO_MANEJO_COD_TIPO_PAI");
    }
}
