/*
 * Maps the VisitaIndicadorOvLeite entity to the VISITA_INDICADOR_OV_LEITE table, giving each count
 * property its column name and keying rows on RowId.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.VisitaConfigurations;

internal class VisitaIndicadorOvLeiteConfiguration : EntityBaseConfiguration<VisitaIndicadorOvLeite>
{
    /// <summary>
    /// Overrides the base configuration's hook for entity-specific mapping; anything
    /// EntityBaseConfiguration maps itself is set there, not here.
    /// </summary>
    public override void ConfigureOtherProperties(EntityTypeBuilder<VisitaIndicadorOvLeite> builder)
    {
        builder.ToTable("VISITA_INDICADOR_OV_LEITE");
        builder.Property(x => x.CodVisitaIndicadorOvLeite).HasColumnName("COD_VISITA_INDICADOR_OV_LEITE");
        builder.Property(x => x.CodVisita).HasColumnName("COD_VISITA");
        // Precision 18 and scale 2 hold up to 16 digits before the decimal point and 2 after, e.g.
        // 1234567.89.
        builder.Property(x => x.NuProducaoLeite).HasColumnType("decimal(18, 2)").HasColumnName("NU_PRODUCAO_LEITE");
        builder.Property(x => x.NuMatrizesSecas).HasColumnName("NU_MATRIZES_SECAS");
        builder.Property(x => x.NuFem6Acima).HasColumnName("NU_FEM_6_ACIMA");
        builder.Property(x => x.NuMachos6Acima).HasColumnName("NU_MACHOS_6_ACIMA");
        builder.Property(x => x.NuReprodutores).HasColumnName("NU_REPRODUTORES");
        builder.Property(x => x.NuMachos3A6).HasColumnName("NU_MACHOS_3_A_6");
        builder.Property(x => x.NuMatrizesLactacao).HasColumnName("NU_MATRIZES_LACTACAO");
        builder.Property(x => x.NuFem3A6).HasColumnName("NU_FEM_3_A_6");
        builder.Property(x => x.NuFem0A3).HasColumnName("NU_FEM_0_A_3");
        builder.Property(x => x.NuRufioes).HasColumnName("NU_RUFIOES");
        builder.Property(x => x.NuMatrizesAdultas).HasColumnName("NU_MATRIZES_ADULTAS");
        builder.Property(x => x.NuMachos0A3).HasColumnName("NU_MACHOS_0_A_3");

        // The primary key is RowId; CodVisitaIndicadorOvLeite and CodVisita are ordinary columns
        // with no key, index or relationship declared here.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.VISITA_INDICADOR_OV_LEITE");
        // The database never generates RowId, so callers assign it before insert.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
