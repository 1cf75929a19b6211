/*
 * Sets the EF Core model for HisPropriedadeArea rows through the ConfigureOtherProperties override
 * of EntityBaseConfiguration: table name, an index on the parent key, explicit column names and
 * SQL types, a key the application must supply, and the link back to the parent PropriedadeArea.
 */
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.PropriedadeConfigurations;

/// <summary>
/// Maps the history rows of PropriedadeArea to HIS_PROPRIEDADE_AREA, column for column like
/// PROPRIEDADE_AREA.
/// </summary>
internal class HisPropriedadeAreaConfiguration : EntityBaseConfiguration<HisPropriedadeArea>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<HisPropriedadeArea> builder)
    {
        builder.ToTable("HIS_PROPRIEDADE_AREA");

        // The index is named explicitly so migrations create IX_COD_PROPRIEDADE_AREA, and it
        // serves lookups of every history row of one area through the foreign key mapped at the
        // end.
        builder.HasIndex(x => x.CodPropriedadeArea).HasDatabaseName("IX_COD_PROPRIEDADE_AREA");

        // CodHisPropriedadeArea is an ordinary column here; the primary key is RowId, set further
        // down.
        builder.Property(x => x.CodHisPropriedadeArea).HasColumnName("COD_HIS_PROPRIEDADE_AREA");
        builder.Property(x => x.CodPropriedadeArea).HasColumnName("COD_PROPRIEDADE_AREA");
        builder.Property(x => x.FlgArrendada).HasColumnName("FLG_ARRENDADA");
        // decimal(18, 4) keeps four fractional digits, so 12.34567 is stored as 12.3457; up to 14
        // digits remain before the point.
        builder.Property(x => x.NuAreaTotal).HasColumnName("NU_AREA_TOTAL").HasColumnType("decimal(18, 4)");
        builder.Property(x => x.NuAreaAcudesRepresas).HasColumnName("NU_AREA_ACUDES_REPRESAS").HasColumnType("decimal(18, 4)");
        builder.Property(x => x.NuAreaBenfeitorias).HasColumnName("NU_AREA_BENFEITORIAS").HasColumnType("decimal(18, 4)");
        builder.Property(x => x.NuAreaEstradas).HasColumnName("NU_AREA_ESTRADAS").HasColumnType("decimal(18, 4)");
        builder.Property(x => x.NuAreaApp).HasColumnName("NU_AREA_APP").HasColumnType("decimal(18, 4)");
        builder.Property(x => x.NuAreaReservaLegal).HasColumnName("NU_AREA_RESERVA_LEGAL").HasColumnType("decimal(18, 4)");
        builder.Property(x => x.NuAreaAtividadesProdutivas).HasColumnName("NU_AREA_ATIVIDADES_PRODUTIVAS").HasColumnType("decimal(18, 4)");
        builder.Property(x => x.NuAreaOutrasAtividades).HasColumnName("NU_AREA_OUTRAS_ATIVIDADES").HasColumnType("decimal(18, 4)");
        builder.Property(x => x.NuAreaPecuaria).HasColumnName("NU_AREA_PECUARIA").HasColumnType("decimal(18, 4)");
        builder.Property(x => x.NuAreaAgricultura).HasColumnName("NU_AREA_AGRICULTURA").HasColumnType("decimal(18, 4)");
        builder.Property(x => x.NuAreaVegetacaoNativa).HasColumnName("NU_AREA_VEGETACAO_NATIVA").HasColumnType("decimal(18, 4)");
        builder.Property(x => x.NuGraosCereais).HasColumnName("NU_GRAOS_CEREAIS").HasColumnType("decimal(18, 4)");
        builder.Property(x => x.NuAreaNaoAgricola).HasColumnName("NU_AREA_NAO_AGRICOLA").HasColumnType("decimal(18, 4)");
        // Monetary value uses two decimal places, unlike the four used for areas.
        builder.Property(x => x.VlrTerraNua).HasColumnName("VLR_TERRA_NUA").HasColumnType("decimal(18, 2)");
        // SQL Server datetime rounds to about 3 ms and cannot hold dates before 1753.
        builder.Property(x => x.DatAtivacao).HasColumnName("DAT_ATIVACAO").HasColumnType("datetime");
        builder.Property(x => x.DatInativacao).HasColumnName("DAT_INATIVACAO").HasColumnType("datetime");

        // The constraint name is given so the key is created as PK_dbo.HIS_PROPRIEDADE_AREA
        // instead of EF's default PK_HIS_PROPRIEDADE_AREA.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.HIS_PROPRIEDADE_AREA");
        // EF neither generates RowId nor expects the database to, so code creating a row must
        // assign it before saving; an unset key goes out as its type's default and a second such
        // row collides on the primary key.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // Each PropriedadeArea owns many of these rows, reachable from its HisPropriedadeAreas
        // collection and joined through CodPropriedadeArea.
        builder.HasOne(d => d.CodPropriedadeAreaNavigation).WithMany(p => p.HisPropriedadeAreas).HasForeignKey(x => x.CodPropriedadeArea).HasConstraintName("FK_dbo.HIS_PROPRIEDADE_AREA_dbo.PROPRIEDADE_AREA_COD_PROPRIEDADE_AREA");
    }
}
