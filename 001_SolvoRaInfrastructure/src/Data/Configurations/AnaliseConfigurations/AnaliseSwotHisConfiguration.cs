/*
 * Maps the AnaliseSwotHis entity to the ANALISE_SWOT_HIS table. Five properties get explicit
 * column names, and RowId is the primary key under a fixed constraint name. No indexes or
 * relationships are configured in this override.
 */
#nullable disable
using SolvoRa.Domain.Entities.Planejamento;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AnaliseConfigurations;

internal class AnaliseSwotHisConfiguration : EntityBaseConfiguration<AnaliseSwotHis>
{
    #region ConfigureOtherProperties
    public override void ConfigureOtherProperties(EntityTypeBuilder<AnaliseSwotHis> builder)
    {
        builder.ToTable("ANALISE_SWOT_HIS");
    
        builder.Property(e => e.CodAnaliseSwot)
            .HasColumnName("COD_ANALISE_SWOT");
        builder.Property(e => e.CodTipoFatorSwot)
            .HasColumnName("COD_TIPO_FATOR_SWOT");
        builder.Property(e => e.CodPlanejamento)
            .HasColumnName("COD_PLANEJAMENTO");
        builder.Property(e => e.DscAnaliseSwot)
            .HasColumnName("DSC_ANALISE_SWOT");
        // COD_PLANEJAMENTO_HIS is mapped only as a plain column, with no navigation or foreign-key
        // constraint declared here.
        builder.Property(e => e.CodPlanejamentoHis)
            .HasColumnName("COD_PLANEJAMENTO_HIS");
    
        builder.HasKey(e => e.RowId).HasName("PK_dbo.ANALISE_SWOT_HIS");
    
        // As with the other configurations, RowId values come from the application rather than the
        // database.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
    #endregion
}
