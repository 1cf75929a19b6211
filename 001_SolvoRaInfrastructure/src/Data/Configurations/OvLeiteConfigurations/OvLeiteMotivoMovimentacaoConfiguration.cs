/*
 * Maps movement reasons to OV_LEITE_MOTIVO_MOVIMENTACAO, with each reason tied to one movement
 * type through CodOvLeiteTipoMovimentacao, which is both indexed and the foreign key to the type's
 * primary key.
 */
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.OvLeiteConfigurations;

internal class OvLeiteMotivoMovimentacaoConfiguration : EntityBaseConfiguration<OvLeiteMotivoMovimentacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<OvLeiteMotivoMovimentacao> builder)
    {
        builder.ToTable("OV_LEITE_MOTIVO_MOVIMENTACAO");

        // The index is not unique, so many reasons may share one type; it serves lookups and joins
        // from a type to its reasons.
        builder.HasIndex(x => x.CodOvLeiteTipoMovimentacao).HasDatabaseName("IX_COD_OV_LEITE_TIPO_MOVIMENTACAO");

        builder.Property(x => x.CodOvLeiteMotivoMovimentacao).HasColumnName("COD_OV_LEITE_MOTIVO_MOVIMENTACAO");
        builder.Property(x => x.DscMotivo).HasColumnName("DSC_MOTIVO");
        builder.Property(x => x.CodOvLeiteTipoMovimentacao).HasColumnName("COD_OV_LEITE_TIPO_MOVIMENTACAO");

        // Chave primária (RowId como PK)
        builder.HasKey(e => e.RowId).HasName("PK_dbo.OV_LEITE_MOTIVO_MOVIMENTACAO");

        // EF will not generate RowId, so it must be set before the entity is saved.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.HasOne(d => d.CodOvLeiteTipoMovimentacaoNavigation).WithMany(p => p.OvLeiteMotivoMovimentacaos)
            .HasForeignKey(x => x.CodOvLeiteTipoMovimentacao)
            .HasConstraintName("FK_dbo.OV_LEITE_MOTIVO_MOVIMENTACAO_dbo.OV_LEITE_TIPO_MOVIMENTACAO_COD_OV_LEITE_TIPO_MOVIMENTACAO");

    }
}
