/*
 * Tells Entity Framework Core how VisitaIndicadorLeite is stored: its table, explicit column names
 * for the count properties, a two-place decimal for milk production, and RowId as an
 * application-assigned key. Like the Corte mapping, this override sets up no index or relationship
 * for CodVisita.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.VisitaConfigurations;

internal class VisitaIndicadorLeiteConfiguration : EntityBaseConfiguration<VisitaIndicadorLeite>
{
    public override void ConfigureOtherProperties(
        EntityTypeBuilder<VisitaIndicadorLeite> builder
    )
    {
        builder.ToTable("VISITA_INDICADOR_LEITE");

        builder.Property(x => x.CodVisita).HasColumnName("COD_VISITA");
        // An ordinary column, not the key.
        builder
            .Property(x => x.CodVisitaIndicadorLeite)
            .HasColumnName("COD_VISITA_INDICADOR_LEITE");
        builder
            .Property(x => x.NuFem0A12Aleitamento)
            .HasColumnName("NU_FEM_0_A_12_ALEITAMENTO");
        builder
            .Property(x => x.NuFem0A12Desaleitadas)
            .HasColumnName("NU_FEM_0_A_12_DESALEITADAS");

        builder.Property(x => x.NuFem12A24).HasColumnName("NU_FEM_12_A_24");
        builder.Property(x => x.NuFem24A36).HasColumnName("NU_FEM_24_A_36");
        builder.Property(x => x.NuFemDoadora).HasColumnName("NU_FEM_DOADORA");
        builder.Property(x => x.NuFemMaior36).HasColumnName("NU_FEM_MAIOR_36");

        builder.Property(x => x.NuFemReceptora).HasColumnName("NU_FEM_RECEPTORA");
        builder
            .Property(x => x.NuMachos0A12Aleitamento)
            .HasColumnName("NU_MACHOS_0_A_12_ALEITAMENTO");
        builder
            .Property(x => x.NuMachos0A12Desaleitados)
            .HasColumnName("NU_MACHOS_0_A_12_DESALEITADOS");
        builder.Property(x => x.NuMachosMaior12).HasColumnName("NU_MACHOS_MAIOR_12");

        // decimal(18, 2) keeps two decimal places, e.g. 1520.75, where the apiculture production
        // column keeps four; naming the type also stops EF Core warning about a decimal with no
        // store type.
        builder
            .Property(x => x.NuProducaoLeite)
            .HasColumnName("NU_PRODUCAO_LEITE")
            .HasColumnType("decimal(18, 2)");
        // These two columns have the same names as the matching ones in VISITA_INDICADOR_CORTE.
        builder.Property(x => x.NuReprodutores).HasColumnName("NU_REPRODUTORES");
        builder.Property(x => x.NuRufioes).HasColumnName("NU_RUFIOES");
        builder.Property(x => x.NuVacasLactacao).HasColumnName("NU_VACAS_LACTACAO");

        builder.Property(x => x.NuVacasSecas).HasColumnName("NU_VACAS_SECAS");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.VISITA_INDICADOR_LEITE");
        // As in the other mappings, RowId must be assigned before insert because the database is
        // never asked for it.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
