/*
 * Maps CorteMovAnimalServicoMotivo to table CORTE_MOV_ANIMAL_SERVICO_MOTIVO. Each row links one
 * CorteMovAnimalServico to one CorteMotivoMovimentacao through indexed foreign keys. RowId is the
 * key, and its own code column is indexed separately.
 */
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CorteConfigurations;

internal class CorteMovAnimalServicoMotivoConfiguration : EntityBaseConfiguration<CorteMovAnimalServicoMotivo>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<CorteMovAnimalServicoMotivo> builder)
    {
        builder.ToTable("CORTE_MOV_ANIMAL_SERVICO_MOTIVO");

        builder.HasIndex(x => x.CodCorteMotivoMovimentacao).HasDatabaseName("IX_COD_CORTE_MOTIVO_MOVIMENTACAO");

        builder.HasIndex(x => x.CodCorteMovAnimalServico).HasDatabaseName("IX_COD_CORTE_MOV_ANIMAL_SERVICO");

        // The index covers column COD_CORTE_MOV_ANIMAL_SERVICO_MOTIVO even though its database
        // name reads IX_COD_MOVIMENTACAO_ANIMAL_MOTIVO, so look it up by that name.
        builder.HasIndex(x => x.CodCorteMovAnimalServicoMotivo).HasDatabaseName("IX_COD_MOVIMENTACAO_ANIMAL_MOTIVO");

        builder.Property(x => x.CodCorteMovAnimalServicoMotivo).HasColumnName("COD_CORTE_MOV_ANIMAL_SERVICO_MOTIVO");
        builder.Property(x => x.CodCorteMovAnimalServico).HasColumnName("COD_CORTE_MOV_ANIMAL_SERVICO");
        builder.Property(x => x.CodCorteMotivoMovimentacao).HasColumnName("COD_CORTE_MOTIVO_MOVIMENTACAO");
        builder.HasKey(e => e.RowId).HasName("PK_dbo.CORTE_MOV_ANIMAL_SERVICO_MOTIVO");

        // As in the other configurations here, RowId must be set by the caller, because neither
        // the database nor EF fills it on insert.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // Without HasPrincipalKey, this foreign key points at CorteMotivoMovimentacao's primary
        // key. Delete behaviour is left to EF convention.
        builder.HasOne(d => d.CodCorteMotivoMovimentacaoNavigation).WithMany(p => p.CorteMovAnimalServicoMotivos)
            .HasForeignKey(x => x.CodCorteMotivoMovimentacao)
            .HasConstraintName("FK_dbo.CORTE_MOV_ANIMAL_SERVICO_MOTIVO_dbo.CORTE_MOTIVO_MOVIMENTACAO_COD_CORTE_MOTIVO_MOVIMENTACAO");

        // This relationship attaches each motivo row to its movement, so one CorteMovAnimalServico
        // collects many rows in CorteMovAnimalServicoMotivos.
        builder.HasOne(d => d.CodCorteMovAnimalServicoNavigation).WithMany(p => p.CorteMovAnimalServicoMotivos)
            .HasForeignKey(x => x.CodCorteMovAnimalServico)
            .HasConstraintName("FK_dbo.CORTE_MOV_ANIMAL_SERVICO_MOTIVO_dbo.CORTE_MOV_ANIMAL_SERVICO_COD_CORTE_MOV_ANIMAL_SERVICO");
    }
}
