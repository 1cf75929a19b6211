/*
 * Registers Mapster mappings between the vegetable-farming entities and their DTOs, in both
 * directions, on Mapster's global configuration. Configure must run once at startup, before any
 * Adapt call between these types, or Mapster falls back to plain name matching and the renamed
 * members stay unset. Entity-to-DTO mappings rename keys and, for sales and their visit-column
 * links, take foreign GUIDs from related rows. DTO-to-entity mappings copy integer keys, force
 * Ativo to true and make sure RowId is never empty.
 */
using SolvoRa.Application.Dtos.Olericultura;
using SolvoRa.Domain.Entities.Olericultura;
using Mapster;

namespace SolvoRa.Application.Configurations.Olericultura;

internal static class OlericulturaConfigurator
{
    /// <summary>
    /// Each NewConfig call replaces any earlier rule for that source and destination pair, so
    /// calling this twice leaves the same rules rather than stacking them. Members not listed in a
    /// rule are still filled by Mapster's default same-name matching.
    /// </summary>
    public static void Configure()
    {
        // Entity → DTO
        TypeAdapterConfig<OleTipoHortalica, OleTipoHortalicaDto>.NewConfig()
            .Map(dest => dest.COD_TIPO_HORTALICA, src => src.CodOleTipoHortalica)
            .Map(dest => dest.NM_TIPO_HORTALICA, src => src.NmTipoHortalica)
            .Map(dest => dest.CodUsuarioExclusao, src => src.CodUsuarioExclusao)
            .Map(dest => dest.DatInclusao, src => src.DatInclusao);

        // The type GUID is copied from the entity's own CodOleTipoHortalica member, not read
        // through a navigation property as the sale mapping does.
        TypeAdapterConfig<OleHortalica, OleHortalicaDto>.NewConfig()
            .Map(dest => dest.COD_HORTALICA, src => src.CodOleHortalica)
            .Map(dest => dest.COD_TIPO_HORTALICA_GUID, src => src.CodOleTipoHortalica)
            .Map(dest => dest.NM_HORTALICA, src => src.NmHortalica)
            .Map(dest => dest.CodUsuarioExclusao, src => src.CodUsuarioExclusao)
            .Map(dest => dest.DatInclusao, src => src.DatInclusao);

        TypeAdapterConfig<OleHorUndMedida, OleHorUndMedidaDto>.NewConfig()
            .Map(dest => dest.COD_OLE_HOR_UND_MEDIDA, src => src.CodOleHorUndMedida)
            .Map(dest => dest.NM_UNIDADE_MEDIDA, src => src.NmUnidadeMedida)
            .Map(dest => dest.COD_HORTALICA_GUID, src => src.CodOleHortalica)
            .Map(dest => dest.COD_UNIDADE_MEDIDA_GUID, src => src.CodUnidadeMedida)
            .Map(dest => dest.CodUsuarioExclusao, src => src.CodUsuarioExclusao)
            .Map(dest => dest.DatInclusao, src => src.DatInclusao);

        // The three foreign GUIDs are read as RowId through navigation properties, so those
        // related rows must be loaded on the entity for the DTO to carry their identifiers.
        TypeAdapterConfig<OleVenda, OleVendaDto>.NewConfig()
            .Map(dest => dest.COD_VENDA, src => src.CodOleVenda)
            .Map(dest => dest.COD_TIPO_HORTALICA_GUID, src => src.CodTipoHortalicaNavigation.RowId)
            .Map(dest => dest.COD_HORTALICA_GUID, src => src.CodHortalicaNavigation.RowId)
            .Map(dest => dest.COD_UNIDADE_MEDIDA_GUID, src => src.CodUnidadeMedidaNavigation.RowId)
            .Map(dest => dest.VALOR_UNITARIO, src => src.ValorUnitario)
            .Map(dest => dest.QUANTIDADE, src => src.Quantidade)
            .Map(dest => dest.CodUsuarioExclusao, src => src.CodUsuarioExclusao)
            .Map(dest => dest.DatInclusao, src => src.DatInclusao);

        // Both the integer keys and the GUIDs of the visit column and the sale are exposed, the
        // GUIDs again coming from the loaded navigation rows.
        TypeAdapterConfig<OleVndVisCol, OleVndVisColDto>.NewConfig()
            .Map(dest => dest.COD_OLE_VND_VIS_COL, src => src.CodOleVndVisCol)
            .Map(dest => dest.COD_VISITA_COLUNA, src => src.CodVisitaColunaInt)
            .Map(dest => dest.COD_VENDA, src => src.CodOleVendaInt)
            .Map(dest => dest.COD_VISITA_COLUNA_GUID, src => src.CodVisitaColunaNavigation.RowId)
            .Map(dest => dest.COD_VENDA_GUID, src => src.CodVendaNavigation.RowId)
            .Map(dest => dest.CodUsuarioExclusao, src => src.CodUsuarioExclusao)
            .Map(dest => dest.DatInclusao, src => src.DatInclusao);

        // Ativo is set to true whatever the DTO holds, so mapping a DTO always yields an active
        // entity. RowId is kept when given; for example, a DTO with Guid.Empty gets a fresh
        // Guid.NewGuid(), while one with an existing id keeps it.
        TypeAdapterConfig<OleTipoHortalicaDto, OleTipoHortalica>.NewConfig()
            .Map(dest => dest.CodOleTipoHortalica, src => src.COD_TIPO_HORTALICA)
            .Map(dest => dest.NmTipoHortalica, src => src.NM_TIPO_HORTALICA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => src.RowId == System.Guid.Empty ? System.Guid.NewGuid() : src.RowId);

        // Only the integer type key is mapped explicitly here; any GUID counterpart depends on
        // default name matching.
        TypeAdapterConfig<OleHortalicaDto, OleHortalica>.NewConfig()
            .Map(dest => dest.CodOleHortalica, src => src.COD_HORTALICA)
            .Map(dest => dest.CodOleTipoHortalicaInt, src => src.COD_TIPO_HORTALICA)
            .Map(dest => dest.NmHortalica, src => src.NM_HORTALICA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => src.RowId == System.Guid.Empty ? System.Guid.NewGuid() : src.RowId);

        TypeAdapterConfig<OleHorUndMedidaDto, OleHorUndMedida>.NewConfig()
            .Map(dest => dest.CodOleHorUndMedida, src => src.COD_OLE_HOR_UND_MEDIDA)
            .Map(dest => dest.CodOleHortalicaInt, src => src.COD_HORTALICA)
            .Map(dest => dest.CodUnidadeMedidaInt, src => src.COD_UNIDADE_MEDIDA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => src.RowId == System.Guid.Empty ? System.Guid.NewGuid() : src.RowId);

        // Unlike the other DTO rules, sales set both the integer and the GUID form of each foreign
        // key, type, vegetable and unit, from the DTO's paired fields.
        TypeAdapterConfig<OleVendaDto, OleVenda>.NewConfig()
            .Map(dest => dest.CodOleVenda, src => src.COD_VENDA)
            .Map(dest => dest.ValorUnitario, src => src.VALOR_UNITARIO)
            .Map(dest => dest.Quantidade, src => src.QUANTIDADE)
            .Map(dest => dest.CodOleTipoHortalicaInt, src => src.COD_TIPO_HORTALICA)
            .Map(dest => dest.CodOleTipoHortalica, src => src.COD_TIPO_HORTALICA_GUID)
            .Map(dest => dest.CodOleHortalicaInt, src => src.COD_HORTALICA)
            .Map(dest => dest.CodOleHortalica, src => src.COD_HORTALICA_GUID)
            .Map(dest => dest.CodUnidadeMedidaInt, src => src.COD_UNIDADE_MEDIDA)
            .Map(dest => dest.CodUnidadeMedida, src => src.COD_UNIDADE_MEDIDA_GUID)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => src.RowId == System.Guid.Empty ? System.Guid.NewGuid() : src.RowId);

        // The link row receives only integer keys for the visit column and the sale, plus the same
        // Ativo and RowId defaults as the other DTO rules.
        TypeAdapterConfig<OleVndVisColDto, OleVndVisCol>.NewConfig()
            .Map(dest => dest.CodOleVndVisCol, src => src.COD_OLE_VND_VIS_COL)
            .Map(dest => dest.CodVisitaColunaInt, src => src.COD_VISITA_COLUNA)
            .Map(dest => dest.CodOleVendaInt, src => src.COD_VENDA)
            .Map(dest => dest.Ativo, src => true)
            .Map(dest => dest.RowId, src => src.RowId == System.Guid.Empty ? System.Guid.NewGuid() : src.RowId);
    }
}
