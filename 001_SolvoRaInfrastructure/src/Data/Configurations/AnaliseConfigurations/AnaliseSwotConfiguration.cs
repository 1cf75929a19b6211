/*
 * Maps the AnaliseSwot entity to the ANALISE_SWOT table. It sets named indexes on its two
 * foreign-key columns, explicit column names and a named primary key on RowId. It also sets two
 * many-to-one relationships whose constraint names are fixed, so the generated schema keeps the
 * dbo naming style.
 */
#nullable disable
using SolvoRa.Domain.Entities.Planejamento;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnaliseConfigurations;

internal class AnaliseSwotConfiguration : EntityBaseConfiguration<AnaliseSwot>
{
    #region ConfigureOtherProperties
    public override void ConfigureOtherProperties(EntityTypeBuilder<AnaliseSwot> builder)
    {
        builder.ToTable("ANALISE_SWOT");
    
        builder.HasIndex(e => e.CodPlanejamento).HasDatabaseName("IX_COD_PLANEJAMENTO");
    
        builder.HasIndex(e => e.CodTipoFatorSwot).HasDatabaseName("IX_COD_TIPO_FATOR_SWOT");
    
        builder.Property(e => e.CodTipoFatorSwot)
            .HasColumnName("COD_TIPO_FATOR_SWOT");
        builder.Property(e => e.CodPlanejamento)
            .HasColumnName("COD_PLANEJAMENTO");
        builder.Property(e => e.DscAnaliseSwot)
            .HasColumnName("DSC_ANALISE_SWOT");
        builder.Property(e => e.CodAnaliseSwot)
            .HasColumnName("COD_ANALISE_SWOT");
    
        // The name PK_dbo.ANALISE_SWOT is the constraint name used when EF Core creates or
        // migrates the schema.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.ANALISE_SWOT");
    
        // The database never generates RowId, so a new AnaliseSwot needs its RowId set before it
        // is saved.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    
        // Each AnaliseSwot refers to one planning record through CodPlanejamento, and that record
        // exposes its rows as AnaliseSwots. The CodTipoFatorSwot relationship below follows the
        // same pattern.
        builder.HasOne(d => d.CodPlanejamentoNavigation).WithMany(p => p.AnaliseSwots)
            .HasForeignKey(x => x.CodPlanejamento)
            .HasConstraintName("FK_dbo.ANALISE_SWOT_dbo.PLANEJAMENTO_COD_PLANEJAMENTO");
    
        builder.HasOne(d => d.CodTipoFatorSwotNavigation).WithMany(p => p.AnaliseSwots)
            .HasForeignKey(x => x.CodTipoFatorSwot)
            .HasConstraintName("FK_dbo.ANALISE_SWOT_dbo.TIPO_FATOR_SWOT_COD_TIPO_FATOR_SWOT");
    }
    #endregion
}
