/*
 * Maps the PlanoAcao entity onto the PLANO_ACAO table inside the ConfigureOtherProperties
 * override. Each property gets an upper-case column name, RowId becomes the key, and two
 * many-to-one links tie each plan to a Meta row and a status row, with indexes on both foreign-key
 * columns.
 */
using SolvoRa.Domain.Entities.PlanoAcao;
using SolvoRa.Domain.Entities.Planejamento;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.PlanoAcaoConfigurations;

internal class PlanoAcaoConfiguration : EntityBaseConfiguration<PlanoAcao> {
    public override void ConfigureOtherProperties(EntityTypeBuilder<PlanoAcao> builder) {
        builder.ToTable("PLANO_ACAO");
        builder.HasIndex(x => x.CodMeta).HasDatabaseName("IX_COD_META");
        builder.HasIndex(x => x.CodStatus).HasDatabaseName("IX_COD_STATUS");
        builder.Property(x => x.CodPlanoAcao).HasColumnName("COD_PLANO_ACAO");
        builder.Property(x => x.CodMeta).HasColumnName("COD_META");
        builder.Property(x => x.DscOque).HasColumnName("DSC_OQUE");
        builder.Property(x => x.DscComo).HasColumnName("DSC_COMO");
        builder.Property(x => x.DatQuando).HasColumnName("DAT_QUANDO");
        builder.Property(x => x.DscLocal).HasColumnName("DSC_LOCAL");
        builder.Property(x => x.NmResponsavel).HasColumnName("NM_RESPONSAVEL");
        builder.Property(x => x.CodStatus).HasColumnName("COD_STATUS");
        builder.Property(x => x.DscObservacao).HasColumnName("DSC_OBSERVACAO");
        // decimal(18, 2) allows up to 16 digits before the point and 2 after, so a value such as
        // 12.345 is kept with only two decimals.
        builder.Property(x => x.VlrEstimado).HasColumnName("VLR_ESTIMADO").HasColumnType("decimal(18, 2)");
        builder.HasKey(e => e.RowId).HasName("PK_dbo.PLANO_ACAO");
        // EF never generates RowId, so each new PlanoAcao must already carry its key when saved.
        builder.Property(e => e.RowId).ValueGeneratedNever();
        // Each plan points to one Meta row through CodMeta and is listed in that row's PlanoAcaos
        // collection; the status link below follows the same pattern.
        builder.HasOne(d => d.CodMetaNavigation).WithMany(p => p.PlanoAcaos)
            .HasForeignKey(x => x.CodMeta)
            .HasConstraintName("FK_dbo.PLANO_ACAO_dbo.META_COD_META");
        builder.HasOne(d => d.CodStatusNavigation).WithMany(p => p.PlanoAcaos)
            .HasForeignKey(x => x.CodStatus)
            .HasConstraintName("FK_dbo.PLANO_ACAO_dbo.PLANO_ACAO_STATUS_COD_STATUS");
    }
}
