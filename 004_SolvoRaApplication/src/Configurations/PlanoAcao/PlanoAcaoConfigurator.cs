/*
 * Registers Mapster mappings that turn plan-of-action requests and DTOs into domain entities, and
 * entities back into return DTOs. Configure has to run before Adapt is used for these type pairs,
 * or Mapster uses its default name-matching instead of these rules. Every inbound mapping sets
 * Ativo to true and gives RowId a new Guid when the source has none.
 */
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Requests.PlanoAcao;
using SolvoRa.Domain.Entities.Planejamento;
using Mapster;

namespace SolvoRa.Application.Configurations.PlanoAcao
{
    internal static class PlanoAcaoConfigurator
    {
        public static void Configure() 
        {
            // Other members map by matching names. For RowId, Guid.Empty becomes a new Guid, while
            // a non-empty value is kept as it is.
            TypeAdapterConfig<PlanoAcaoRequest, Domain.Entities.PlanoAcao.PlanoAcao>
                .NewConfig()
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);


            TypeAdapterConfig<PlanoAcaoStatusDto, PlanoAcaoStatus>
                .NewConfig()
                .Map(dest => dest.CodStatus, src => src.COD_STATUS)
                .Map(dest => dest.DscStatus, src => src.DSC_STATUS)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The DTO's upper-case column-style names differ from the entity's, so each one is
            // mapped explicitly. For example, COD_META goes to CodMetaInt.
            TypeAdapterConfig<PlanoAcaoDto, Domain.Entities.PlanoAcao.PlanoAcao>
                .NewConfig()
                .Map(dest => dest.CodPlanoAcao, src => src.COD_PLANO_ACAO)
                .Map(dest => dest.CodMetaInt, src => src.COD_META) 
                .Map(dest => dest.CodStatusInt, src => src.COD_STATUS)
                .Map(dest => dest.DscOque, src => src.DSC_OQUE)
                .Map(dest => dest.DscComo, src => src.DSC_COMO)
                .Map(dest => dest.DatQuando, src => src.DAT_QUANDO)
                .Map(dest => dest.DscLocal, src => src.DSC_LOCAL)
                .Map(dest => dest.NmResponsavel, src => src.NM_RESPONSAVEL)
                .Map(dest => dest.VlrEstimado, src => src.VLR_ESTIMADO)
                .Map(dest => dest.DscObservacao, src => src.DSC_OBSERVACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Status comes from the CodStatusNavigation navigation, and DscIndicadorMeta is
            // computed by calling the entity's method during mapping.
            TypeAdapterConfig<Domain.Entities.PlanoAcao.PlanoAcao, PlanoAcaoReturnDto>
                .NewConfig()               
                .Map(dest => dest.Status, src => src.CodStatusNavigation)
                .Map(dest => dest.DscIndicadorMeta, src => src.GetDscIndicadorMeta());
            
            // No custom rules are set, so members map only where their names match.
            TypeAdapterConfig<PlanoAcaoStatus, PlanoAcaoStatusReturnDto>
                .NewConfig();

        }
    }
}
