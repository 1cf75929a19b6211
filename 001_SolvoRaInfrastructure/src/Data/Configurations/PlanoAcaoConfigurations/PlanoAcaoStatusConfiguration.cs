/*
 * Maps PlanoAcaoStatus to the PLANO_ACAO_STATUS table and names its code and description columns;
 * PlanoAcao rows point to this entity through CodStatus.
 */
using SolvoRa.Domain.Entities.PlanoAcao;
using SolvoRa.Domain.Entities.Planejamento;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.PlanoAcaoConfigurations;

internal class PlanoAcaoStatusConfiguration : EntityBaseConfiguration<PlanoAcaoStatus> {
    public override void ConfigureOtherProperties(EntityTypeBuilder<PlanoAcaoStatus> builder) {
        builder.ToTable("PLANO_ACAO_STATUS");
        builder.Property(x => x.CodStatus).HasColumnName("COD_STATUS");
        builder.Property(x => x.DscStatus).HasColumnName("DSC_STATUS");
        builder.HasKey(e => e.RowId).HasName("PK_dbo.PLANO_ACAO_STATUS");
        // RowId is the key but is never generated, so each status row needs it set before insert.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
