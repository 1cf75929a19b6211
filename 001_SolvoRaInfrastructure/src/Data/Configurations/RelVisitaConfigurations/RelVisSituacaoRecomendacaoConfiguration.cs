/*
 * Maps the RelVisSituacaoRecomendacao lookup onto its table, keyed by an application-assigned
 * RowId. Recommendation rows point at this RowId through their own CodRelVisSituacaoRecomendacao
 * column.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.RelVisitaConfigurations;

internal class RelVisSituacaoRecomendacaoConfiguration : EntityBaseConfiguration<RelVisSituacaoRecomendacao>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<RelVisSituacaoRecomendacao> builder)
    {
        builder.ToTable("REL_VIS_SITUACAO_RECOMENDACAO");

        builder.Property(e => e.RowId).ValueGeneratedNever();
        builder.Property(x => x.CodRelVisSituacaoRecomendacao).HasColumnName("COD_REL_VIS_SITUACAO_RECOMENDACAO");
        builder.Property(x => x.DscNome).HasColumnName("DSC_NOME");

        // Only RowId is keyed here, and CodRelVisSituacaoRecomendacao has no unique index, so the
        // schema does not block duplicate codes.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.REL_VIS_SITUACAO_RECOMENDACAO");
    }
}
