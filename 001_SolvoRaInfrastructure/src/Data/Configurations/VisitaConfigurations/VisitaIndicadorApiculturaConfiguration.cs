/*
 * Tells Entity Framework Core how VisitaIndicadorApicultura is stored: its table and column names,
 * a decimal type, an index, the key and the link to the owning visit, all set inside the
 * ConfigureOtherProperties override of the base configuration.
 */
using SolvoRa.Domain.Entities.Apicultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.VisitaConfigurations;

internal class VisitaIndicadorApiculturaConfiguration
    : EntityBaseConfiguration<VisitaIndicadorApicultura>
{
    public override void ConfigureOtherProperties(
        EntityTypeBuilder<VisitaIndicadorApicultura> builder
    )
    {
        builder.ToTable("VISITA_INDICADOR_APICULTURA");

        // A named index on the foreign-key column that the relationship below uses.
        builder.HasIndex(x => x.CodVisita).HasDatabaseName("IX_COD_VISITA");

        builder.Property(x => x.CodVisita).HasColumnName("COD_VISITA");
        builder
            .Property(x => x.CodVisitaIndicadorApicultura)
            .HasColumnName("COD_VIS_INDICADOR_APICULTURA");
        builder.Property(x => x.NuColmeiaVazia).HasColumnName("NU_COLMEIA_VAZIA");

        builder.Property(x => x.NuPerdaColonia).HasColumnName("NU_PERDA_COLONIA");
        builder.Property(x => x.NuNinhos).HasColumnName("NU_NINHOS");
        builder.Property(x => x.NuNucleos).HasColumnName("NU_NUCLEOS");
        builder.Property(x => x.NuColoniaMel).HasColumnName("NU_COLONIA_MEL");

        builder.Property(x => x.NuColoniaPolen).HasColumnName("NU_COLONIA_POLEN");
        builder.Property(x => x.NuColoniaPropolis).HasColumnName("NU_COLONIA_PROPOLIS");
        builder.Property(x => x.NuColoniaGeleiaReal).HasColumnName("NU_COLONIA_GELEIA_REAL");
        // decimal(18, 4) keeps four decimal places and 14 whole digits, e.g. 1234.5678.
        builder.Property(x => x.NuProducaoMel).HasColumnName("NU_PRODUCAO_MEL").HasColumnType("decimal(18, 4)");

        // The key is RowId, not CodVisitaIndicadorApicultura, and ValueGeneratedNever means the
        // application must set RowId before insert.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.VISITA_INDICADOR_APICULTURA");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // One visit owns many of these rows through VisitaIndicadorApiculturas, joined on
        // CodVisita.
        builder.HasOne(d => d.CodVisitaNavigation)
            .WithMany(p => p.VisitaIndicadorApiculturas)
            .HasForeignKey(x => x.CodVisita)
            .HasConstraintName("FK_dbo.VISITA_INDICADOR_APICULTURA_dbo.VISITA_COD_VISITA");
    }
}
