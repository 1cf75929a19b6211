/*
 * Maps FrutIrrigacao onto FRUT_IRRIGACAO for Entity Framework Core. It names the date, flag, count
 * and volume columns and sets a RowId key that the caller assigns. It also adds indexed foreign
 * keys to TALHAO and TIPO_IRRIGACAO, whose delete behaviours differ.
 */
#nullable disable
using SolvoRa.Domain.Entities.Fruticultura;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FrutConfigurations;

internal class FrutIrrigacaoConfiguration : EntityBaseConfiguration<FrutIrrigacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<FrutIrrigacao> builder)
    {
        builder.ToTable("FRUT_IRRIGACAO");

        // Named indexes on both foreign key columns, matching the two relationships configured
        // below.
        builder.HasIndex(x => x.CodTalhao).HasDatabaseName("IX_COD_TALHAO");

        builder.HasIndex(x => x.CodTipoIrrigacao).HasDatabaseName("IX_COD_TIPO_IRRIGACAO");

        builder.Property(x => x.CodFrutIrrigacao).HasColumnName("COD_FRUT_IRRIGACAO");
        builder.Property(x => x.CodTalhao).HasColumnName("COD_TALHAO");
        builder.Property(x => x.CodTipoIrrigacao).HasColumnName("COD_TIPO_IRRIGACAO");
        builder.Property(x => x.DatInicio).HasColumnName("DAT_INICIO");
        builder.Property(x => x.DatTermino).HasColumnName("DAT_TERMINO");
        builder.Property(x => x.FlgFertirrigacao).HasColumnName("FLG_FERTIRRIGACAO");
        builder.Property(x => x.QtdTurnos).HasColumnName("QTD_TURNOS");
        builder.Property(x => x.QtdTurnoRega).HasColumnName("QTD_TURNO_REGA");
        // Both volumes use decimal(18, 2): up to 16 digits before the point and two after, so a
        // value such as 12.345 does not keep its third decimal.
        builder.Property(x => x.NuVolume).HasColumnType("decimal(18, 2)").HasColumnName("NU_VOLUME");
        builder.Property(x => x.NuVolumeTurno).HasColumnType("decimal(18, 2)").HasColumnName("NU_VOLUME_TURNO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.FRUT_IRRIGACAO");
        // As in the other configurations, RowId must be set in code before insert.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // No OnDelete, so deleting a tracked Talhao follows EF Core's default: cascade if
        // CodTalhao is required, client-side null if it is optional.
        builder.HasOne(d => d.CodTalhaoNavigation)
            .WithMany(p => p.FrutIrrigacaos)
            .HasForeignKey(x => x.CodTalhao)
            .HasConstraintName("FK_dbo.FRUT_IRRIGACAO_dbo.TALHAO_COD_TALHAO");

        // Deleting a tracked TipoIrrigacao nulls CodTipoIrrigacao only on loaded FrutIrrigacao
        // rows; the database constraint does not cascade, so untracked referencing rows can make
        // the delete fail.
        builder.HasOne(d => d.CodTipoIrrigacaoNavigation)
            .WithMany(p => p.FrutIrrigacaos)
            .HasForeignKey(x => x.CodTipoIrrigacao)
            .OnDelete(DeleteBehavior.ClientSetNull)
            .HasConstraintName("FK_dbo.FRUT_IRRIGACAO_dbo.TIPO_IRRIGACAO_COD_TIPO_IRRIGACAO");

    }
}
