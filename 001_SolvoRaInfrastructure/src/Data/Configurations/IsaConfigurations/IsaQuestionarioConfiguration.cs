/*
 * Maps IsaQuestionario onto ISA_QUESTIONARIO with two named columns and a caller-assigned RowId
 * key. It declares no relationships, because the IsaQuestionarioGuia and IsaQuestionarioItem
 * configurations set those up from their side.
 */
using SolvoRa.Domain.Entities.Isa;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.IsaConfigurations;

internal class IsaQuestionarioConfiguration : EntityBaseConfiguration<IsaQuestionario>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<IsaQuestionario> builder)
    {
        builder.ToTable("ISA_QUESTIONARIO");

        builder.Property(x => x.CodIsaQuestionario).HasColumnName("COD_QUESTIONARIO");
        builder.Property(x => x.NmQuestionario).HasColumnName("NM_QUESTIONARIO");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.ISA_QUESTIONARIO");
        builder.Property(e => e.RowId).ValueGeneratedNever();
    }
}
