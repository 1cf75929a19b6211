/*
 * Maps the recommendation entity onto table FIP_RECOMENDACAO with EF Core's fluent API, naming
 * columns, indexes, the key and constraints explicitly. A recommendation belongs to an area, a
 * status and a recommendation subgroup, each joined through its own foreign key and indexed
 * column. Several column and index names drop the "FIP" found in the property names, so property
 * and column names cannot be assumed to match.
 */
using SolvoRa.Domain.Entities.Fip;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FipConfigurations;

internal class FipRecomendacaoConfiguration : EntityBaseConfiguration<FipRecomendacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<FipRecomendacao> builder)
    {
        builder.ToTable("FIP_RECOMENDACAO");

        // The index is named after the column COD_AREA, not the property CodFipArea.
        builder.HasIndex(e => e.CodFipArea).HasDatabaseName("IX_COD_AREA");

        builder.HasIndex(e => e.CodFipStatusRecomendacao).HasDatabaseName("IX_COD_STATUS");

        builder.HasIndex(e => e.CodFipSubGrupoRecomendacao).HasDatabaseName("IX_COD_SUBGRUPO_RECOMENDACAO");

        builder.Property(x => x.CodFipRecomendacao)
            .HasColumnName("COD_RECOMENDACAO");

        // CodFipArea is stored in COD_AREA; queries written in SQL must use the column name.
        builder.Property(x => x.CodFipArea).HasColumnName("COD_AREA");

        builder.Property(x => x.DscRecomendacao)
            .HasColumnName("DSC_RECOMENDACAO")
            .IsUnicode(false);

        // Forcing datetime instead of EF Core's SQL Server default datetime2 rounds stored times
        // to increments of about 3.33 ms.
        builder.Property(x => x.DatRecomendacao)
            .HasColumnType("datetime")
            .HasColumnName("DAT_RECOMENDACAO");

        builder.Property(x => x.CodFipSubGrupoRecomendacao).HasColumnName("COD_SUBGRUPO_RECOMENDACAO");

        builder.Property(x => x.CodFipStatusRecomendacao).HasColumnName("COD_STATUS");

        // RowId is the primary key; CodFipRecomendacao is mapped only as an ordinary column.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.FIP_RECOMENDACAO");

        // EF Core never generates RowId, so it must be assigned before inserting.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.HasOne(d => d.CodAreaNavigation)
            .WithMany(p => p.FipRecomendacaos)
            .HasForeignKey(d => d.CodFipArea)
            .HasConstraintName("FK_dbo.FIP_RECOMENDACAO_dbo.FIP_AREA_COD_AREA");

        // The status foreign key is CodFipStatusRecomendacao, stored in COD_STATUS, while its
        // navigation is CodStatusNavigation.
        builder.HasOne(d => d.CodStatusNavigation)
            .WithMany(p => p.FipRecomendacaos)
            .HasForeignKey(d => d.CodFipStatusRecomendacao)
            .HasConstraintName("FK_dbo.FIP_RECOMENDACAO_dbo.FIP_STATUS_RECOMENDACAO_COD_STATUS");

        builder.HasOne(d => d.CodSubgrupoRecomendacaoNavigation)
            .WithMany(p => p.FipRecomendacaos)
            .HasForeignKey(d => d.CodFipSubGrupoRecomendacao)
            .HasConstraintName("FK_dbo.FIP_RECOMENDACAO_dbo.FIP_SUBGRUPO_RECOMENDACAO_COD_SUBGRUPO_RECOMENDACAO");
    }
}
