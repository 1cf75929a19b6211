/*
 * Maps the SituacaoVisita lookup onto SITUACAO_VISITA, with RowId as the key and a separate code
 * column that must be unique.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.SituacaoConfigurations;

internal class SituacaoVisitaConfiguration : EntityBaseConfiguration<SituacaoVisita>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<SituacaoVisita> builder)
    {
        builder.ToTable("SITUACAO_VISITA");

        // IsUnique makes the database reject a second row with the same CodSituacaoVisita, even
        // when its RowId differs.
        builder.HasIndex(x => x.CodSituacaoVisita, "IX_COD_SITUACAO_VISITA").IsUnique();

        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodSituacaoVisita).HasColumnName("COD_SITUACAO_VISITA");
        // The description column is sized for at most 30 characters.
        builder.Property(x => x.DscSituacao)
            .HasMaxLength(30)
            .HasColumnName("DSC_SITUACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.SITUACAO_VISITA");
    }
}
