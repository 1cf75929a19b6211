/*
 * Registers Mapster rules that turn data-quality DTOs into entities: rules, their regional and
 * activity links, rule parameters and parameter bindings. Each mapping copies the DTO's upper-case
 * fields to the entity's members. Each one also keeps a non-empty RowId and generates a new Guid
 * only when RowId is Guid.Empty. Only DTO-to-entity directions are configured here.
 */
namespace SolvoRa.Application.Configurations.DataQuality;

using Mapster;
using SolvoRa.Application.Dtos.DataQuality;
using SolvoRa.Domain.Entities.DataQuality;

internal static class DataQualityConfigurator
{
    public static void Configure()
    {
        // The rule's own COD_REGRA lands in CodDqRegra, while the child DTOs below send their
        // COD_REGRA into CodDqRegraInt instead.
        TypeAdapterConfig<DqRegraDto, DqRegra>.NewConfig()
            .Map(d => d.CodDqRegra, s => s.COD_REGRA)
            .Map(d => d.DatInicio, s => s.DAT_INICIO)
            .Map(d => d.DatFim, s => s.DAT_FIM)
            .Map(d => d.NmRegra, s => s.NM_REGRA)
            .Map(d => d.DscRegra, s => s.DSC_REGRA)
            .Map(d => d.QueryRegraOn, s => s.QUERY_REGRA_ON)
            .Map(d => d.QueryRegraOff, s => s.QUERY_REGRA_OFF)
            .Map(d => d.RowId, s => Guid.Empty == s.RowId ? Guid.NewGuid() : s.RowId);

        // Regional links are always mapped as active, whatever the DTO holds. The activity link
        // below has no such rule.
        TypeAdapterConfig<DqRegraRegionalDto, DqRegraRegional>.NewConfig()
            .Map(d => d.CodDqRegraRegional, s => s.COD_REGRA_REGIONAL)
            .Map(d => d.CodDqRegraInt, s => s.COD_REGRA)
            .Map(d => d.CodRegionalInt, s => s.COD_REGIONAL)
            .Map(d => d.Ativo, s => true)
            .Map(d => d.RowId, s => Guid.Empty == s.RowId ? Guid.NewGuid() : s.RowId);

        TypeAdapterConfig<DqRegraAtividadeDto, DqRegraAtividade>.NewConfig()
            .Map(d => d.CodDqRegraAtividade, s => s.COD_REGRA_ATIVIDADE)
            .Map(d => d.CodDqRegraInt, s => s.COD_REGRA)
            .Map(d => d.CodAtividadeInt, s => s.COD_ATIVIDADE)
            .Map(d => d.RowId, s => Guid.Empty == s.RowId ? Guid.NewGuid() : s.RowId);

        // The parameter points back to its rule through CodDqRegraInt.
        TypeAdapterConfig<DqParamRegraDto, DqParamRegra>.NewConfig()
            .Map(d => d.CodDqParamRegra, s => s.COD_PARAM_REGRA)
            .Map(d => d.CodDqRegraInt, s => s.COD_REGRA)
            .Map(d => d.NmParametro, s => s.NM_PARAMETRO)
            .Map(d => d.DscParametro, s => s.DSC_PARAMETRO)
            .Map(d => d.VlrParametro, s => s.VLR_PARAMETRO)
            .Map(d => d.FlgParametroJoin, s => s.FLG_PARAMETRO_JOIN)
            .Map(d => d.RowId, s => Guid.Empty == s.RowId ? Guid.NewGuid() : s.RowId);

        // A binding points to its parameter through CodDqParamRegraInt and carries its own
        // VLR_PARAMETRO alongside the regional and activity codes.
        TypeAdapterConfig<DqParamRegraVincDto, DqParamRegraVinc>.NewConfig()
            .Map(d => d.CodDqParamRegraVinc, s => s.COD_PARAM_REGRA_VINC)
            .Map(d => d.CodDqParamRegraInt, s => s.COD_PARAM_REGRA)
            .Map(d => d.CodRegionalInt, s => s.COD_REGIONAL)
            .Map(d => d.CodAtividadeInt, s => s.COD_ATIVIDADE)
            .Map(d => d.VlrParametro, s => s.VLR_PARAMETRO)
            .Map(d => d.RowId, s => Guid.Empty == s.RowId ? Guid.NewGuid() : s.RowId);
    }
}
