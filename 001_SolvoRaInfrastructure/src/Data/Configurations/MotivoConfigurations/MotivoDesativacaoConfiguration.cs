/*
 * Maps MotivoDesativacao onto MOTIVO_DESATIVACAO. Its RowId key is the principal side that
 * MotivoDesativacaoTalhao rows reference through CodMotivoDesativacao.
 */
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.MotivoConfigurations;

internal class MotivoDesativacaoConfiguration : EntityBaseConfiguration<MotivoDesativacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<MotivoDesativacao> builder)
    {
        builder.ToTable("MOTIVO_DESATIVACAO");

        builder.Property(x => x.CodMotivoDesativacao).HasColumnName("COD_MOTIVO_DESATIVACAO");

        builder.Property(x => x.DscMotivo).HasColumnName("DSC_MOTIVO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.MOTIVO_DESATIVACAO");
        // RowId comes from the application, not from EF or the database, so set it before
        // inserting.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
