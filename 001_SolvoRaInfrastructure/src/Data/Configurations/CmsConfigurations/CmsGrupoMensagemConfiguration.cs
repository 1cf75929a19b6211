/*
 * Maps message groups to CMS_GRUPO_MENSAGEM: a RowId primary key plus description and display
 * columns such as icon, base URL, CSS class, redirect text, and visible and read-permission flags.
 * No relationships are configured here; messages attach to groups from the message mapping.
 */
using SolvoRa.Domain.Entities.CentralMensagens;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CmsConfigurations
{
    internal class CmsGrupoMensagemConfiguration : EntityBaseConfiguration<CmsGrupoMensagem>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<CmsGrupoMensagem> builder)
        {
            builder.ToTable("CMS_GRUPO_MENSAGEM");

            builder.HasKey(e => e.RowId).HasName("PK_dbo.CMS_GRUPO_MENSAGEM");

            // Neither the database nor EF generates RowId, so code that creates a group must
            // assign it before saving. Messages reference a group through this value.
            builder.Property(e => e.RowId).ValueGeneratedNever();

            builder.Property(x => x.CodCmsGrupoMensagem).HasColumnName("COD_CMS_GRUPO_MENSAGEM");

            builder.Property(x => x.DscCmsGrupoMensagem).HasColumnName("DSC_CMS_GRUPO_MENSAGEM");

            builder.Property(x => x.Icone).HasColumnName("ICONE");

            builder.Property(x => x.BaseUrl).HasColumnName("BASE_URL");

            builder.Property(x => x.CssClass).HasColumnName("CSS_CLASS");

            builder.Property(x => x.RedirectText).HasColumnName("REDIRECT_TEXT");

            builder.Property(x => x.Visible).HasColumnName("VISIBLE");

            builder.Property(x => x.PermitirLeitura).HasColumnName("PERMITIR_LEITURA");
        }
    }
}
