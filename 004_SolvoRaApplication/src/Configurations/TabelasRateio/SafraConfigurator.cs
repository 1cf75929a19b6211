/*
 * Registers Mapster mappings for Safra in the global TypeAdapterConfig. One maps incoming SafraDto
 * data into the Safra entity, and three map the entity out to list, reference and detail DTOs.
 * Configure must run before any Adapt call on these type pairs, or Mapster falls back to its
 * default name matching.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Domain.Entities.Common;
using Mapster;

namespace SolvoRa.Application.Configurations.TabelasRateio;

static class SafraConfigurator
{
    /// <summary>
    /// NewConfig replaces any earlier rules for each pair, so calling this again resets them to
    /// exactly these mappings.
    /// </summary>
    public static void Configure()
    {
        // The incoming codes fill the *Int properties. Ativo is always set to true, whatever the
        // input says. RowId is kept unless it is Guid.Empty; an empty one gets a fresh Guid on
        // each adapt, so adapting the same empty DTO twice yields two different ids.
        TypeAdapterConfig<SafraDto, Safra>.NewConfig()
            .Map(dest => dest.CodSafra, src => src.COD_SAFRA)
            .Map(dest => dest.CodAtividadeInt, src => src.COD_ATIVIDADE)
            .Map(dest => dest.CodRegionalInt, src => src.COD_REGIONAL)
            .Map(dest => dest.CodCulturaInt, src => src.COD_CULTURA)
            .Map(dest => dest.DscSafra, src => src.DSC_SAFRA)
            .Map(dest => dest.DatInicial , src => src.DAT_INICIAL)
            .Map(dest => dest.DatFinal, src => src.DAT_FINAL)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);

        // Reads the non-Int code properties and NmCultura rather than the *Int fields written by
        // the inbound mapping.
        TypeAdapterConfig<Safra, SafraListReturnDto>.NewConfig()
            .Map(dest => dest.DscSafra, src => src.DscSafra)
            .Map(dest => dest.DatInicial, src => src.DatInicial)
            .Map(dest => dest.DatFinal, src => src.DatFinal)
            .Map(dest => dest.NmCultura, src => src.NmCultura)
            .Map(dest => dest.CodAtividade, src => src.CodAtividade)
            .Map(dest => dest.CodRegional, src => src.CodRegional)
            .Map(dest => dest.CodCultura, src => src.CodCultura)
            .Map(dest => dest.CodSafra, src => src.CodSafra);

        // Carries the same values as the list mapping, under upper-case underscore names.
        TypeAdapterConfig<Safra, SafraPorAtividadeReferenciaDto>.NewConfig()
            .Map(dest => dest.COD_ATIVIDADE, src => src.CodAtividade)
            .Map(dest => dest.COD_CULTURA, src => src.CodCultura)
            .Map(dest => dest.COD_REGIONAL, src => src.CodRegional)
            .Map(dest => dest.COD_SAFRA, src => src.CodSafra)
            .Map(dest => dest.DAT_FINAL, src => src.DatFinal)
            .Map(dest => dest.DAT_INICIAL, src => src.DatInicial)
            .Map(dest => dest.DSC_SAFRA, src => src.DscSafra)
            .Map(dest => dest.NM_CULTURA, src => src.NmCultura);


        // Puts the three navigation properties into Cultura, Regional and Atividade beside the
        // codes and description.
        TypeAdapterConfig<Safra, SafraReturnDto>.NewConfig()
            .Map(dest => dest.COD_ATIVIDADE, src => src.CodAtividade)
            .Map(dest => dest.COD_CULTURA, src => src.CodCultura)
            .Map(dest => dest.COD_REGIONAL, src => src.CodRegional)
            .Map(dest => dest.COD_SAFRA, src => src.CodSafra)
            .Map(dest => dest.DscSafra, src => src.DscSafra)
            .Map(dest => dest.Cultura, src => src.CodCulturaNavigation)
            .Map(dest => dest.Regional, src => src.CodRegionalNavigation)
            .Map(dest => dest.Atividade, src => src.CodAtividadeNavigation);
    }
}
