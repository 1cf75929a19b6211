/*
 * Maps the PropriedadeTecnico entity onto the PROPRIEDADE_TECNICO table for Entity Framework Core.
 * It sets the names of the table, columns, indexes, primary key and constraints explicitly, so
 * none of them follow EF's default naming. The single override links each record to an activity, a
 * project, a property and four user-related keys through foreign keys.
 */
using System.Linq.Expressions;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.PropriedadeConfigurations;

internal class PropriedadeTecnicoConfiguration : EntityBaseConfiguration<PropriedadeTecnico>
{
    /// <summary>
    /// Overrides a hook declared on EntityBaseConfiguration. Every call here only shapes model
    /// metadata and never reads or writes rows.
    /// </summary>
    public override void ConfigureOtherProperties(EntityTypeBuilder<PropriedadeTecnico> builder)
    {
        builder.ToTable("PROPRIEDADE_TECNICO");

        // Each foreign key column gets its own single-column index with a fixed name. Without
        // HasDatabaseName, EF would generate IX_PROPRIEDADE_TECNICO_<column> names, and migrations
        // would try to rename these indexes.
        builder.HasIndex(e => e.CodAtividade).HasDatabaseName("IX_COD_ATIVIDADE");

        builder.HasIndex(e => e.CodCoordenadorArea).HasDatabaseName("IX_COD_COORDENADOR_AREA");

        builder.HasIndex(e => e.CodProdutor).HasDatabaseName("IX_COD_PRODUTOR");

        builder.HasIndex(e => e.CodProjeto).HasDatabaseName("IX_COD_PROJETO");

        builder.HasIndex(e => e.CodPropriedade).HasDatabaseName("IX_COD_PROPRIEDADE");

        builder.HasIndex(e => e.CodUsuarioSupervisor).HasDatabaseName("IX_COD_USUARIO_SUPERVISOR");

        builder.HasIndex(e => e.CodUsuarioTecnico).HasDatabaseName("IX_COD_USUARIO_TECNICO");

        // CodPropriedadeTecnico is mapped as an ordinary column and is not the key; the primary
        // key is RowId, configured below.
        builder.Property(e => e.CodPropriedadeTecnico)
            .HasColumnName("COD_PROPRIEDADE_TECNICO");

        builder.Property(e => e.CodPropriedade)
            .HasColumnName("COD_PROPRIEDADE");

        builder.Property(e => e.CodUsuarioSupervisor)
            .HasColumnName("COD_USUARIO_SUPERVISOR");

        builder.Property(e => e.CodUsuarioTecnico)
            .HasColumnName("COD_USUARIO_TECNICO");

        builder.Property(e => e.CodProjeto)
            .HasColumnName("COD_PROJETO");

        builder.Property(e => e.DatInicio)
            .HasColumnName("DAT_INICIO");

        builder.Property(e => e.DatTermino)
            .HasColumnName("DAT_TERMINO");

        builder.Property(e => e.CodCoordenadorArea)
            .HasColumnName("COD_COORDENADOR_AREA");

        builder.Property(e => e.CodAtividade)
            .HasColumnName("COD_ATIVIDADE");

        builder.Property(e => e.CodProdutor)
            .HasColumnName("COD_PRODUTOR");

        builder.Property(e => e.DatSolicitacao)
            .HasColumnName("DAT_SOLICITACAO");

        builder.Property(e => e.DscMotivo)
            .HasColumnName("DSC_MOTIVO");

        // This is the only property with explicit size and encoding: at most 20 characters, stored
        // non-Unicode (varchar on SQL Server).
        builder.Property(e => e.CodTecnicoRezolve)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("COD_TECNICO_SOLROVO");

        builder.HasKey(e => e.RowId)
            .HasName("PK_dbo.PROPRIEDADE_TECNICO");

        // With ValueGeneratedNever, EF neither expects the database to produce RowId nor generates
        // one itself. Callers must therefore assign a unique RowId before adding an entity, or the
        // type's default value is inserted and a second such insert breaks the key.
        builder.Property(e => e.RowId).ValueGeneratedNever();

        builder.HasOne(d => d.CodAtividadeNavigation).WithMany(p => p.PropriedadeTecnicos)
            .HasForeignKey(x => x.CodAtividade)
            .HasConstraintName("FK_dbo.PROPRIEDADE_TECNICO_dbo.ATIVIDADE_COD_ATIVIDADE");

        // Several relationships here point at user records, so each pairs with its own inverse
        // collection. Sharing one collection would leave EF unable to tell which foreign key a
        // given list follows.
        builder.HasOne(d => d.CodCoordenadorAreaNavigation).WithMany(p => p.PropriedadeTecnicoCodCoordenadorAreaNavigations)
            .HasForeignKey(x => x.CodCoordenadorArea)
            .HasConstraintName("FK_dbo.PROPRIEDADE_TECNICO_dbo.USUARIO_COD_COORDENADOR_AREA");

        builder.HasOne(d => d.CodProdutorNavigation).WithMany(p => p.PropriedadeTecnicoCodProdutorNavigations)
            .HasForeignKey(x => x.CodProdutor)
            .HasConstraintName("FK_dbo.PROPRIEDADE_TECNICO_dbo.USUARIO_COD_PRODUTOR");

        builder.HasOne(d => d.CodProjetoNavigation).WithMany(p => p.PropriedadeTecnicos)
            .HasForeignKey(x => x.CodProjeto)
            .HasConstraintName("FK_dbo.PROPRIEDADE_TECNICO_dbo.PROJETO_COD_PROJETO");

        builder.HasOne(d => d.CodPropriedadeNavigation).WithMany(p => p.PropriedadeTecnicos)
            .HasForeignKey(x => x.CodPropriedade)
            .HasConstraintName("FK_dbo.PROPRIEDADE_TECNICO_dbo.PROPRIEDADE_COD_PROPRIEDADE");

        // Like the others, this constraint name is fixed rather than left to EF's
        // FK_<table>_<principal>_<column> convention.
        builder.HasOne(d => d.CodUsuarioSupervisorNavigation).WithMany(p => p.PropriedadeTecnicoCodUsuarioSupervisorNavigations)
            .HasForeignKey(x => x.CodUsuarioSupervisor)
            .HasConstraintName("FK_dbo.PROPRIEDADE_TECNICO_dbo.USUARIO_COD_USUARIO_SUPERVISOR");

        builder.HasOne(d => d.CodUsuarioTecnicoNavigation).WithMany(p => p.PropriedadeTecnicoCodUsuarioTecnicoNavigations)
            .HasForeignKey(x => x.CodUsuarioTecnico)
            .HasConstraintName("FK_dbo.PROPRIEDADE_TECNICO_dbo.USUARIO_COD_USUARIO_TECNICO");
    }
}
