/*
 * Maps FipAtividadeRealizada onto FIP_ATIVIDADE_REALIZADA, tying each recorded activity to one
 * FipArea and one activity type, with an index on each foreign key.
 */
using SolvoRa.Domain.Entities.Fip;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FipConfigurations;

internal class FipAtividadeRealizadaConfiguration : EntityBaseConfiguration<FipAtividadeRealizada>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<FipAtividadeRealizada> builder)
    {
        builder.ToTable("FIP_ATIVIDADE_REALIZADA");

        builder.HasIndex(x => x.CodFipArea).HasDatabaseName("IX_COD_FIP_AREA");

        builder.HasIndex(x => x.CodFipTipoAtividade).HasDatabaseName("IX_COD_TIPO_ATIVIDADE");

        builder.Property(x => x.CodFipAtividadeRealizada).HasColumnName("COD_ATIVIDADE_REALIZADA");

        builder.Property(x => x.CodFipTipoAtividade).HasColumnName("COD_TIPO_ATIVIDADE");

        // The column here is COD_FIP_AREA, unlike COD_AREA in FIP_AREA and FIP_AREA_ESTRATEGIA;
        // the index and constraint names follow it.
        builder.Property(x => x.CodFipArea).HasColumnName("COD_FIP_AREA");

        builder.Property(x => x.DscObservacao).HasColumnName("DSC_OBSERVACAO");

        // As datetime rather than datetime2, DAT_ATIVIDADE keeps SQL Server's datetime range and
        // roughly 3 ms precision, so finer parts of a DateTime are lost.
        builder.Property(x => x.DatAtividade).HasColumnType("datetime").HasColumnName("DAT_ATIVIDADE");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.FIP_ATIVIDADE_REALIZADA");

        // EF Core won't generate RowId, so callers set it before insert.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // Neither relationship sets OnDelete, so EF Core's default for each foreign key's
        // nullability applies.
        builder.HasOne(d => d.CodFipAreaNavigation)
                .WithMany(p => p.FipAtividadeRealizada)
                .HasForeignKey(x => x.CodFipArea)
                .HasConstraintName("FK_dbo.FIP_ATIVIDADE_REALIZADA_dbo.FIP_AREA_COD_FIP_AREA");

        builder.HasOne(d => d.CodTipoAtividadeNavigation)
                .WithMany(p => p.FipAtividadeRealizada)
                .HasForeignKey(x => x.CodFipTipoAtividade)
                .HasConstraintName("FK_dbo.FIP_ATIVIDADE_REALIZADA_dbo.FIP_TIPO_ATIVIDADE_COD_TIPO_ATIVIDADE");
    }
}
