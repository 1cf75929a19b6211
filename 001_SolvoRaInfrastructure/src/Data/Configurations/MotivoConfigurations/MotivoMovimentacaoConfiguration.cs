/*
 * Maps MotivoMovimentacao onto MOTIVO_MOVIMENTACAO. Each reason holds a description and belongs to
 * one TipoMovimentacao through CodTipoMovimentacao, which is indexed and bound by a named foreign
 * key. RowId is the primary key, and the application supplies its value.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.MotivoConfigurations;

internal class MotivoMovimentacaoConfiguration : EntityBaseConfiguration<MotivoMovimentacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<MotivoMovimentacao> builder)
    {
        builder.ToTable("MOTIVO_MOVIMENTACAO");

        builder.HasIndex(x => x.CodTipoMovimentacao).HasDatabaseName("IX_COD_TIPO_MOVIMENTACAO");

        builder.Property(x => x.CodMotivoMovimentacao).HasColumnName("COD_MOTIVO_MOVIMENTACAO");

        builder.Property(x => x.DscMotivo).HasColumnName("DSC_MOTIVO");

        builder.Property(x => x.CodTipoMovimentacao).HasColumnName("COD_TIPO_MOVIMENTACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.MOTIVO_MOVIMENTACAO");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // One movement type can have many reasons. The type's MotivoMovimentacaos collection is
        // the inverse side of this link.
        builder.HasOne(d => d.CodTipoMovimentacaoNavigation).WithMany(p => p.MotivoMovimentacaos)
            .HasForeignKey(x => x.CodTipoMovimentacao)
            .HasConstraintName("FK_dbo.MOTIVO_MOVIMENTACAO_dbo.TIPO_MOVIMENTACAO_COD_TIPO_MOVIMENTACAO");
    }
}
