/*
 * Registers Mapster rules for the message group and message type: both entities map to return
 * DTOs, and the type DTO maps back to the entity with Ativo forced to true and an empty RowId
 * replaced by a new Guid.
 */
using SolvoRa.Application.Dtos.Cms;
using Mapster;

namespace SolvoRa.Application.Configurations.Cms
{
    internal static class CmsConfigurator
    {
        public static void Configure()
        {
            // Mapeamento de CmsGrupoMensagem para CmsGrupoMensagemReturnDto
            TypeAdapterConfig<Domain.Entities.CentralMensagens.CmsGrupoMensagem, CmsGrupoMensagemReturnDto>.NewConfig()
                .Map(dest => dest.BASE_URL, src => src.BaseUrl)
                .Map(dest => dest.COD_CMS_GRUPO_MENSAGEM, src => src.CodCmsGrupoMensagem);

            // No Map calls follow, so this pair relies entirely on Mapster's same-name property
            // matching, and NewConfig still discards any rule registered earlier for the pair.
            TypeAdapterConfig<Domain.Entities.CentralMensagens.CmsTipoMensagem, CmsTipoMensagemReturnDto>.NewConfig();

            // Mapeamento de CmsTipoMensagemDto para CmsTipoMensagem (Entidade)
            TypeAdapterConfig<Application.Dtos.CentralMensagens.CmsTipoMensagemDto, Domain.Entities.CentralMensagens.CmsTipoMensagem>.NewConfig()
                .Map(dest => dest.CodCmsTipoMensagem, src => src.COD_CMS_TIPO_MENSAGEM)
                .Map(dest => dest.DscTipoMensagem, src => src.DSC_TIPO_MENSAGEM)
                .Map(dest => dest.CssClass, src => src.CSS_CLASS)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
        }
    }
}
