/*
 * Maps IsaQuestionarioGuia onto ISA_QUESTIONARIO_GUIA, where each row holds one CodIsaGuia and one
 * CodIsaQuestionario. Both columns are indexed, each is tied by a named foreign key to its
 * principal, and RowId is the caller-assigned key.
 */
using SolvoRa.Domain.Entities.Isa;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.IsaConfigurations;

internal class IsaQuestionarioGuiaConfiguration : EntityBaseConfiguration<IsaQuestionarioGuia>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<IsaQuestionarioGuia> builder)
    {
        builder.ToTable("ISA_QUESTIONARIO_GUIA");

        builder.HasIndex(x => x.CodIsaGuia).HasDatabaseName("IX_COD_GUIA");
        builder.HasIndex(x => x.CodIsaQuestionario).HasDatabaseName("IX_COD_QUESTIONARIO");

        builder.Property(x => x.CodIsaQuestionarioGuia).HasColumnName("COD_QUESTIONARIO_GUIA");
        builder.Property(x => x.CodIsaQuestionario).HasColumnName("COD_QUESTIONARIO");
        builder.Property(x => x.CodIsaGuia).HasColumnName("COD_GUIA");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.ISA_QUESTIONARIO_GUIA");
        builder.Property(e => e.RowId).ValueGeneratedNever();
        
        // ClientSetNull leaves the database constraint without a cascade. When a tracked principal
        // is deleted, EF nulls the foreign key on tracked dependents in memory, but untracked rows
        // that still reference it make the delete fail at the database.
        builder.HasOne(d => d.CodGuiaNavigation).WithMany(p => p.IsaQuestionarioGuia).HasForeignKey(x => x.CodIsaGuia).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_dbo.ISA_QUESTIONARIO_GUIA_dbo.ISA_GUIA_COD_GUIA");
        builder.HasOne(d => d.CodQuestionarioNavigation).WithMany(p => p.IsaQuestionarioGuia).HasForeignKey(x => x.CodIsaQuestionario).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_dbo.ISA_QUESTIONARIO_GUIA_dbo.ISA_QUESTIONARIO_COD_QUESTIONARIO");
    }
}
