/*
 * Maps messages to CMS_MENSAGEM and ties each one to a group, a type, a sender user and a visit
 * observation. Four indexes cover those foreign key columns. A message is the dependent in these
 * links and the principal for recipient rows, whose CodCmsMensagem points back at this RowId.
 */
using SolvoRa.Domain.Entities.CentralMensagens;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CmsConfigurations
{
    internal class CmsMensagemConfiguration : EntityBaseConfiguration<CmsMensagem>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<CmsMensagem> builder)
        {
            builder.ToTable("CMS_MENSAGEM");

            // Explicit index names replace the names EF would otherwise generate by convention.
            builder.HasIndex(x => x.CodCmsGrupoMensagem).HasDatabaseName("IX_COD_CMS_GRUPO_MENSAGEM");

            builder.HasIndex(x => x.CodCmsTipoMensagem).HasDatabaseName("IX_COD_CMS_TIPO_MENSAGEM");

            builder.HasIndex(x => x.CodRemetente).HasDatabaseName("IX_COD_REMETENTE");

            builder.HasIndex(x => x.CodVisitaObservacao).HasDatabaseName("IX_COD_VISITA_OBSERVACAO");

            builder.HasKey(e => e.RowId).HasName("PK_dbo.CMS_MENSAGEM");

            // The application supplies key values. A new message with an unset RowId is not filled
            // in by the database.
            builder.Property(e => e.RowId).ValueGeneratedNever();

            builder.Property(x => x.CodCmsMensagem).HasColumnName("COD_CMS_MENSAGEM");

            builder.Property(x => x.CodCmsGrupoMensagem).HasColumnName("COD_CMS_GRUPO_MENSAGEM");

            builder.Property(x => x.CodCmsTipoMensagem).HasColumnName("COD_CMS_TIPO_MENSAGEM");

            builder.Property(x => x.CodRemetente).HasColumnName("COD_REMETENTE");

            // CodVisitaColuna is only mapped as a column here, with no index or relationship,
            // unlike CodVisitaObservacao.
            builder.Property(x => x.CodVisitaColuna).HasColumnName("COD_VISITA_COLUNA");

            builder.Property(x => x.DscConteudo).HasColumnName("DSC_CONTEUDO");

            builder.Property(x => x.DscTitulo).HasColumnName("DSC_TITULO");

            builder.Property(x => x.DscRemetente).HasColumnName("DSC_REMETENTE");

            builder.Property(x => x.Icone).HasColumnName("ICONE");

            builder.Property(x => x.Link).HasColumnName("LINK");

            builder.Property(x => x.CodVisitaObservacao).HasColumnName("COD_VISITA_OBSERVACAO");

            // The group and type foreign keys target those entities' RowId. With ClientSetNull,
            // deleting a group or type nulls these keys only on messages tracked in the context.
            builder.HasOne(d => d.CodCmsGrupoMensagemNavigation).WithMany(p => p.CmsMensagems)
                   .HasForeignKey(x => x.CodCmsGrupoMensagem)
                   .OnDelete(DeleteBehavior.ClientSetNull)
                   .HasConstraintName("FK_dbo.CMS_MENSAGEM_dbo.CMS_GRUPO_MENSAGEM_COD_CMS_GRUPO_MENSAGEM");

            builder.HasOne(d => d.CodCmsTipoMensagemNavigation).WithMany(p => p.CmsMensagems)
                   .HasForeignKey(x => x.CodCmsTipoMensagem)
                   .OnDelete(DeleteBehavior.ClientSetNull)
                   .HasConstraintName("FK_dbo.CMS_MENSAGEM_dbo.CMS_TIPO_MENSAGEM_COD_CMS_TIPO_MENSAGEM");

            // No OnDelete is set, so EF Core's default applies. That default depends on whether
            // CodRemetente is nullable: Cascade if required, ClientSetNull if optional.
            builder.HasOne(d => d.CodRemetenteNavigation).WithMany(p => p.CmsMensagems)
                   .HasForeignKey(x => x.CodRemetente)
                   .HasConstraintName("FK_dbo.CMS_MENSAGEM_dbo.USUARIO_COD_REMETENTE");

            // The visit observation link follows the same default-delete rule and uses the
            // IX_COD_VISITA_OBSERVACAO index.
            builder.HasOne(d => d.CodVisitaObservacaoNavigation).WithMany(p => p.CmsMensagems)
                .HasForeignKey(x => x.CodVisitaObservacao)
                .HasConstraintName("FK_dbo.CMS_MENSAGEM_dbo.VISITA_OBSERVACAO_COD_VISITA_OBSERVACAO");
        }
    }
}
