/*
 * Maps the management-type entity to OV_CORTE_TIPO_MANEJO with EF Core, naming its columns, keying
 * rows on an application-supplied RowId and linking each row to a parent row in the same table.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvCorteConfigurations
{
    internal class OvCorteTipoManejoConfiguration : EntityBaseConfiguration<OvCorteTipoManejo>
    {

        public override void ConfigureOtherProperties(EntityTypeBuilder<OvCorteTipoManejo> builder)
        {
            builder.ToTable("OV_CORTE_TIPO_MANEJO");

            builder.HasIndex(e => e.CodOvCorteTipoManejoPai).HasDatabaseName("IX_COD_TIPO_PAI");

            builder.Property(e => e.CodOvCorteTipoManejo).HasColumnName("COD_CORTE_TIPO_MANEJO");
            builder.Property(e => e.CodOvCorteTipoManejoPai).HasColumnName("COD_TIPO_PAI");
            builder.Property(e => e.NmTpManejo).HasColumnName("NM_TP_MANEJO");

            // No HasPrincipalKey is given, so the self-referencing foreign key targets this
            // primary key: COD_TIPO_PAI holds the parent's RowId, not its COD_CORTE_TIPO_MANEJO.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_CORTE_TIPO_MANEJO");

            // RowId must be set before insert, because EF Core never expects the database to
            // generate it.
            builder.Property(e => e.RowId).ValueGeneratedNever();

            builder.HasOne(d => d.CodTipoPaiNavigation).WithMany(p => p.InverseCodTipoPaiNavigation)
                .HasForeignKey(x => x.CodOvCorteTipoManejoPai)
                .HasConstraintName("FK_dbo.OV_CORTE_TIPO_MANEJO_dbo.OV_CORTE_TIPO_MANEJO_COD_TIPO_PAI");
        }
    }
}
