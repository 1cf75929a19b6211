/*
 * Maps MotivoAlteracao onto MOTIVO_ALTERACAO, fixing its column names and a named primary key on
 * RowId. CodMotivoAlteracao stays an ordinary column.
 */
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.MotivoConfigurations;

internal class MotivoAlteracaoConfiguration : EntityBaseConfiguration<MotivoAlteracao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<MotivoAlteracao> builder)
    {
        builder.ToTable("MOTIVO_ALTERACAO");

        builder.Property(x => x.CodMotivoAlteracao).HasColumnName("COD_MOTIVO_ALTERACAO");

        builder.Property(x => x.DscMotivoAlteracao).HasColumnName("DSC_MOTIVO_ALTERACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.MOTIVO_ALTERACAO");
        // With ValueGeneratedNever the caller must assign RowId. An unset one is saved as the
        // type's default, so a second such row breaks the key.
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
