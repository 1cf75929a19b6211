/*
 * Registers Mapster rules that convert the Cultura entity to and from its DTOs, pairing the DTO's
 * upper-case members with the entity's members by hand.
 */
namespace SolvoRa.Application.Configurations.DataQuality;

using SolvoRa.Domain.Entities.Common;
using SolvoRa.Application.Dtos.Cultura;
using Mapster;

internal static class CulturaConfigurator
{
    public static void Configure()
    {
        // With no custom rules, members are matched by name.
        TypeAdapterConfig<Cultura, CulturaReturnDto>.NewConfig();

        TypeAdapterConfig<Cultura, CulturaDto>.NewConfig()
            .Map(d => d.COD_CULTURA, s => s.CodCultura)
            .Map(d => d.NM_CULTURA, s => s.NmCultura)
            .Map(d => d.NM_VARIEDADE, s => s.NmVariedade)
            .Map(d => d.FLG_TIPO_CULTURA, s => s.FlgTipoCultura);

        // An inbound DTO always yields an active entity. A RowId of Guid.Empty, as on a new record
        // sent without a key, is replaced by a fresh Guid, while any other RowId is kept.
        TypeAdapterConfig<CulturaDto, Cultura>.NewConfig()
            .Map(d => d.CodCultura, s => s.COD_CULTURA)
            .Map(d => d.NmCultura, s => s.NM_CULTURA)
            .Map(d => d.NmVariedade, s => s.NM_VARIEDADE)
            .Map(d => d.FlgTipoCultura, s => s.FLG_TIPO_CULTURA)
            .Map(d => d.Ativo, s => true)
            .Map(d => d.RowId, s => Guid.Empty == s.RowId ? Guid.NewGuid() : s.RowId);
    }
}
