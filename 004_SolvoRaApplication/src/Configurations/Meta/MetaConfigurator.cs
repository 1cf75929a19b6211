/*
 * Registers Mapster mapping rules for goal entities (Meta and MetaHis) in both directions: entity
 * to return DTOs for output, and request or flat DTOs to entities for input. The rules live in
 * Mapster's global type configuration, so Configure must run before any Adapt call that depends on
 * them. Every input mapping forces Ativo to true and generates a new RowId when the incoming one
 * is Guid.Empty.
 */
using System;
using Mapster;
using SolvoRa.Application.Dtos.Meta;
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Requests.Meta;
using SolvoRa.Domain.Entities.Planejamento;

namespace SolvoRa.Application.Configurations.Meta;

internal static class MetaConfigurator
{
    public static void Configure()
    {
        // History entities rely only on Mapster's default name matching; NewConfig also discards
        // any rules registered earlier for this type pair.
        TypeAdapterConfig<SolvoRa.Domain.Entities.Planejamento.MetaHis, MetaHisReturnDto>
            .NewConfig();
        // Navigation properties and child collections are copied into differently named DTO
        // members, each mapped with whatever configuration exists for its own type.
        TypeAdapterConfig<SolvoRa.Domain.Entities.Planejamento.Meta, MetaReturnDto>
            .NewConfig()
            .Map(dest => dest.Indicador, 
                src => src.CodIndicadorNavigation)
            .Map(dest => dest.Safra, 
                src => src.CodSafraNavigation)
            .Map(dest => dest.Talhao, 
                src => src.CodTalhaoNavigation)
            .Map(dest => dest.Acao, 
                src => src.Acaos)
            .Map(dest => dest.PlanoAcao, 
                src => src.PlanoAcaos)
            .Map(dest => dest.Planejamento, 
                src => src.CodPlanejamentoNavigation);
        // All other members match by name. A request with RowId Guid.Empty gets a fresh Guid,
        // while a non-empty RowId is kept, so an existing row keeps its identity.
        TypeAdapterConfig<MetaRequest, SolvoRa.Domain.Entities.Planejamento.Meta>
            .NewConfig()
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        // The source uses upper snake-case names that Mapster would not match on its own, so each
        // member is mapped explicitly. CodSafra comes from the CodSafraGuid method rather than
        // directly from a property.
        TypeAdapterConfig<MetaDto, SolvoRa.Domain.Entities.Planejamento.Meta>
            .NewConfig()
            .Map(dest => dest.CodMeta, src => src.COD_META)
            .Map(dest => dest.CodIndicadorInt, src => src.COD_INDICADOR)
            .Map(dest => dest.CodPlanejamentoInt, src => src.COD_PLANEJAMENTO)
            .Map(dest => dest.CodSafra, src => src.CodSafraGuid())
            .Map(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
            .Map(dest => dest.VlrAtual, src => src.VLR_ATUAL)
            .Map(dest => dest.VlrPlanejado, src => src.VLR_PLANEJADO)
            .Map(dest => dest.VlrExecutado, src => src.VLR_EXECUTADO)
            .Map(dest => dest.DatInicio, src => src.DAT_INICIO)
            .Map(dest => dest.DatTermino, src => src.DAT_TERMINO)
            .Map(dest => dest.DscJustificativa, src => src.DSC_JUSTIFICATIVA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        // Unlike the Meta mapping, the integer COD_SAFRA goes straight to CodSafraInt here; the
        // Ativo and RowId rules are the same.
        TypeAdapterConfig<MetaHisDto, SolvoRa.Domain.Entities.Planejamento.MetaHis>
            .NewConfig()
            .Map(dest => dest.CodMetaHis, src => src.COD_META_HIS)
            .Map(dest => dest.CodMetaInt, src => src.COD_META)
            .Map(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
            .Map(dest => dest.CodIndicadorInt, src => src.COD_INDICADOR)
            .Map(dest => dest.CodPlanejamentoInt, src => src.COD_PLANEJAMENTO)
            .Map(dest => dest.CodPlanejamentoHisInt, src => src.COD_PLANEJAMENTO_HIS)
            .Map(dest => dest.CodSafraInt, src => src.COD_SAFRA)
            .Map(dest => dest.VlrAtual, src => src.VLR_ATUAL)
            .Map(dest => dest.VlrPlanejado, src => src.VLR_PLANEJADO)
            .Map(dest => dest.VlrExecutado, src => src.VLR_EXECUTADO)
            .Map(dest => dest.DatInicio, src => src.DAT_INICIO)
            .Map(dest => dest.DatTermino, src => src.DAT_TERMINO)
            .Map(dest => dest.DscJustificativa, src => src.DSC_JUSTIFICATIVA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
    }
}
