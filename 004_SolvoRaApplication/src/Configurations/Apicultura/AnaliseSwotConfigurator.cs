/*
 * Sets up Mapster rules for SWOT analysis records: a request, a DTO and a history DTO become
 * entities, each marked active and given a non-empty RowId, while entities map back to return
 * DTOs. The DTO rules pair upper-case column names with entity properties; members not named fall
 * back to Mapster's name matching.
 */
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Requests.AnaliseSwot;
using SolvoRa.Domain.Entities.Planejamento;
using Mapster;
using System.Dynamic;
using static System.Guid;
namespace SolvoRa.Application.Configurations.Apicultura
{
    internal static class AnaliseSwotConfigurator
    {
        public static void Configure()
        {
            // Only Ativo and RowId are named here, so every other entity member is filled by
            // matching property names from the request.
            TypeAdapterConfig<AnaliseSwotRequest, Domain.Entities.Planejamento.AnaliseSwot>.NewConfig()
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Empty == src.RowId ? NewGuid() : src.RowId);

            TypeAdapterConfig<AnaliseSwotDto, Domain.Entities.Planejamento.AnaliseSwot>.NewConfig()
                .Map(dest => dest.CodAnaliseSwot, src => src.COD_ANALISE_SWOT)
                .Map(dest => dest.CodTipoFatorSwotInt, src => src.COD_TIPO_FATOR_SWOT)
                .Map(dest => dest.CodPlanejamentoInt, src => src.COD_PLANEJAMENTO)
                .Map(dest => dest.DscAnaliseSwot, src => src.DSC_ANALISE_SWOT)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Empty == src.RowId ? NewGuid() : src.RowId);


            TypeAdapterConfig<AnaliseSwotHisDto, AnaliseSwotHis>.NewConfig()
                .Map(dest => dest.CodAnaliseSwot, src => src.COD_ANALISE_SWOT)
                .Map(dest => dest.CodTipoFatorSwotInt, src => src.COD_TIPO_FATOR_SWOT)
                .Map(dest => dest.CodPlanejamentoInt, src => src.COD_PLANEJAMENTO)
                .Map(dest => dest.CodPlanejamentoHisInt, src => src.COD_PLANEJAMENTO_HIS)
                .Map(dest => dest.DscAnaliseSwot, src => src.DSC_ANALISE_SWOT)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Empty == src.RowId ? NewGuid() : src.RowId);

            // An empty rule registers the pair with default name matching only.
            TypeAdapterConfig<AnaliseSwotHis, AnaliseSwotHisReturnDto>.NewConfig();
            

            // TipoFatorSwot and Planejamento come from navigation properties, so they carry data
            // only when the entity was read with those navigations loaded.
            TypeAdapterConfig<Domain.Entities.Planejamento.AnaliseSwot, AnaliseSwotReturnDto>.NewConfig()
                .Map(dest => dest.TipoFatorSwot, src => src.CodTipoFatorSwotNavigation)
                .Map(dest => dest.Planejamento, src => src.CodPlanejamentoNavigation);
        }
    }
}
