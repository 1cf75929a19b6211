/*
 * Registers Mapster rules between forage-type entities and their DTOs; adaptations made before
 * Configure runs don't use these rules.
 */
using System;
using SolvoRa.Application.Dtos.Tipo;
using SolvoRa.Domain.Entities.Tipo;
using Mapster;

namespace SolvoRa.Application.Configurations.Tipo
{
    internal static class TipoConfigurator
    {
        public static void Configure()
        {
            // Uses Mapster's default same-name member matching.
            TypeAdapterConfig<TipoForrageira, TipoForrageiraReturnDto>.NewConfig();

            TypeAdapterConfig<TipoForrageiraDto, TipoForrageira>.NewConfig()
                .Map(dest => dest.CodTipoForrageira, src => src.COD_TIPO_FORRAGEIRA)
                .Map(dest => dest.NmForrageira, src => src.NM_FORRAGEIRA)
                .Map(dest => dest.FlgPerene, src => src.FLG_PERENE)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
        }
    }
}
