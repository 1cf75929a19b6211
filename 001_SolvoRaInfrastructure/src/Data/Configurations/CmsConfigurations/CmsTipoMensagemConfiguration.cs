/*
 * Maps message types to CMS_TIPO_MENSAGEM with a description, a CSS class and a RowId primary key.
 * Messages point at a type through that key.
 */
using SolvoRa.Domain.Entities.CentralMensagens;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace SolvoRa.Infrastructure.Data.Configurations.CmsConfigurations
{
    internal class CmsTipoMensagemConfiguration : EntityBaseConfiguration<CmsTipoMensagem>
    {
        public override void ConfigureOtherProperties(EntityTypeBuilder<CmsTipoMensagem> builder)
        {
            builder.ToTable("CMS_TIPO_MENSAGEM");

            builder.Property(x => x.CodCmsTipoMensagem).HasColumnName("COD_CMS_TIPO_MENSAGEM");

            builder.Property(x => x.DscTipoMensagem).HasColumnName("DSC_TIPO_MENSAGEM");

            builder.Property(x => x.CssClass).HasColumnName("CSS_CLASS");

            builder.HasKey(e => e.RowId).HasName("PK_dbo.CMS_TIPO_MENSAGEM");

            // As with groups and messages, the application must set RowId before insert, since
            // nothing generates it.
            builder.Property(e => e.RowId).ValueGeneratedNever();
        }
    }
}
