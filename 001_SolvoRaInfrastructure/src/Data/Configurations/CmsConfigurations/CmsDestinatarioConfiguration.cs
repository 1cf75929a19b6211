/*
 * Maps the recipient entity to the CMS_DESTINATARIO table for EF Core. Each row links one message
 * to one user, with send and view dates. The mapping sets two indexes on those link columns, a
 * RowId primary key and the two foreign keys.
 */
using SolvoRa.Domain.Entities.CentralMensagens;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CmsConfigurations
{
    internal class CmsDestinatarioConfiguration : EntityBaseConfiguration<CmsDestinatario>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<CmsDestinatario> builder)
        {
            builder.ToTable("CMS_DESTINATARIO");

            builder.HasIndex(x => x.CodCmsMensagem).HasDatabaseName("IX_COD_CMS_MENSAGEM");

            builder.HasIndex(x => x.CodUsuarioDestinatario).HasDatabaseName("IX_COD_USUARIO_DESTINATARIO");

            // The key is RowId, not CodCmsDestinatario. No ValueGeneratedNever is set here, unlike
            // the other CMS entities, so EF Core conventions decide whether RowId is generated on
            // insert.
            builder.HasKey(e => e.RowId).HasName("PK_dbo.CMS_DESTINATARIO");

            builder.Property(x => x.CodCmsDestinatario).HasColumnName("COD_CMS_DESTINATARIO");

            builder.Property(x => x.CodCmsMensagem).HasColumnName("COD_CMS_MENSAGEM");

            builder.Property(x => x.CodUsuarioDestinatario).HasColumnName("COD_USUARIO_DESTINATARIO");

            builder.Property(x => x.DatEnvio).HasColumnName("DAT_ENVIO");

            builder.Property(x => x.DatVisualizacao).HasColumnName("DAT_VISUALIZACAO");

            // Without HasPrincipalKey, the foreign key targets the message's primary key, so
            // CodCmsMensagem must hold a message RowId. When a message is deleted, ClientSetNull
            // makes EF null this key only on recipients tracked in the context; the database does
            // not cascade.
            builder.HasOne(d => d.CodCmsMensagemNavigation).WithMany(p => p.CmsDestinatarios)
                   .HasForeignKey(x => x.CodCmsMensagem)
                   .OnDelete(DeleteBehavior.ClientSetNull)
                   .HasConstraintName("FK_dbo.CMS_DESTINATARIO_dbo.CMS_MENSAGEM_COD_CMS_MENSAGEM");

            // The user link follows the same rule. Deleting a user nulls CodUsuarioDestinatario on
            // loaded recipients only. Rows that are not loaded are left to the database
            // constraint, which does not null them.
            builder.HasOne(d => d.CodUsuarioDestinatarioNavigation).WithMany(p => p.CmsDestinatarios)
                   .HasForeignKey(x => x.CodUsuarioDestinatario)
                   .OnDelete(DeleteBehavior.ClientSetNull)
                   .HasConstraintName("FK_dbo.CMS_DESTINATARIO_dbo.USUARIO_COD_USUARIO_DESTINATARIO");
        }
    }
}
