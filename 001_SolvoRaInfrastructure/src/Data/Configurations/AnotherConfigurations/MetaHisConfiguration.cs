/*
 * Maps the MetaHis entity onto the META_HIS table through the ConfigureOtherProperties override,
 * setting the primary key on RowId, the column names and the precision of its three value columns.
 * Unlike the other two configurations shown, this method declares no indexes and no relationships,
 * so its Cod columns are mapped here only as plain values.
 */
using SolvoRa.Domain.Entities.Planejamento;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class MetaHisConfiguration : EntityBaseConfiguration<MetaHis>
{
    /// <summary>
    /// Configuração específica da MetaHis
    /// </summary>
    public override void ConfigureOtherProperties(EntityTypeBuilder<MetaHis> builder)
    {
        builder.ToTable("META_HIS");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.META_HIS");

        // EF will not generate RowId on insert; the caller must supply it.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.Property(x => x.CodMetaHis)
            .HasColumnName("COD_META_HIS");

        builder.Property(x => x.CodMeta)
            .HasColumnName("COD_META");

        builder.Property(x => x.CodTalhao)
            .HasColumnName("COD_TALHAO");
        builder.Property(x => x.CodIndicador)
            .HasColumnName("COD_INDICADOR");
        builder.Property(x => x.CodPlanejamento)
            .HasColumnName("COD_PLANEJAMENTO");
        builder.Property(x => x.CodSafra)
            .HasColumnName("COD_SAFRA");
        // VlrAtual, VlrPlanejado and VlrExecutado all use decimal(18, 2): up to 16 digits before
        // the point and 2 after, e.g. 1234.56.
        builder.Property(x => x.VlrAtual)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VLR_ATUAL");
        builder.Property(x => x.VlrPlanejado)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VLR_PLANEJADO");
        builder.Property(x => x.VlrExecutado)
            .HasColumnType("decimal(18, 2)")
            .HasColumnName("VLR_EXECUTADO");
        builder.Property(x => x.DatInicio)
            .HasColumnName("DAT_INICIO");
        builder.Property(x => x.DatTermino)
            .HasColumnName("DAT_TERMINO");
        // IsUnicode(false) makes DscJustificativa a non-Unicode column, unlike the other text
        // columns, so it stores only characters the database's non-Unicode code page can
        // represent.
        builder.Property(x => x.DscJustificativa)
            .IsUnicode(false)
            .HasColumnName("DSC_JUSTIFICATIVA");

        builder.Property(x => x.CodPlanejamentoHis)
            .HasColumnName("COD_PLANEJAMENTO_HIS");
    }
}
