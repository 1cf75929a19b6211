/*
 * Maps recommendation groups onto GRUPO_RECOMENDACAO with a code, a description and an
 * application-assigned RowId key. Links to activities are configured from the link table's side.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.GrupoConfigurations;

internal class GrupoRecomendacaoConfiguration : EntityBaseConfiguration<GrupoRecomendacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<GrupoRecomendacao> builder)
    {
        builder.ToTable("GRUPO_RECOMENDACAO");

        builder.Property(x => x.CodGrupoRecomendacao).HasColumnName("COD_GRUPO_RECOMENDACAO");
        // The description is non-Unicode text of at most 40 characters.
        builder.Property(x => x.DscGrupoRecomendacao)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("DSC_GRUPO_RECOMENDACAO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.GRUPO_RECOMENDACAO");
        builder.Property(e => e.RowId).ValueGeneratedNever();

    }
}
