/*
 * Registers Mapster mapping rules between the application's upper-case DTOs and the domain
 * entities for property land areas, plots (Talhao), their history rows, plot movements with their
 * statuses and items, and deactivation reasons. Each TypeAdapterConfig<TSource, TDest>.NewConfig()
 * call stores its rules in Mapster's global settings. Configure therefore has to run before any
 * Adapt call for these type pairs. Otherwise Mapster falls back to plain name matching, and most
 * members here would be left at their defaults. Only PropriedadeArea and Talhao get an
 * entity-to-DTO rule. Every DTO-to-entity rule forces Ativo to true and keeps RowId or generates a
 * new one.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Atividade;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Dtos.Tipo;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;

namespace SolvoRa.Application.Configurations.Terras
{
    /// <summary>
    /// Stateless holder for the mapping registration. Being static and internal, it is reached only
    /// from inside this assembly, through Configure.
    /// </summary>
    internal static class TerrasConfigurator
    {
        /// <summary>
        /// Builds one rule set per type pair, one after another. Mapster's NewConfig discards any
        /// earlier settings for the same pair, so calling Configure again rebuilds the same rules
        /// rather than adding to them. The order of the pairs does not matter, since no rule here
        /// refers to another. In the Talhao-to-TalhaoDto rule, ATIVIDADE and TALHAO_CULTURA take
        /// the navigation objects CodAtividadeNavigation and TalhaoCulturas. Mapster adapts those
        /// nested values with whatever rule is registered for their own types, or by name matching
        /// if there is none. The entity-to-DTO rules expose Guid keys through the *_GUID members.
        /// The DTO-to-entity rules write the integer COD_* values into the *Int properties.
        /// </summary>
        public static void Configure()
        {
            #region Propriedade

            // Entity-to-DTO direction for a property's land-use breakdown. The DTO names use
            // upper-case column-style names, so almost every member needs an explicit Map; without
            // one it would stay at its default value, because Mapster matches members by name.
            // CodPropriedade is exposed as COD_PROPRIEDADE_GUID, so the DTO identifies the owning
            // property by its Guid, while RowId is copied by name matching.
            TypeAdapterConfig<PropriedadeArea, PropriedadeAreaDto>.NewConfig()
                .Map(dest => dest.COD_PROPRIEDADE_GUID, src => src.CodPropriedade)
                .Map(dest => dest.COD_PROPRIEDADE_AREA, src => src.CodPropriedadeArea)
                .Map(dest => dest.CodUsuarioExclusao, src => src.CodUsuarioExclusao)
                .Map(dest => dest.DAT_ATIVACAO, src => src.DatAtivacao)
                .Map(dest => dest.DAT_INATIVACAO, src => src.DatInativacao)
                .Map(dest => dest.FLG_ARRENDADA, src => src.FlgArrendada)
                .Map(dest => dest.NU_AREA_ACUDES_REPRESAS, src => src.NuAreaAcudesRepresas)
                .Map(dest => dest.NU_AREA_AGRICULTURA, src => src.NuAreaAgricultura)
                .Map(dest => dest.NU_AREA_APP, src => src.NuAreaApp)
                .Map(dest => dest.NU_AREA_ATIVIDADES_PRODUTIVAS, src => src.NuAreaAtividadesProdutivas)
                .Map(dest => dest.NU_AREA_BENFEITORIAS, src => src.NuAreaBenfeitorias)
                .Map(dest => dest.NU_AREA_ESTRADAS, src => src.NuAreaEstradas)
                .Map(dest => dest.NU_AREA_NAO_AGRICOLA, src => src.NuAreaNaoAgricola)
                .Map(dest => dest.NU_AREA_OUTRAS_ATIVIDADES, src => src.NuAreaOutrasAtividades)
                .Map(dest => dest.NU_AREA_PECUARIA, src => src.NuAreaPecuaria)
                .Map(dest => dest.NU_AREA_RESERVA_LEGAL, src => src.NuAreaReservaLegal)
                .Map(dest => dest.NU_AREA_TOTAL, src => src.NuAreaTotal)
                .Map(dest => dest.NU_AREA_VEGETACAO_NATIVA, src => src.NuAreaVegetacaoNativa)
                .Map(dest => dest.NU_GRAOS_CEREAIS, src => src.NuGraosCereais)
                .Map(dest => dest.VLR_TERRA_NUA, src => src.VlrTerraNua);

            // DTO-to-entity direction for a property's area breakdown. The owning property is
            // written as the integer COD_PROPRIEDADE into CodPropriedadeInt, not as a Guid. So a
            // DTO produced by the rule above, which only fills COD_PROPRIEDADE_GUID, does not
            // carry the property link back through this mapping by itself. Ativo ignores the DTO
            // and is always set to true. RowId is kept when the DTO has one. When the DTO's RowId
            // is Guid.Empty, a new Guid is made on every Adapt call, so mapping the same
            // empty-RowId DTO twice yields two entities with different RowIds.
            TypeAdapterConfig<PropriedadeAreaDto, PropriedadeArea>.NewConfig()
                .Map(dest => dest.CodPropriedadeArea, src => src.COD_PROPRIEDADE_AREA)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.DatAtivacao, src => src.DAT_ATIVACAO)
                .Map(dest => dest.DatInativacao, src => src.DAT_INATIVACAO)
                .Map(dest => dest.NuAreaTotal, src => src.NU_AREA_TOTAL)
                .Map(dest => dest.NuAreaAcudesRepresas, src => src.NU_AREA_ACUDES_REPRESAS)
                .Map(dest => dest.NuAreaBenfeitorias, src => src.NU_AREA_BENFEITORIAS)
                .Map(dest => dest.NuAreaEstradas, src => src.NU_AREA_ESTRADAS)
                .Map(dest => dest.NuAreaApp, src => src.NU_AREA_APP)
                .Map(dest => dest.NuAreaReservaLegal, src => src.NU_AREA_RESERVA_LEGAL)
                .Map(dest => dest.NuAreaAtividadesProdutivas, src => src.NU_AREA_ATIVIDADES_PRODUTIVAS)
                .Map(dest => dest.NuAreaOutrasAtividades, src => src.NU_AREA_OUTRAS_ATIVIDADES)
                .Map(dest => dest.VlrTerraNua, src => src.VLR_TERRA_NUA)
                .Map(dest => dest.NuAreaPecuaria, src => src.NU_AREA_PECUARIA)
                .Map(dest => dest.NuAreaAgricultura, src => src.NU_AREA_AGRICULTURA)
                .Map(dest => dest.NuAreaVegetacaoNativa, src => src.NU_AREA_VEGETACAO_NATIVA)
                .Map(dest => dest.NuGraosCereais, src => src.NU_GRAOS_CEREAIS)
                .Map(dest => dest.NuAreaNaoAgricola, src => src.NU_AREA_NAO_AGRICOLA)
                .Map(dest => dest.FlgArrendada, src => src.FLG_ARRENDADA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            #endregion

            #region Propriedade - Historico
            // Maps an area-history DTO into a HisPropriedadeArea entity. It links the row to its
            // source area through the integer COD_PROPRIEDADE_AREA written into
            // CodPropriedadeAreaInt, rather than to the property itself. Its own key comes from
            // COD_HIS_PROPRIEDADE_AREA. The area, date and leased-flag members are copied one by
            // one, the same way as in the area rule above. Ativo is forced to true here as well. A
            // Guid.Empty RowId is replaced with Guid.NewGuid(), while any other RowId passes
            // through unchanged. Example: a history DTO with RowId Guid.Empty and NU_AREA_TOTAL
            // 120 becomes an entity with NuAreaTotal 120, Ativo true and a newly generated RowId.
            TypeAdapterConfig<HisPropriedadeAreaDto, HisPropriedadeArea>.NewConfig()
                .Map(dest => dest.CodHisPropriedadeArea, src => src.COD_HIS_PROPRIEDADE_AREA)
                .Map(dest => dest.CodPropriedadeAreaInt, src => src.COD_PROPRIEDADE_AREA)
                .Map(dest => dest.DatAtivacao, src => src.DAT_ATIVACAO)
                .Map(dest => dest.DatInativacao, src => src.DAT_INATIVACAO)
                .Map(dest => dest.NuAreaTotal, src => src.NU_AREA_TOTAL)
                .Map(dest => dest.NuAreaAcudesRepresas, src => src.NU_AREA_ACUDES_REPRESAS)
                .Map(dest => dest.NuAreaBenfeitorias, src => src.NU_AREA_BENFEITORIAS)
                .Map(dest => dest.NuAreaEstradas, src => src.NU_AREA_ESTRADAS)
                .Map(dest => dest.NuAreaApp, src => src.NU_AREA_APP)
                .Map(dest => dest.NuAreaReservaLegal, src => src.NU_AREA_RESERVA_LEGAL)
                .Map(dest => dest.NuAreaAtividadesProdutivas, src => src.NU_AREA_ATIVIDADES_PRODUTIVAS)
                .Map(dest => dest.NuAreaOutrasAtividades, src => src.NU_AREA_OUTRAS_ATIVIDADES)
                .Map(dest => dest.VlrTerraNua, src => src.VLR_TERRA_NUA)
                .Map(dest => dest.NuAreaPecuaria, src => src.NU_AREA_PECUARIA)
                .Map(dest => dest.NuAreaAgricultura, src => src.NU_AREA_AGRICULTURA)
                .Map(dest => dest.NuAreaVegetacaoNativa, src => src.NU_AREA_VEGETACAO_NATIVA)
                .Map(dest => dest.NuAreaNaoAgricola, src => src.NU_AREA_NAO_AGRICOLA)
                .Map(dest => dest.FlgArrendada, src => src.FLG_ARRENDADA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            #endregion

            #region Talhao
            //TO DTO
            TypeAdapterConfig<Domain.Entities.Talhao.Talhao, TalhaoDto>.NewConfig()
                .Map(dest => dest.ATIVIDADE, src => src.CodAtividadeNavigation)
                .Map(dest => dest.COD_ATIVIDADE_GUID, src => src.CodAtividade)
                .Map(dest => dest.COD_PROPRIEDADE_AREA, src => src.CodPropriedadeArea)
                .Map(dest => dest.COD_PROPRIEDADE_GUID, src => src.CodPropriedade)
                .Map(dest => dest.COD_TALHAO, src => src.CodTalhao)
                .Map(dest => dest.COD_TIPO_IRRIGACAO_GUID, src => src.CodTipoIrrigacao)
                .Map(dest => dest.CodUsuarioExclusao, src => src.CodUsuarioExclusao)
                .Map(dest => dest.DAT_ATIVACAO, src => src.DatAtivacao)
                .Map(dest => dest.DAT_INATIVACAO, src => src.DatInativacao)
                .Map(dest => dest.DAT_PLANTIO, src => src.DatPlantio)
                .Map(dest => dest.DSC_OBSERVACAO, src => src.DscObservacao)
                .Map(dest => dest.FLG_ARRENDADO, src => src.FlgArrendado)
                .Map(dest => dest.FLG_ATIVO, src => src.FlgAtivo)
                .Map(dest => dest.FLG_CONSORCIADA, src => src.FlgConsorciada)
                .Map(dest => dest.FLG_PERENIDADE_ANUAL, src => src.FlgPerenidadeAnual)
                .Map(dest => dest.NM_TALHAO, src => src.NmTalhao)
                .Map(dest => dest.NU_AREA_ACUDE_REPRESA, src => src.NuAreaAcudeRepresa)
                .Map(dest => dest.NU_AREA_APP, src => src.NuAreaApp)
                .Map(dest => dest.NU_AREA_BENFEITORIA, src => src.NuAreaBenfeitoria)
                .Map(dest => dest.NU_AREA_ESTRADA, src => src.NuAreaEstrada)
                .Map(dest => dest.NU_AREA_RESERVA_LEGAL, src => src.NuAreaReservaLegal)
                .Map(dest => dest.TALHAO_CULTURA, src => src.TalhaoCulturas)
                .Map(dest => dest.NU_AREA_TOTAL, src => src.NuAreaTotal);

            //TO DOMAIN
            TypeAdapterConfig<TalhaoDto, Domain.Entities.Talhao.Talhao>.NewConfig()
                .Map(dest => dest.CodTalhao, src => src.COD_TALHAO)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.CodTalhaoPaiInt, src => src.COD_TALHAO_PAI)
                .Map(dest => dest.CodAtividadeInt, src => src.COD_ATIVIDADE)
                .Map(dest => dest.CodTipoIrrigacaoInt, src => src.COD_TIPO_IRRIGACAO)
                .Map(dest => dest.CodEstagioTalhaoInt, src => src.COD_ESTAGIO_TALHAO)
                .Map(dest => dest.CodSafraInt, src => src.COD_SAFRA)
                .Map(dest => dest.NmTalhao, src => src.NM_TALHAO)
                .Map(dest => dest.NuAreaTotal, src => src.NU_AREA_TOTAL)
                .Map(dest => dest.NuAreaAcudeRepresa, src => src.NU_AREA_ACUDE_REPRESA)
                .Map(dest => dest.NuAreaBenfeitoria, src => src.NU_AREA_BENFEITORIA)
                .Map(dest => dest.NuAreaEstrada, src => src.NU_AREA_ESTRADA)
                .Map(dest => dest.NuAreaApp, src => src.NU_AREA_APP)
                .Map(dest => dest.NuAreaReservaLegal, src => src.NU_AREA_RESERVA_LEGAL)
                .Map(dest => dest.DatAtivacao, src => src.DAT_ATIVACAO)
                .Map(dest => dest.DatPlantio, src => src.DAT_PLANTIO)
                .Map(dest => dest.DatInativacao, src => src.DAT_INATIVACAO)
                .Map(dest => dest.DscObservacao, src => src.DSC_OBSERVACAO)
                .Map(dest => dest.CodPropriedadeArea, src => src.COD_PROPRIEDADE_AREA)
                .Map(dest => dest.FlgAtivo, src => src.FLG_ATIVO)
                .Map(dest => dest.FlgPerenidadeAnual, src => src.FLG_PERENIDADE_ANUAL)
                .Map(dest => dest.FlgConsorciada, src => src.FLG_CONSORCIADA)
                .Map(dest => dest.FlgArrendado, src => src.FLG_ARRENDADO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            //CREATE TO DOMAIN
            TypeAdapterConfig<CreateTalhaoDto, Domain.Entities.Talhao.Talhao>.NewConfig()
                .Map(dest => dest.CodAtividade, src => src.COD_ATIVIDADE)
                .Map(dest => dest.CodPropriedade, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.CodTalhaoPai, src => src.COD_TALHAO_PAI)
                .Map(dest => dest.CodTipoIrrigacao, src => src.COD_TIPO_IRRIGACAO)
                .Map(dest => dest.NmTalhao, src => src.NM_TALHAO)
                .Map(dest => dest.NuAreaTotal, src => src.NU_AREA_TOTAL)
                .Map(dest => dest.DatAtivacao, src => src.DAT_ATIVACAO)
                .Map(dest => dest.FlgAtivo, src => src.FLG_ATIVO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            #endregion

            #region Talhao - Historico
            //TO DOMAIN
            TypeAdapterConfig<HisTalhaoDto, HisTalhao>.NewConfig()
                .Map(dest => dest.CodHisTalhao, src => src.COD_HIS_TALHAO)
                .Map(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
                .Map(dest => dest.CodTalhaoPaiInt, src => src.COD_TALHAO_PAI)
                .Map(dest => dest.CodAtividadeInt, src => src.COD_ATIVIDADE)
                .Map(dest => dest.CodTipoIrrigacaoInt, src => src.COD_TIPO_IRRIGACAO)
                .Map(dest => dest.CodEstagioTalhaoInt, src => src.COD_ESTAGIO_TALHAO)
                .Map(dest => dest.CodSafraInt, src => src.COD_SAFRA)
                .Map(dest => dest.NmTalhao, src => src.NM_TALHAO)
                .Map(dest => dest.NuAreaTotal, src => src.NU_AREA_TOTAL)
                .Map(dest => dest.NuAreaAcudeRepresa, src => src.NU_AREA_ACUDE_REPRESA)
                .Map(dest => dest.NuAreaBenfeitoria, src => src.NU_AREA_BENFEITORIA)
                .Map(dest => dest.NuAreaEstrada, src => src.NU_AREA_ESTRADA)
                .Map(dest => dest.NuAreaApp, src => src.NU_AREA_APP)
                .Map(dest => dest.NuAreaReservaLegal, src => src.NU_AREA_RESERVA_LEGAL)
                .Map(dest => dest.DatAtivacao, src => src.DAT_ATIVACAO)
                .Map(dest => dest.DatPlantio, src => src.DAT_PLANTIO)
                .Map(dest => dest.DatInativacao, src => src.DAT_INATIVACAO)
                .Map(dest => dest.CodPropriedadeArea, src => src.COD_PROPRIEDADE_AREA)
                .Map(dest => dest.FlgArrendado, src => src.FLG_ARRENDADO)
                .Map(dest => dest.FlgAtivo, src => src.FLG_ATIVO)
                .Map(dest => dest.FlgPerenidadeAnual, src => src.FLG_PERENIDADE_ANUAL)
                .Map(dest => dest.FlgConsorciada, src => src.FLG_CONSORCIADA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            #endregion

            #region Tipo - Talhão
            //TO DOMAIN
            TypeAdapterConfig<TipoMovimentacaoTalhaoDto, TipoMovimentacaoTalhao>.NewConfig()
                .Map(dest => dest.CodTipoMovimentacaoTalhao, src => src.COD_TIPO_MOVIMENTACAO_TALHAO)
                .Map(dest => dest.NmTipoMovimentacao, src => src.NM_TIPO_MOVIMENTACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            #endregion

            #region Talhao - Movimentacao
            //TO DOMAIN
            TypeAdapterConfig<MovimentacaoTalhaoDto, MovimentacaoTalhao>.NewConfig()
                .Map(dest => dest.CodMovimentacaoTalhao, src => src.COD_MOVIMENTACAO_TALHAO)
                .Map(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
                .Map(dest => dest.CodTipoMovimentacaoInt, src => src.COD_TIPO_MOVIMENTACAO)
                .Map(dest => dest.CodEstagioTalhaoInt, src => src.COD_ESTAGIO_TALHAO)
                .Map(dest => dest.CodSafraInt, src => src.COD_SAFRA)
                .Map(dest => dest.DscObservacao, src => src.DSC_OBSERVACAO)
                .Map(dest => dest.DatMovimentacao, src => src.DAT_MOVIMENTACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            #endregion

            #region Talhao - Movimentacao - Status
            //TO DOMAIN
            TypeAdapterConfig<MovimentacaoTalhaoStatusDto, MovimentacaoTalhaoStatus>.NewConfig()
                .Map(dest => dest.CodMovimentacaoTalhaoStatus, src => src.COD_MOVIMENTACAO_TALHAO_STATUS)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.DatStatus, src => src.DAT_STATUS)
                .Map(dest => dest.FlgConcluido, src => src.FLG_CONCLUIDO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            #endregion

            #region Talhao - Movimentacao - Itensj
            //TO DOMAIN
            TypeAdapterConfig<MovimentacaoTalhaoItemDto, MovimentacaoTalhaoItem>.NewConfig()
                .Map(dest => dest.CodMovimentacaoTalhaoItem, src => src.COD_MOVIMENTACAO_TALHAO_ITEM)
                .Map(dest => dest.CodMovimentacaoTalhaoInt, src => src.COD_MOVIMENTACAO_TALHAO)
                .Map(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            #endregion

            #region Motivo Desativacao
            //TO DOMAIN
            TypeAdapterConfig<MotivoDesativacaoDto, MotivoDesativacao>.NewConfig()
                .Map(dest => dest.CodMotivoDesativacao, src => src.COD_MOTIVO_DESATIVACAO)
                .Map(dest => dest.DscMotivo, src => src.DSC_MOTIVO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            #endregion

            #region Motivo Desativacao - Talhão
            //TO DOMAIN
            TypeAdapterConfig<MotivoDesativacaoTalhaoDto, MotivoDesativacaoTalhao>.NewConfig()
                .Map(dest => dest.CodMotivoDesativacaoTalhao, src => src.COD_MOTIVO_DESATIVACAO_TALHAO)
                .Map(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
                .Map(dest => dest.CodMotivoDesativacaoInt, src => src.COD_MOTIVO_DESATIVACAO)
                .Map(dest => dest.CodMovimentacaoTalhaoInt, src => src.COD_MOVIMENTACAO_TALHAO)
                .Map(dest => dest.DatDesativacao, src => src.DAT_DESATIVACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            #endregion
        }
    }
}
