/*
 * Maps IsaQuestionarioItem onto ISA_QUESTIONARIO_ITEM. Each row is tied through CodIsaPergunta and
 * CodIsaQuestionario to the principals of CodPerguntaNavigation and CodQuestionarioNavigation,
 * NUM_ORDEM is a plain column, and RowId is the caller-assigned key.
 */
using SolvoRa.Domain.Entities.Isa;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.IsaConfigurations;

internal class IsaQuestionarioItemConfiguration : EntityBaseConfiguration<IsaQuestionarioItem>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<IsaQuestionarioItem> builder)
    {
        builder.ToTable("ISA_QUESTIONARIO_ITEM");

        builder.HasIndex(x => x.CodIsaPergunta).HasDatabaseName("IX_COD_PERGUNTA");
        // The index name IX_COD_QUESTIONARIO is also used in the IsaQuestionarioGuia
        // configuration. Here it sits on a different table, which SQL Server allows because index
        // names only need to be unique per table.
        builder.HasIndex(x => x.CodIsaQuestionario).HasDatabaseName("IX_COD_QUESTIONARIO");

        builder.Property(x => x.CodIsaQuestionarioItem).HasColumnName("COD_QUESTIONARIO_ITEM");
        builder.Property(x => x.CodIsaQuestionario).HasColumnName("COD_QUESTIONARIO");
        builder.Property(x => x.CodIsaPergunta).HasColumnName("COD_PERGUNTA");
        builder.Property(x => x.NumOrdem).HasColumnName("NUM_ORDEM");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.ISA_QUESTIONARIO_ITEM");
        builder.Property(e => e.RowId).ValueGeneratedNever();
        
        // This link takes EF's default delete behavior while the one below uses ClientSetNull, so
        // deleting either principal can act differently on these rows.
        builder.HasOne(d => d.CodPerguntaNavigation).WithMany(p => p.IsaQuestionarioItems).HasForeignKey(x => x.CodIsaPergunta).HasConstraintName("FK_dbo.ISA_QUESTIONARIO_ITEM_dbo.ISA_PERGUNTA_COD_PERGUNTA");
        builder.HasOne(d => d.CodQuestionarioNavigation).WithMany(p => p.IsaQuestionarioItems).HasForeignKey(x => x.CodIsaQuestionario).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_dbo.ISA_QUESTIONARIO_ITEM_dbo.ISA_QUESTIONARIO_COD_QUESTIONARIO");
    }
}
