/*
 * Maps Conversao to the CONVERSAO table: column names, length and Unicode limits on text columns,
 * a high-precision equivalence value, the RowId key, and a link to an UNIDADE_MEDIDA row through
 * CdUnidadeMedida.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnotherConfigurations;

internal class ConversaoConfiguration : EntityBaseConfiguration<Conversao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Conversao> builder)
    {
        builder.ToTable("CONVERSAO");
        builder.HasIndex(x => x.CdUnidadeMedida)
            .HasDatabaseName("IX_CD_UNIDADE_MEDIDA");
        builder.HasIndex(x => x.CodConversao)
            .HasDatabaseName("IX_COD_CONVERSAO");
        builder.HasKey(e => e.RowId).HasName("PK_dbo.CONVERSAO");
        // RowId is not generated by EF Core and must be set before insert.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodConversao)
            .HasColumnName("COD_CONVERSAO");
        // Non-Unicode column of at most 50 characters.
        builder.Property(x => x.NmConversao)
            .HasColumnName("NM_CONVERSAO")
            .HasMaxLength(50)
            .IsUnicode(false);
        // numeric(18, 6) keeps 6 decimal places and 12 integer digits, so a factor like 0.000125
        // is held exactly.
        builder.Property(x => x.VlEquivalencia)
            .HasColumnType("numeric(18, 6)")
            .HasColumnName("VL_EQUIVALENCIA");
        builder.Property(x => x.DsSimbolo)
            .HasColumnName("DS_SIMBOLO")
            .HasMaxLength(10)
            .IsUnicode(false);
        builder.Property(x => x.CdUnidadeMedida)
            .HasColumnName("CD_UNIDADE_MEDIDA");
        // Each Conversao links to at most one UNIDADE_MEDIDA row, which lists its conversions in
        // Conversaos.
        builder.HasOne(d => d.CodUnidadeMedidaNavigation)
            .WithMany(p => p.Conversaos)
            .HasForeignKey(x => x.CdUnidadeMedida)
            .HasConstraintName("FK_dbo.CONVERSAO_dbo.UNIDADE_MEDIDA_CD_UNIDADE_MEDIDA");
    }
}
