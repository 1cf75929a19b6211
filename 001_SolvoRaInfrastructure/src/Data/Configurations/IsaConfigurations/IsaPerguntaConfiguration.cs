/*
 * Maps IsaPergunta onto ISA_PERGUNTA with renamed columns, two indexed foreign-key columns and a
 * decimal(18, 2) NU_META column. RowId is the key and is assigned by the caller, and the
 * principals behind CodGrupoPerguntaNavigation and CodTipoPerguntaNavigation each expose an
 * IsaPergunta collection.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Isa;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.IsaConfigurations;

internal class IsaPerguntaConfiguration : EntityBaseConfiguration<IsaPergunta>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<IsaPergunta> builder)
    {
        builder.ToTable("ISA_PERGUNTA");

        builder.HasIndex(x => x.CodIsaGrupoPergunta).HasDatabaseName("IX_COD_GRUPO_PERGUNTA");
        // The property is CodTipoColuna, but its column and index both use COD_TIPO_PERGUNTA, so
        // LINQ queries name the property while SQL sees the column name.
        builder.HasIndex(x => x.CodTipoColuna).HasDatabaseName("IX_COD_TIPO_PERGUNTA");

        builder.Property(x => x.CodIsaPergunta).HasColumnName("COD_PERGUNTA");
        builder.Property(x => x.CodIsaGrupoPergunta).HasColumnName("COD_GRUPO_PERGUNTA");
        builder.Property(x => x.CodTipoColuna).HasColumnName("COD_TIPO_PERGUNTA");
        builder.Property(x => x.NmPergunta).HasColumnName("NM_PERGUNTA");
        builder.Property(x => x.DscAbreviacao).HasColumnName("DSC_ABREVIACAO");
        builder.Property(x => x.NuMeta).HasColumnName("NU_META").HasColumnType("decimal(18, 2)");

        builder.HasKey(e => e.RowId).HasName("PK_dbo.ISA_PERGUNTA");
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // Without HasPrincipalKey, each foreign key points at the principal's primary key. With no
        // OnDelete call, the delete behavior follows EF's default for the foreign key's
        // nullability.
        builder.HasOne(d => d.CodGrupoPerguntaNavigation).WithMany(p => p.IsaPergunta).HasForeignKey(x => x.CodIsaGrupoPergunta).HasConstraintName("FK_dbo.ISA_PERGUNTA_dbo.ISA_GRUPO_PERGUNTA_COD_GRUPO_PERGUNTA");
        builder.HasOne(d => d.CodTipoPerguntaNavigation).WithMany(p => p.IsaPergunta).HasForeignKey(x => x.CodTipoColuna).HasConstraintName("FK_dbo.ISA_PERGUNTA_dbo.TIPO_COLUNA_COD_TIPO_PERGUNTA");
    }
}
