/*
 * Tells Entity Framework Core how VisitaIndicadorCorte is stored: its table, an explicit column
 * for every count property, and RowId as the primary key. Unlike the apiculture mapping, this
 * override gives CodVisita no index and no relationship, so here it is configured only as a
 * column.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.VisitaConfigurations;

internal class VisitaIndicadorCorteConfiguration
    : EntityBaseConfiguration<VisitaIndicadorCorte>
{
    public override void ConfigureOtherProperties(
        EntityTypeBuilder<VisitaIndicadorCorte> builder
    )
    {
        builder.ToTable("VISITA_INDICADOR_CORTE");

        // Mapped as an ordinary column, because the key is RowId, set further down.
        builder
            .Property(x => x.CodVisitaIndicadorCorte)
            .HasColumnName("COD_VISITA_INDICADOR_CORTE");

        builder.Property(x => x.CodVisita).HasColumnName("COD_VISITA");
        builder.Property(x => x.NuReprodutores).HasColumnName("NU_REPRODUTORES");
        builder.Property(x => x.NuRufioes).HasColumnName("NU_RUFIOES");
        builder.Property(x => x.NuMatrizes).HasColumnName("NU_MATRIZES");

        builder.Property(x => x.NuFemeasAleitamento).HasColumnName("NU_FEMEAS_ALEITAMENTO");
        builder.Property(x => x.NuFemeasRecria).HasColumnName("NU_FEMEAS_RECRIA");
        builder.Property(x => x.NuFemeasTerminacao).HasColumnName("NU_FEMEAS_TERMINACAO");
        builder.Property(x => x.NuMachosAleitamento).HasColumnName("NU_MACHOS_ALEITAMENTO");

        builder.Property(x => x.NuMachosRecria).HasColumnName("NU_MACHOS_RECRIA");
        builder.Property(x => x.NuMachosTerminacao).HasColumnName("NU_MACHOS_TERMINACAO");
        builder.Property(x => x.NuDoadoras).HasColumnName("NU_DOADORAS");
        // The age-band columns are named explicitly, so renaming a property leaves its column
        // unchanged.
        builder.Property(x => x.NuFem3A6).HasColumnName("NU_FEM_3_A_6");

        builder.Property(x => x.NuMacho0A3).HasColumnName("NU_MACHO_0_A_3");
        builder.Property(x => x.NuMacho3A6).HasColumnName("NU_MACHO_3_A_6");
        builder.Property(x => x.NuFem0A3).HasColumnName("NU_FEM_0_A_3");
        builder.Property(x => x.NuMachos6Acima).HasColumnName("NU_MACHOS_6_ACIMA");

        builder.Property(x => x.NuFemeas6Acima).HasColumnName("NU_FEMEAS_6_ACIMA");

        // Without HasName, EF Core would call this key PK_VISITA_INDICADOR_CORTE.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.VISITA_INDICADOR_CORTE");
        // With ValueGeneratedNever, EF Core never asks the database for RowId, so each new row
        // needs it assigned first.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
