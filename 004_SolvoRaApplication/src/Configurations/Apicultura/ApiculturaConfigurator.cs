/*
 * Registers the Mapster rule that copies a beekeeping visit-indicator DTO into its entity, sending
 * each upper-case DTO column to the matching Cod or Nu property.
 */
using SolvoRa.Application.Configurations.Planejamento;
using SolvoRa.Application.Dtos.Apicultura;
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Domain.Entities.Apicultura;
using Mapster;
using System;

namespace SolvoRa.Application.Configurations.Apicultura
{
    internal static class ApiculturaConfigurator
    {
        public static void Configure()
        {
            // Ativo is set to true whatever the source holds, so this mapping never yields an
            // inactive entity; for RowId, a DTO carrying Guid.Empty gets a newly generated Guid,
            // while any other value is copied unchanged.
            TypeAdapterConfig<VisitaIndicadorApiculturaDto, VisitaIndicadorApicultura>.NewConfig()
                .Map(dest => dest.CodVisitaIndicadorApicultura, src => src.COD_VIS_INDICADOR_APICULTURA)
                .Map(dest => dest.CodVisitaInt, src => src.COD_VISITA)
                .Map(dest => dest.NuProducaoMel, src => src.NU_PRODUCAO_MEL)
                .Map(dest => dest.NuColmeiaVazia, src => src.NU_COLMEIA_VAZIA)
                .Map(dest => dest.NuPerdaColonia, src => src.NU_PERDA_COLONIA)
                .Map(dest => dest.NuNinhos, src => src.NU_NINHOS)
                .Map(dest => dest.NuNucleos, src => src.NU_NUCLEOS)
                .Map(dest => dest.NuColoniaMel, src => src.NU_COLONIA_MEL)
                .Map(dest => dest.NuColoniaPolen, src => src.NU_COLONIA_POLEN)
                .Map(dest => dest.NuColoniaPropolis, src => src.NU_COLONIA_PROPOLIS)
                .Map(dest => dest.NuColoniaGeleiaReal, src => src.NU_COLONIA_GELEIA_REAL)

                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        }
    }
}
