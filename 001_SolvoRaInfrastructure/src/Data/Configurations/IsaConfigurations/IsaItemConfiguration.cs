/*
 * Maps the IsaItem entity onto the ISA_ITEM table for Entity Framework Core through the
 * ConfigureOtherProperties hook of EntityBaseConfiguration. It sets column names, two indexes, a
 * RowId key assigned by the caller, and two many-to-one links with named constraints.
 */
using SolvoRa.Domain.Entities.Isa;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.IsaConfigurations;

internal class IsaItemConfiguration : EntityBaseConfiguration<IsaItem>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<IsaItem> builder)
    {
        builder.ToTable("ISA_ITEM");

        builder.HasIndex(x => x.CodIsa).HasDatabaseName("IX_COD_ISA");
        builder.HasIndex(x => x.CodIsaQuestionarioItem).HasDatabaseName("IX_COD_QUESTIONARIO_ITEM");

        builder.Property(x => x.CodIsaItem).HasColumnName("COD_ISA_ITEM");
        builder.Property(x => x.CodIsa).HasColumnName("COD_ISA");
        builder.Property(x => x.CodIsaQuestionarioItem).HasColumnName("COD_QUESTIONARIO_ITEM");
        builder.Property(x => x.TextResposta).HasColumnName("TEXT_RESPOSTA");
        // Column type decimal(18, 2) keeps two digits after the point and at most sixteen before
        // it.
        builder.Property(x => x.NuResposta).HasColumnName("NU_RESPOSTA").HasColumnType("decimal(18, 2)");
        builder.Property(x => x.DatResposta).HasColumnName("DAT_RESPOSTA").HasColumnType("datetime");

        // RowId, not CodIsaItem, is the primary key. With ValueGeneratedNever neither EF nor the
        // database supplies RowId, so the caller must set it before inserting.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.ISA_ITEM");
        builder.Property(e => e.RowId).ValueGeneratedNever();
        
        builder.HasOne(d => d.CodIsaNavigation).WithMany(p => p.IsaItems).HasForeignKey(x => x.CodIsa).HasConstraintName("FK_dbo.ISA_ITEM_dbo.ISA_COD_ISA");
        builder.HasOne(d => d.CodQuestionarioItemNavigation).WithMany(p => p.IsaItems).HasForeignKey(x => x.CodIsaQuestionarioItem).HasConstraintName("FK_dbo.ISA_ITEM_dbo.ISA_QUESTIONARIO_ITEM_COD_QUESTIONARIO_ITEM");
    }
}
