/*
 * Registers the Mapster mapping rules that convert between the apportionment (rateio) domain
 * entities and their DTOs, in both directions. Entity-to-DTO rules mostly flatten or nest
 * navigation properties, while DTO-to-entity rules rename upper-case columns to the entity
 * properties, force Ativo to true and give each record a RowId. Every rule goes into Mapster's
 * global settings, so Configure must run before any Adapt call between these type pairs.
 */
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Dtos.TabelasRateio;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Domain.Entities.TabelasRateio;
using Mapster;

namespace SolvoRa.Application.Configurations.TabelasRateio;

internal static class TabelasRateioConfigurator
{
    /// <summary>
    /// Each NewConfig call replaces whatever rule was earlier registered for the same source and
    /// destination pair, so calling this method again resets these mappings instead of adding to
    /// them.
    /// </summary>
    public static void Configure()
    {
        // Both rules for COD_RATEIO give the same result: when the entity's COD_RATEIO equals
        // Guid.Empty, CodRateio is used; otherwise COD_RATEIO is copied. For example, an empty
        // COD_RATEIO with a filled CodRateio yields the CodRateio value in the DTO.
        TypeAdapterConfig<Domain.Entities.TabelasRateio.RateioItem, RateioItemsDto>
            .NewConfig()
            .Map(dest => dest.COD_TALHAO, src => src.CodTalhao)
            .Map(dest => dest.COD_RATEIO, src => src.CodRateio, src => Guid.Empty == src.COD_RATEIO)
            .Map(dest => dest.COD_RATEIO, src => Guid.Empty == src.COD_RATEIO ? src.CodRateio : src.COD_RATEIO)
            .Map(dest => dest.COD_SAFRA, src => src.CodSafra)
            .Map(dest => dest.NU_QUANTIDADE, src => src.NuQuantidade)
            .Map(dest => dest.VLR_UNITARIO, src => src.VlrUnitario)
            .Map(dest => dest.DatInclusao, src => src.DatInclusao)
            .Map(dest => dest.DAT_REFERENCIA, src => src.DatReferencia)
            .Map(dest => dest.COD_TALHAO_CULTURA, src => src.CodTalhaoCultura)
            .Map(dest => dest.COD_VISITA, src => src.COD_VISITA)
            .Map(dest => dest.COD_CULTURA, src => src.COD_CULTURA)
            .Map(dest => dest.STATUS_CULTURA, src => src.STATUS_CULTURA)
            .Map(dest => dest.NM_SAFRA_CULTURA, src => src.NM_SAFRA_CULTURA)
            .Map(dest => dest.ITEM_REFERENCIA, src => src.ItemReferencia)
            .Map(dest => dest.IsSaved, src => src.isSaved);

        // No explicit members are set, so this pair relies entirely on Mapster's default matching
        // of members by name.
        TypeAdapterConfig<RateioItem, RateioItemDto>.NewConfig();

        // The user and the item navigation properties are mapped into the nested Usuario and
        // RateioItem DTO members, so they are only filled when those navigations were loaded on
        // the source entity.
        TypeAdapterConfig<RateioItemObservacao, RateioItemObservacaoReturnDto>
            .NewConfig()
            .Map(dest => dest.Usuario, src => src.CodUsuarioNavigation)
            .Map(dest => dest.RateioItem, src => src.CodRateioItemNavigation);

        TypeAdapterConfig<RateioItemOnline, RateioItemOnlineReturnDto>.NewConfig();

        // The five navigation properties become nested objects in the return DTO, which lets one
        // item carry its rateio, talhao, safra, FIP area and talhao-cultura details.
        TypeAdapterConfig<RateioItem, RateioItemsReturnDto>
            .NewConfig()
            .Map(dest => dest.Rateio, src => src.CodRateioNavigation)
            .Map(desk => desk.Talhao, src => src.CodTalhaoNavigation)
            .Map(desk => desk.Safra, src => src.CodSafraNavigation)
            .Map(desk => desk.FipArea, src => src.CodFipAreaNavigation)
            .Map(desk => desk.TalhaoCultura, src => src.CodTalhaoCulturaNavigation);

        TypeAdapterConfig<Rateio, RateioReturnDto>
            .NewConfig()
            .Map(dest => dest.Visita, src => src.CodVisitaNavigation)
            .Map(dest => dest.Item, src => src.CodItemNavigation);

        // Ativo is always true on the new entity, whatever the DTO holds. RowId is kept when it is
        // set, and when it is Guid.Empty a fresh Guid.NewGuid() value takes its place, so no
        // mapped entity leaves with an empty RowId.
        TypeAdapterConfig<RateioDto, Rateio>
            .NewConfig()
            .Map(dest => dest.CodRateio, src => src.COD_RATEIO)
            .Map(dest => dest.CodVisitaInt, src => src.COD_VISITA)
            .Map(dest => dest.CodItemInt, src => src.COD_ITEM)
            .Map(dest => dest.DatReferencia, src => src.DAT_REFERENCIA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Only the listed columns are renamed here; any other entity member is filled only when a
        // DTO member has the same name.
        TypeAdapterConfig<Dtos.Rateio.RateioItensDto, Domain.Entities.TabelasRateio.RateioItem>
            .NewConfig()
            .Map(dest => dest.DatReferencia, src => src.DAT_REFERENCIA)
            .Map(dest => dest.NuQuantidade, src => src.NU_QUANTIDADE)
            .Map(dest => dest.VlrUnitario, src => src.VLR_UNITARIO)
            .Map(dest => dest.CodSafra, src => src.COD_SAFRA)
            .Map(dest => dest.CodTalhao, src => src.COD_TALHAO)
            .Map(dest => dest.COD_RATEIO, src => src.COD_RATEIO)
            .Map(dest => dest.COD_VISITA, src => src.COD_VISITA)
            .Map(dest => dest.COD_ITEM, src => src.COD_ITEM)
            .Map(dest => dest.CodTalhaoCultura, src => src.COD_TALHAO_CULTURA);

        // COD_TALHAO_CULTURA and COD_RATEIO on the entity are ignored so that the same-named DTO
        // members are not copied into them by name matching; those DTO values go to
        // CodTalhaoCulturaInt and CodRateioInt instead.
        TypeAdapterConfig<RateioItemDto, Domain.Entities.TabelasRateio.RateioItem>
            .NewConfig().Ignore(dest => dest.COD_TALHAO_CULTURA)
            .Ignore(dest => dest.COD_RATEIO)
            .Map(dest => dest.CodRateioItem, src => src.COD_RATEIO_ITEM)
            .Map(dest => dest.CodRateioInt, src => src.COD_RATEIO)
            .Map(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
            .Map(dest => dest.CodSafraInt, src => src.COD_SAFRA)
            .Map(dest => dest.CodFipAreaInt, src => src.COD_FIP_AREA)
            .Map(dest => dest.CodTalhaoCulturaInt, src => src.COD_TALHAO_CULTURA)
            .Map(dest => dest.NuQuantidade, src => src.NU_QUANTIDADE)
            .Map(dest => dest.VlrUnitario, src => src.VLR_UNITARIO)
            .Map(dest => dest.DscObservacao, src => src.DSC_OBSERVACAO)
            .Map(dest => dest.DatReferencia, src => src.DAT_REFERENCIA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Same renaming, Ativo and RowId rules as the RateioItem mapping above, but without the
        // two ignored members.
        TypeAdapterConfig<RateioItemDto, RateioItemOnline>
            .NewConfig()
            .Map(dest => dest.CodRateioItem, src => src.COD_RATEIO_ITEM)
            .Map(dest => dest.CodRateioInt, src => src.COD_RATEIO)
            .Map(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
            .Map(dest => dest.CodSafraInt, src => src.COD_SAFRA)
            .Map(dest => dest.CodFipAreaInt, src => src.COD_FIP_AREA)
            .Map(dest => dest.CodTalhaoCulturaInt, src => src.COD_TALHAO_CULTURA)
            .Map(dest => dest.NuQuantidade, src => src.NU_QUANTIDADE)
            .Map(dest => dest.VlrUnitario, src => src.VLR_UNITARIO)
            .Map(dest => dest.DscObservacao, src => src.DSC_OBSERVACAO)
            .Map(dest => dest.DatReferencia, src => src.DAT_REFERENCIA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

        // Follows the same pattern: the column names become entity properties, Ativo is forced to
        // true, and an empty RowId is replaced with a new Guid.
        TypeAdapterConfig<Dtos.TabelasRateio.RateioItemObservacaoDto, Domain.Entities.TabelasRateio.RateioItemObservacao>
            .NewConfig()
            .Map(dest => dest.CodRateioItemObservacao, src => src.COD_RATEIO_ITEM_OBSERVACAO)
            .Map(dest => dest.CodUsuarioInt, src => src.COD_USUARIO)
            .Map(dest => dest.CodRateioItemInt, src => src.COD_RATEIO_ITEM)
            .Map(dest => dest.NomColuna, src => src.NOM_COLUNA)
            .Map(dest => dest.DscObservacao, src => src.DSC_OBSERVACAO)
            .Map(dest => dest.DatObservacao, src => src.DAT_OBSERVACAO)
            .Map(dest => dest.DatLeitura, src => src.DAT_LEITURA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
    }
}
