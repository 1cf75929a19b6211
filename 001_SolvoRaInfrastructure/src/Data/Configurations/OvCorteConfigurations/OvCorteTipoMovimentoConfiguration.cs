/*
 * Maps the movement-type entity to OV_CORTE_TIPO_MOVIMENTO with EF Core as a flat lookup table
 * with no relationships, keyed on an application-supplied RowId.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvCorteConfigurations
{
    internal class OvCorteTipoMovimentoConfiguration : EntityBaseConfiguration<OvCorteTipoMovimento>
    {

        public override void ConfigureOtherProperties(EntityTypeBuilder<OvCorteTipoMovimento> builder)
        {
            builder.ToTable("OV_CORTE_TIPO_MOVIMENTO");

            builder.Property(e => e.CodOvCorteTipoMovimento).HasColumnName("COD_TIPO_MOVIMENTO");
            // Limits TIPO to a single character in the model and in any schema EF Core generates
            // from it.
            builder.Property(e => e.Tipo).HasMaxLength(1).HasColumnName("TIPO");
            builder.Property(e => e.NmTipoMovimento).HasColumnName("NM_TIPO_MOVIMENTO");

            builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_CORTE_TIPO_MOVIMENTO");

            // The application must assign RowId before saving.
            builder.Property(e => e.RowId).ValueGeneratedNever();
        }
    }

}
