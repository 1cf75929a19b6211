/*
 * Maps the Ir entity onto the IR table. It sets column names, adds an index on each of the five
 * foreign-key columns and puts the primary key on RowId. It also wires five many-to-one relations,
 * to activity, item, project, property and technician rows, and each of those rows lists its Ir
 * rows in an Irs collection.
 */
using SolvoRa.Domain.Entities.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.IrConfigurations;

internal class IrConfiguration : EntityBaseConfiguration<Ir>
{
    public override void ConfigureOtherProperties(EntityTypeBuilder<Ir> builder)
    {
        builder.ToTable("IR");

        builder.HasIndex(x => x.CodAtividade).HasDatabaseName("IX_COD_ATIVIDADE");

        builder.HasIndex(x => x.CodItem).HasDatabaseName("IX_COD_ITEM");

        builder.HasIndex(x => x.CodProjeto).HasDatabaseName("IX_COD_PROJETO");

        builder.HasIndex(x => x.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.HasIndex(x => x.CodTecnico).HasDatabaseName("IX_COD_TECNICO");

        // CodIr is mapped as an ordinary column, while the key is RowId, set further down.
        builder.Property(x => x.CodIr).HasColumnName("COD_IR");
            
        builder.Property(x => x.CodAtividade).HasColumnName("COD_ATIVIDADE");
        builder.Property(x => x.CodPropriedade).HasColumnName("COD_PROPRIEDADE");
        builder.Property(x => x.CodProjeto).HasColumnName("COD_PROJETO");
        builder.Property(x => x.CodTecnico).HasColumnName("COD_TECNICO");
        builder.Property(x => x.CodItem).HasColumnName("COD_ITEM");

        builder.Property(x => x.FlgAtivo).HasColumnName("FLG_ATIVO");

        builder.Property(x => x.FlgAnaliseConsistencia).HasColumnName("FLG_ANALISE_CONSISTENCIA");

        // The visit code is limited to 20 characters and the approval status to a single
        // character.
        builder.Property(x => x.CoVisitaRezolve).HasMaxLength(20).HasColumnName("CO_VISITA_REZOLVE");

        builder.Property(x => x.CoStatusAprovacaoRezolve).HasMaxLength(1).HasColumnName("CO_STATUS_APROVACAO_REZOLVE");

        // Key and constraint names are given explicitly, so the model uses these names instead of
        // the EF Core defaults.
        builder.HasKey(e => e.RowId).HasName("PK_dbo.IR");

        // With ValueGeneratedNever, EF sends whatever RowId the entity holds on insert, so the
        // caller must assign it first, and an unset default value would be inserted as-is.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        // HasForeignKey binds this navigation to the CodAtividade property indexed above, so EF
        // does not create a separate shadow key column.
        builder.HasOne(d => d.CodAtividadeNavigation).WithMany(p => p.Irs)
            .HasConstraintName("FK_dbo.IR_dbo.ATIVIDADE_COD_ATIVIDADE")
            .HasForeignKey(x => x.CodAtividade);

        builder.HasOne(d => d.CodItemNavigation)
            .WithMany(p => p.Irs)
            .HasConstraintName("FK_dbo.IR_dbo.ITEM_COD_ITEM")
            .HasForeignKey(x => x.CodItem);

        builder.HasOne(d => d.CodProjetoNavigation)
            .WithMany(p => p.Irs)
            .HasConstraintName("FK_dbo.IR_dbo.PROJETO_COD_PROJETO")
            .HasForeignKey(x => x.CodProjeto);

        builder.HasOne(d => d.CodPropriedadeNavigation)
            .WithMany(p => p.Irs)
            .HasConstraintName("FK_dbo.IR_dbo.PROPRIEDADE_COD_PROPRIEDADE")
            .HasForeignKey(x => x.CodPropriedade);

        // Per its constraint name, the technician relation targets the USUARIO table through
        // CodTecnico.
        builder.HasOne(d => d.CodTecnicoNavigation)
            .WithMany(p => p.Irs)
            .HasConstraintName("FK_dbo.IR_dbo.USUARIO_COD_TECNICO")
            .HasForeignKey(x => x.CodTecnico);
    }
}
