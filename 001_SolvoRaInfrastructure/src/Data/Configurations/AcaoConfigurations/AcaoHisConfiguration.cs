/*
 * Maps the AcaoHis entity to the ACAO_HIS table and gives five properties explicit column names.
 * This override sets no key or index itself.
 */
#nullable disable
using SolvoRa.Domain.Entities.Planejamento;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.AcaoConfigurations;

internal class AcaoHisConfiguration : EntityBaseConfiguration<AcaoHis>
{
    #region ConfigureOtherProperties
    public override void ConfigureOtherProperties(EntityTypeBuilder<AcaoHis> builder)
    {
        builder.ToTable("ACAO_HIS");
    
        // Fixed column names here replace the names EF Core would otherwise derive from the
        // property names.
        builder.Property(e => e.CodAcaoHis)
            .HasColumnName("COD_ACAO_HIS");
        builder.Property(e => e.CodMeta)
            .HasColumnName("COD_META");
        builder.Property(e => e.CodTipoAcao)
            .HasColumnName("COD_TIPO_ACAO");
        builder.Property(e => e.FlgExecutado)
            .HasColumnName("FLG_EXECUTADO");
        builder.Property(e => e.CodAcao)
            .HasColumnName("COD_ACAO");
    }
    #endregion
}
