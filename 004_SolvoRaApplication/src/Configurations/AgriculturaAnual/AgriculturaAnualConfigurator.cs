/*
 * Registers the Mapster rule that turns an annual-harvest result DTO into its entity, pairing
 * upper-case DTO columns with entity properties, forcing Ativo to true and giving a fresh RowId
 * when the source one is empty.
 */
using SolvoRa.Application.Dtos.AgriculturaAnual;
using SolvoRa.Domain.Entities.AgriculturaAnual;
using Mapster;
using System;

namespace SolvoRa.Application.Configurations.AgriculturaAnual
{
    internal static class AgriculturaAnualConfigurator
    {
        public static void Configure()
        {
            // Configure must run before any Adapt call between these types; NewConfig replaces an
            // earlier rule for the same pair.
            TypeAdapterConfig<GardatixResultadoAnoSafraDto, GardatixResultadoAnoSafra>.NewConfig()
                .Map(dest => dest.CodGardatixResultadoAnoSafra, src => src.COD_RESULTADO_ANO_SAFRA)
                .Map(dest => dest.CodTalhaoCulturaInt, src => src.COD_TALHAO_CULTURA)
                .Map(dest => dest.CodSafraInt, src => src.COD_SAFRA)
                .Map(dest => dest.NuProducao, src => src.NU_PRODUCAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        }
    }
}
