/*
 * Maps MotivoDesativacaoTalhao onto MOTIVO_DESATIVACAO_TALHAO as a record that ties a Talhao, a
 * MotivoDesativacao and a MovimentacaoTalhao to a deactivation date. Each of the three links gets
 * a foreign key column, a named index and a named constraint. Each parent lists these records in
 * its own MotivoDesativacaoTalhaos collection.
 */
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.MotivoConfigurations;

internal class MotivoDesativacaoTalhaoConfiguration : EntityBaseConfiguration<MotivoDesativacaoTalhao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<MotivoDesativacaoTalhao> builder)
    {
        builder.ToTable("MOTIVO_DESATIVACAO_TALHAO");

        // Each foreign key column gets its own index, named explicitly so EF does not generate the
        // name.
        builder.HasIndex(x => x.CodMotivoDesativacao).HasDatabaseName("IX_COD_MOTIVO_DESATIVACAO");

        builder.HasIndex(x => x.CodMovimentacaoTalhao).HasDatabaseName("IX_COD_MOVIMENTACAO_TALHAO");

        builder.HasIndex(x => x.CodTalhao).HasDatabaseName("IX_COD_TALHAO");

        builder.Property(x => x.CodMotivoDesativacaoTalhao).HasColumnName("COD_MOTIVO_DESATIVACAO_TALHAO");
        
        builder.Property(x => x.CodTalhao).HasColumnName("COD_TALHAO");

        builder.Property(x => x.CodMotivoDesativacao).HasColumnName("COD_MOTIVO_DESATIVACAO");
        
        builder.Property(x => x.CodMovimentacaoTalhao).HasColumnName("COD_MOVIMENTACAO_TALHAO");

        // The SQL Server datetime type accepts dates from 1753 onward and rounds times to steps of
        // about 3 ms.
        builder.Property(x => x.DatDesativacao).HasColumnName("DAT_DESATIVACAO").HasColumnType("datetime");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.MOTIVO_DESATIVACAO_TALHAO");
        
        // RowId must be assigned by the application before insert, since EF will not generate it.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // Each HasOne/WithMany pair ties a foreign key here to the parent's primary key and fills
        // the parent's collection when loaded. The constraint names are fixed here instead of
        // generated by EF.
        builder.HasOne(d => d.CodMotivoDesativacaoNavigation).WithMany(p => p.MotivoDesativacaoTalhaos)
            .HasForeignKey(x => x.CodMotivoDesativacao)
            .HasConstraintName("FK_dbo.MOTIVO_DESATIVACAO_TALHAO_dbo.MOTIVO_DESATIVACAO_COD_MOTIVO_DESATIVACAO");
        
        builder.HasOne(d => d.CodMovimentacaoTalhaoNavigation).WithMany(p => p.MotivoDesativacaoTalhaos)
            .HasForeignKey(x => x.CodMovimentacaoTalhao)
            .HasConstraintName("FK_dbo.MOTIVO_DESATIVACAO_TALHAO_dbo.MOVIMENTACAO_TALHAO_COD_MOVIMENTACAO_TALHAO");
        
        builder.HasOne(d => d.CodTalhaoNavigation).WithMany(p => p.MotivoDesativacaoTalhaos)
            .HasForeignKey(x => x.CodTalhao)
            .HasConstraintName("FK_dbo.MOTIVO_DESATIVACAO_TALHAO_dbo.TALHAO_COD_TALHAO");
    }
}
