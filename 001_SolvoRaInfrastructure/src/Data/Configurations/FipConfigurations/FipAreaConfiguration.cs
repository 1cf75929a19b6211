/*
 * Maps the FipArea entity onto the FIP_AREA table through the ConfigureOtherProperties override,
 * giving each property an upper-case column name, indexing both foreign keys and linking each area
 * to one classification and one CodPropriedadeNavigation through their FipAreas collections.
 */
using SolvoRa.Domain.Entities.Fip;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.FipConfigurations;

internal class FipAreaConfiguration : EntityBaseConfiguration<FipArea>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<FipArea> builder)
    {
        builder.ToTable("FIP_AREA");

        builder.HasIndex(x => x.CodFipClassificacao).HasDatabaseName("IX_COD_CLASSIFICACAO");

        builder.HasIndex(x => x.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.Property(x => x.CodFipArea).HasColumnName("COD_AREA");

        builder.Property(x => x.CodPropriedade).HasColumnName("COD_PROPRIEDADE");

        builder.Property(x => x.CodFipClassificacao).HasColumnName("COD_CLASSIFICACAO");

        builder.Property(x => x.CodTipoArea).HasColumnName("COD_TIPO_AREA");

        // IsUnicode(false) makes NM_AREA a non-Unicode string column, so names are stored in the
        // column's code page rather than as UTF-16.
        builder.Property(x => x.NmArea).IsUnicode(false).HasColumnName("NM_AREA");

        // decimal(20, 4) leaves 16 digits before the point and 4 after, so an area with 17 integer
        // digits does not fit and extra decimals are not kept.
        builder.Property(x => x.NuArea).HasColumnType("decimal(20, 4)")
                .HasColumnName("NU_AREA");

        builder.Property(x => x.NmArquivoOriginal).HasColumnName("NM_ARQUIVO_ORIGINAL");

        builder.Property(x => x.NmArquivoNormalizado).HasColumnName("NM_ARQUIVO_NORMALIZADO");

        builder.Property(x => x.FlgDownload).HasColumnName("FLG_DOWNLOAD");

        builder.Property(x => x.FlgUpload).HasColumnName("FLG_UPLOAD");

        // RowId, not CodFipArea, is the primary key.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.FIP_AREA");

        // EF Core sends RowId as given on insert, so callers must assign a unique value before
        // saving.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.HasOne(d => d.CodClassificacaoNavigation)
                .WithMany(p => p.FipAreas)
                .HasForeignKey(x => x.CodFipClassificacao)
                .HasConstraintName("FK_dbo.FIP_AREA_dbo.FIP_CLASSIFICACAO_COD_CLASSIFICACAO");

        builder.HasOne(d => d.CodPropriedadeNavigation)
                .WithMany(p => p.FipAreas)
                .HasForeignKey(x => x.CodPropriedade)
                .HasConstraintName("FK_dbo.FIP_AREA_dbo.PROPRIEDADE_COD_PROPRIEDADE");

    }
}
