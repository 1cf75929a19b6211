/*
 * Maps the VisitaIndicadorProducaoRenda entity to the VISITA_INDICADOR_PRODUCAO_RENDA table,
 * setting column names, a decimal type for the consumed amount and RowId as key.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.VisitaConfigurations;

internal class VisitaIndicadorProducaoRendaConfiguration : EntityBaseConfiguration<VisitaIndicadorProducaoRenda>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<VisitaIndicadorProducaoRenda> builder)
    {
        builder.ToTable("VISITA_INDICADOR_PRODUCAO_RENDA");
        builder.Property(x => x.CodVisitaIndicadorProducaoRenda).HasColumnName("COD_VISITA_INDICADOR_PRODUCAO_RENDA");
        builder.Property(x => x.CodVisita).HasColumnName("COD_VISITA");
        builder.Property(x => x.CodItem).HasColumnName("COD_ITEM");
        // Scale 2 keeps two places after the decimal point, so consumed amounts carry at most
        // hundredths.
        builder.Property(x => x.NumConsumido).HasColumnType("decimal(18, 2)").HasColumnName("NUM_CONSUMIDO");

        // RowId is the key and is never generated by the database; CodVisita and CodItem have no
        // relationship declared here.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.VISITA_INDICADOR_PRODUCAO_RENDA");
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
