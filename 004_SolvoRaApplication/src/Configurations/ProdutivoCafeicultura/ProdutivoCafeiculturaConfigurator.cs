/*
 * Registers Mapster rules on the global Mapster configuration for the coffee-production records,
 * in two directions. The entity-to-return-DTO rules swap each foreign-key navigation for a nested
 * return DTO and copy the plot's total area up onto the record. The nested conversions use the
 * other pairs registered in this same method. The DTO-to-entity rules turn the upper-case form
 * fields into entity properties, force Ativo to true and create a RowId when the incoming one is
 * Guid.Empty. Configure only writes rules keyed by source and destination type; it reads no data.
 */
using Mapster;
using System;
using System.Collections.Generic;

namespace SolvoRa.Application.Configurations.ProdutivoCafeicultura
{
    /// <summary>
    /// Static and without fields, so all of its effect is the state it leaves in Mapster's global
    /// TypeAdapterConfig. Each pair below is set with NewConfig, so calling Configure again
    /// replaces the same rules instead of stacking them.
    /// </summary>
    internal static class ProdutivoCafeiculturaConfigurator
    {
        /// <summary>
        /// Registers every pair in one pass. Order inside the method does not matter for the nested
        /// types, because a pair's rules are looked up by type when Mapster builds the mapping, not
        /// when Map is declared. Any member not named in a Map call falls back to Mapster's
        /// match-by-name behaviour.
        /// </summary>
        public static void Configure()
        {

            // Sale records: each Cod...Navigation reference (harvest season, coffee type, plot)
            // becomes a nested return DTO on Safra, TipoCafe and Talhao. The TipoCafe nested
            // conversion relies on the plain TipoCafe pair registered further down.
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.Comercializacao, Dtos.ProdutivoCafeicultura.ComercializacaoReturnDto>.NewConfig()
                .Map<Dtos.Safra.SafraReturnDto, Domain.Entities.Common.Safra>(dest => dest.Safra, src => src.CodSafraNavigation)
                .Map<Dtos.ProdutivoCafeicultura.TipoCafeReturnDto, Domain.Entities.ProdutivoCafeicultura.TipoCafe>(dest => dest.TipoCafe, src => src.CodTipoCafeNavigation)
                .Map<Dtos.Talhao.TalhaoReturnDto, Domain.Entities.Talhao.Talhao>(dest => dest.Talhao, src => src.CodTalhaoNavigation);
            
            // A plain mapping with no nested property; the form's upper-case members are mapped
            // explicitly from the entity names.
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.ControlePluviometrico, Dtos.ProdutivoCafeicultura.ControlePluviometricoDto>.NewConfig()
                .Map<int?, int?>(dest => dest.COD_CONTROLE_PLUVIOMETRICO, src => src.CodControlePluviometrico)
                .Map<DateTime, DateTime>(dest => dest.DAT_CONTROLE, src => src.DatControle)
                .Map<decimal, decimal>(dest => dest.VOLUME, src => src.Volume)
                .Map<int?, int?>(dest => dest.COD_PROPRIEDADE, src => src.CodPropriedadeInt);
            
            // Only the property navigation is renamed into a nested Propriedade DTO. The remaining
            // ReturnDto members must line up with entity names, because they have no explicit
            // rules.
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.ControlePluviometrico, Dtos.ProdutivoCafeicultura.ControlePluviometricoReturnDto>.NewConfig()
                .Map<Dtos.Propriedade.PropriedadeReturnDto, Domain.Entities.Propriedade.Propriedade>(dest => dest.Propriedade, src => src.CodPropriedadeNavigation);
            
            // Besides nesting season and plot, NuAreaTotal is flattened from the plot navigation.
            // A client therefore gets the area directly on the yield record as well as inside
            // Talhao, for example 12.5 on both.
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.Rendimento, Dtos.ProdutivoCafeicultura.RendimentoReturnDto>.NewConfig()
                .Map<Dtos.Safra.SafraReturnDto, Domain.Entities.Common.Safra>(dest => dest.Safra, src => src.CodSafraNavigation)
                .Map<Dtos.Talhao.TalhaoReturnDto, Domain.Entities.Talhao.Talhao>(dest => dest.Talhao, src => src.CodTalhaoNavigation)
                .Map<decimal, decimal>(dest => dest.NuAreaTotal, src => src.CodTalhaoNavigation.NuAreaTotal);
            
            // Same flattening as the yield record, plus the plot's TalhaoCulturas collection is
            // lifted onto the production DTO as a List of TalhaoCulturaDto. Each element is
            // converted by whatever rule exists for TalhaoCultura to TalhaoCulturaDto, or by name
            // matching when there is none.
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.Producao, Dtos.ProdutivoCafeicultura.ProducaoReturnDto>.NewConfig()
                .Map<Dtos.Safra.SafraReturnDto, Domain.Entities.Common.Safra>(dest => dest.Safra, src => src.CodSafraNavigation)
                .Map<Dtos.Talhao.TalhaoReturnDto, Domain.Entities.Talhao.Talhao>(dest => dest.Talhao, src => src.CodTalhaoNavigation)
                .Map<decimal, decimal>(dest => dest.NuAreaTotal, src => src.CodTalhaoNavigation.NuAreaTotal)
                .Map<List<Dtos.Talhao.TalhaoCulturaDto>, ICollection<Domain.Entities.Talhao.TalhaoCultura>>(dest => dest.TalhaoCulturas, src => src.CodTalhaoNavigation.TalhaoCulturas);

            // Post-harvest records nest the processing and drying lookups through
            // CodProcessamentoNavigation and CodSecagemNavigation. These navigation names differ
            // from the DTO member names, which is why they are mapped explicitly. Their element
            // conversions come from the bare CafeProcessamento and CafeSecagem pairs below.
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.PosColheita, Dtos.ProdutivoCafeicultura.PosColheitaReturnDto>.NewConfig()
                .Map<Dtos.ProdutivoCafeicultura.CafeProcessamentoReturnDto, Domain.Entities.ProdutivoCafeicultura.CafeProcessamento>(dest => dest.CafeProcessamento, src => src.CodProcessamentoNavigation)
                .Map<Dtos.ProdutivoCafeicultura.CafeSecagemReturnDto, Domain.Entities.ProdutivoCafeicultura.CafeSecagem>(dest => dest.CafeSecagem, src => src.CodSecagemNavigation)
                .Map<Dtos.Safra.SafraReturnDto, Domain.Entities.Common.Safra>(dest => dest.Safra, src => src.CodSafraNavigation)
                .Map<Dtos.Talhao.TalhaoReturnDto, Domain.Entities.Talhao.Talhao>(dest => dest.Talhao, src => src.CodTalhaoNavigation)
                .Map<decimal, decimal>(dest => dest.NuAreaTotal, src => src.CodTalhaoNavigation.NuAreaTotal);

            // Harvest records nest the harvest-type lookup, season and plot, and flatten the
            // plot's NuAreaTotal. TipoColheita uses the bare TipoColheita pair registered later in
            // Configure.
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.Colheita, Dtos.ProdutivoCafeicultura.ColheitaReturnDto>.NewConfig()
                .Map<Dtos.ProdutivoCafeicultura.TipoColheitaReturnDto, Domain.Entities.ProdutivoCafeicultura.TipoColheita>(dest => dest.TipoColheita, src => src.CodTipoColheitaNavigation)
                .Map<Dtos.Safra.SafraReturnDto, Domain.Entities.Common.Safra>(dest => dest.Safra, src => src.CodSafraNavigation)
                .Map<Dtos.Talhao.TalhaoReturnDto, Domain.Entities.Talhao.Talhao>(dest => dest.Talhao, src => src.CodTalhaoNavigation)
                .Map<decimal, decimal>(dest => dest.NuAreaTotal, src => src.CodTalhaoNavigation.NuAreaTotal);

            // Unlike the other flattened rules, this one declares the destination NuAreaTotal as
            // decimal? with a decimal source. Changing either side's type must keep these generic
            // arguments in step, or the Map call will no longer match the member types.
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.Poda, Dtos.ProdutivoCafeicultura.PodaReturnDto>.NewConfig()
                .Map<Dtos.ProdutivoCafeicultura.TipoPodaReturnDto, Domain.Entities.ProdutivoCafeicultura.TipoPoda>(dest => dest.TipoPoda, src => src.CodTipoPodaNavigation)
                .Map<Dtos.ProdutivoCafeicultura.FinalidadePodaReturnDto, Domain.Entities.ProdutivoCafeicultura.FinalidadePoda>(dest => dest.FinalidadePoda, src => src.CodFinalidadePodaNavigation)
                .Map<Dtos.Safra.SafraReturnDto, Domain.Entities.Common.Safra>(dest => dest.Safra, src => src.CodSafraNavigation)
                .Map<Dtos.Talhao.TalhaoReturnDto, Domain.Entities.Talhao.Talhao>(dest => dest.Talhao, src => src.CodTalhaoNavigation)
                .Map<decimal?, decimal>(dest => dest.NuAreaTotal, src => src.CodTalhaoNavigation.NuAreaTotal);
            
            // Besides the nested TipoIrrigacao DTO, the lookup's name is copied straight onto
            // NmTipoIrrigacao. Lists can then show it without reaching into the nested object. The
            // nested DTO type lives in the Common DTO namespace, unlike the other lookup DTOs
            // here.
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.Irrigacao, Dtos.ProdutivoCafeicultura.IrrigacaoReturnDto>.NewConfig()
                .Map<Dtos.Safra.SafraReturnDto, Domain.Entities.Common.Safra>(dest => dest.Safra, src => src.CodSafraNavigation)
                .Map<Dtos.Common.TipoIrrigacaoReturnDto, Domain.Entities.ProdutivoCafeicultura.TipoIrrigacao>(dest => dest.TipoIrrigacao, src => src.CodTipoIrrigacaoNavigation)
                .Map<Dtos.Talhao.TalhaoReturnDto, Domain.Entities.Talhao.Talhao>(dest => dest.Talhao, src => src.CodTalhaoNavigation)
                .Map<string, string>(dest => dest.NmTipoIrrigacao, src => src.CodTipoIrrigacaoNavigation.NmTipoIrrigacao);

            // Pest and disease records nest the applied product along with season and plot, and
            // flatten the plot's NuAreaTotal in the same way as the other field-operation records.
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.PragaDoenca, Dtos.ProdutivoCafeicultura.PragaDoencaReturnDto>.NewConfig()
                .Map<Dtos.Produtos.ProdutoReturnDto, Domain.Entities.Produtos.Produto>(dest => dest.Produto, src => src.CodProdutoNavigation)
                .Map<Dtos.Safra.SafraReturnDto, Domain.Entities.Common.Safra>(dest => dest.Safra, src => src.CodSafraNavigation)
                .Map<Dtos.Talhao.TalhaoReturnDto, Domain.Entities.Talhao.Talhao>(dest => dest.Talhao, src => src.CodTalhaoNavigation)
                .Map<decimal, decimal>(dest => dest.NuAreaTotal, src => src.CodTalhaoNavigation.NuAreaTotal);
            
            // Weed-control records follow the same layout as the pest records: product, season and
            // plot are nested, and the plot's total area is flattened.
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.ErvaDaninha, Dtos.ProdutivoCafeicultura.ErvaDaninhaReturnDto>.NewConfig()
                .Map<Dtos.Produtos.ProdutoReturnDto, Domain.Entities.Produtos.Produto>(dest => dest.Produto, src => src.CodProdutoNavigation)
                .Map<Dtos.Safra.SafraReturnDto, Domain.Entities.Common.Safra>(dest => dest.Safra, src => src.CodSafraNavigation)
                .Map<Dtos.Talhao.TalhaoReturnDto, Domain.Entities.Talhao.Talhao>(dest => dest.Talhao, src => src.CodTalhaoNavigation)
                .Map<decimal, decimal>(dest => dest.NuAreaTotal, src => src.CodTalhaoNavigation.NuAreaTotal);
            
            // Fertilising and soil-correction records nest the operation lookup through
            // CodOperacaoNavigation as well as product, season and plot. OperacaoAdubacao uses the
            // bare pair registered right below.
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.AdubacaoCorrecaoSolo, Dtos.ProdutivoCafeicultura.AdubacaoCorrecaoSoloReturnDto>.NewConfig()
                .Map<Dtos.ProdutivoCafeicultura.OperacaoAdubacaoReturnDto, Domain.Entities.ProdutivoCafeicultura.OperacaoAdubacao>(dest => dest.OperacaoAdubacao, src => src.CodOperacaoNavigation)
                .Map<Dtos.Produtos.ProdutoReturnDto, Domain.Entities.Produtos.Produto>(dest => dest.Produto, src => src.CodProdutoNavigation)
                .Map<Dtos.Safra.SafraReturnDto, Domain.Entities.Common.Safra>(dest => dest.Safra, src => src.CodSafraNavigation)
                .Map<Dtos.Talhao.TalhaoReturnDto, Domain.Entities.Talhao.Talhao>(dest => dest.Talhao, src => src.CodTalhaoNavigation)
                .Map<decimal, decimal>(dest => dest.NuAreaTotal, src => src.CodTalhaoNavigation.NuAreaTotal);

            // The bare entity-to-DTO pairs carry no custom rules and map members by name.
            // Registering them still resets any earlier rules for these pairs, and the nested
            // conversions above fall through to them.
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.FinalidadePoda, Dtos.ProdutivoCafeicultura.FinalidadePodaReturnDto>.NewConfig();
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.OperacaoAdubacao, Dtos.ProdutivoCafeicultura.OperacaoAdubacaoReturnDto>.NewConfig();
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.CafeSecagem, Dtos.ProdutivoCafeicultura.CafeSecagemReturnDto>.NewConfig();
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.CafeProcessamento, Dtos.ProdutivoCafeicultura.CafeProcessamentoReturnDto>.NewConfig();
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.TipoPosColheita, Dtos.ProdutivoCafeicultura.TipoPosColheitaReturnDto>.NewConfig();
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.TipoPoda, Dtos.ProdutivoCafeicultura.TipoPodaReturnDto>.NewConfig();
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.TipoCafe, Dtos.ProdutivoCafeicultura.TipoCafeReturnDto>.NewConfig();
            TypeAdapterConfig<Domain.Entities.ProdutivoCafeicultura.TipoColheita, Dtos.ProdutivoCafeicultura.TipoColheitaReturnDto>.NewConfig();
            // The lookup DTO-to-entity rules share one pattern: code and name come from the
            // upper-case form fields, Ativo is always set to true whatever the form sent, and
            // RowId is kept unless it is Guid.Empty. An edit that posts an existing RowId keeps
            // it; a new row posted with Guid.Empty gets a fresh Guid.NewGuid() on each mapping.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.TipoColheitaDto, Domain.Entities.ProdutivoCafeicultura.TipoColheita>.NewConfig()
                .Map<int?, int?>(dest => dest.CodTipoColheita, src => src.COD_TIPO_COLHEITA)
                .Map<string, string>(dest => dest.NmTpColheita, src => src.NM_TP_COLHEITA)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            // Same lookup pattern for coffee types, with the name going to DescNome. Because Ativo
            // is forced to true, mapping an update from the form reactivates a row that had been
            // set inactive.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.TipoCafeDto, Domain.Entities.ProdutivoCafeicultura.TipoCafe>.NewConfig()
                .Map<int?, int?>(dest => dest.CodTipoCafe, src => src.COD_TIPO_CAFE)
                .Map<string, string>(dest => dest.DescNome, src => src.DESC_NOME)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            // Same lookup pattern for pruning types. Mapping the same DTO twice while its RowId is
            // Guid.Empty produces two different RowIds, so the entity should be mapped once per
            // save.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.TipoPodaDto, Domain.Entities.ProdutivoCafeicultura.TipoPoda>.NewConfig()
                .Map<int?, int?>(dest => dest.CodTipoPoda, src => src.COD_TIPO_PODA)
                .Map<string, string>(dest => dest.NmPoda, src => src.NM_PODA)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            // Same lookup pattern for post-harvest types. The code is read from COD_POS_COLHEITA,
            // not a COD_TIPO_... field, so the DTO member name must be kept as written here.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.TipoPosColheitaDto, Domain.Entities.ProdutivoCafeicultura.TipoPosColheita>.NewConfig()
                .Map<int?, int?>(dest => dest.CodTipoPosColheita, src => src.COD_POS_COLHEITA)
                .Map<string, string>(dest => dest.NmTpPosColheita, src => src.NM_TP_POS_COLHEITA)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            // Same lookup pattern for processing types. The DTO's COD_PROCESSAMENTO and
            // DSC_PROCESSAMENTO feed CodCafeProcessamento and DscCafeProcessamento.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.CafeProcessamentoDto, Domain.Entities.ProdutivoCafeicultura.CafeProcessamento>.NewConfig()
                .Map<int?, int?>(dest => dest.CodCafeProcessamento, src => src.COD_PROCESSAMENTO)
                .Map<string, string>(dest => dest.DscCafeProcessamento, src => src.DSC_PROCESSAMENTO)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            // Same lookup pattern for drying types. COD_SECAGEM and DSC_SECAGEM feed
            // CodCafeSecagem and DscCafeSecagem.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.CafeSecagemDto, Domain.Entities.ProdutivoCafeicultura.CafeSecagem>.NewConfig()
                .Map<int?, int?>(dest => dest.CodCafeSecagem, src => src.COD_SECAGEM)
                .Map<string, string>(dest => dest.DscCafeSecagem, src => src.DSC_SECAGEM)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            // Same lookup pattern for fertilising operations. The form field names match the
            // entity names apart from case and underscores.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.OperacaoAdubacaoDto, Domain.Entities.ProdutivoCafeicultura.OperacaoAdubacao>.NewConfig()
                .Map<int?, int?>(dest => dest.CodOperacaoAdubacao, src => src.COD_OPERACAO_ADUBACAO)
                .Map<string, string>(dest => dest.NmOperacaoAdubacao, src => src.NM_OPERACAO_ADUBACAO)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            // Same lookup pattern for pruning purposes. The description comes from DSC_FINALIDADE,
            // not a DSC_FINALIDADE_PODA field.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.FinalidadePodaDto, Domain.Entities.ProdutivoCafeicultura.FinalidadePoda>.NewConfig()
                .Map<int?, int?>(dest => dest.CodFinalidadePoda, src => src.COD_FINALIDADE_PODA)
                .Map<string, string>(dest => dest.DscFinalidadePoda, src => src.DSC_FINALIDADE)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            
            // Form to entity for fertilising records: the foreign keys go into the ...Int scalar
            // properties rather than the navigations, and COD_OPERACAO feeds
            // CodOperacaoAdubacaoInt. COD_SAFRA is nullable here, so a record may be saved without
            // a season while plot, operation and product are plain ints.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.AdubacaoCorrecaoSoloDto, Domain.Entities.ProdutivoCafeicultura.AdubacaoCorrecaoSolo>.NewConfig()
                .Map<int?, int?>(dest => dest.CodAdubacaoCorrecaoSolo, src => src.COD_ADUBACAO_CORRECAO_SOLO)
                .Map<int, int>(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
                .Map<int, int>(dest => dest.CodOperacaoAdubacaoInt, src => src.COD_OPERACAO)
                .Map<int, int>(dest => dest.CodProdutoInt, src => src.COD_PRODUTO)
                .Map<DateTime, DateTime>(dest => dest.Referencia, src => src.REFERENCIA)
                .Map<DateTime, DateTime>(dest => dest.DatEvento, src => src.DAT_EVENTO)
                .Map<decimal, decimal>(dest => dest.Quantidade, src => src.QUANTIDADE)
                .Map<int?, int?>(dest => dest.CodSafraInt, src => src.COD_SAFRA)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            
            // Weed-control form: plot and product keys are non-nullable ints, the season is
            // optional, and NU_VOLUME_CALDA stays nullable so a missing spray volume arrives as
            // null rather than 0.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.ErvaDaninhaDto, Domain.Entities.ProdutivoCafeicultura.ErvaDaninha>.NewConfig()
                .Map<int?, int?>(dest => dest.CodErvaDaninha, src => src.COD_ERVA_DANINHA)
                .Map<int, int>(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
                .Map<int, int>(dest => dest.CodProdutoInt, src => src.COD_PRODUTO)
                .Map<int?, int?>(dest => dest.CodSafraInt, src => src.COD_SAFRA)
                .Map<DateTime, DateTime>(dest => dest.Referencia, src => src.REFERENCIA)
                .Map<DateTime, DateTime>(dest => dest.DatEvento, src => src.DAT_EVENTO)
                .Map<decimal, decimal>(dest => dest.NuQtdAplicada, src => src.NU_QTD_APLICADA)
                .Map<decimal?, decimal?>(dest => dest.NuVolumeCalda, src => src.NU_VOLUME_CALDA)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            
            // Pest and disease form: in addition to the keys and quantities, TIPO_CONTROLE is
            // copied as the same TipoControleEnum type, so no conversion between enum values
            // happens here.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.PragaDoencaDto, Domain.Entities.ProdutivoCafeicultura.PragaDoenca>.NewConfig()
                .Map<int?, int?>(dest => dest.CodPragaDoenca, src => src.COD_PRAGA_DOENCA)
                .Map<int, int>(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
                .Map<int, int>(dest => dest.CodProdutoInt, src => src.COD_PRODUTO)
                .Map<int?, int?>(dest => dest.CodSafraInt, src => src.COD_SAFRA)
                .Map<string, string>(dest => dest.DscPraga, src => src.DSC_PRAGA)
                .Map<DateTime, DateTime>(dest => dest.Referencia, src => src.REFERENCIA)
                .Map<DateTime, DateTime>(dest => dest.DatEvento, src => src.DAT_EVENTO)
                .Map<decimal, decimal>(dest => dest.Dose, src => src.DOSE)
                .Map<decimal?, decimal?>(dest => dest.NuVolumeCalda, src => src.NU_VOLUME_CALDA)
                .Map<Domain.Enumerators.TipoControleEnum, Domain.Enumerators.TipoControleEnum>(dest => dest.TipoControle, src => src.TIPO_CONTROLE)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            
            // Irrigation form: PERIODO is declared as char on the DTO side and string on the
            // entity side, so Mapster converts the single character into a string, for example 'M'
            // becomes "M". Frequency, volume and watering time are plain decimals.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.IrrigacaoDto, Domain.Entities.ProdutivoCafeicultura.Irrigacao>.NewConfig()
                .Map<int?, int?>(dest => dest.CodIrrigacao, src => src.COD_IRRIGACAO)
                .Map<int, int>(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
                .Map<int?, int?>(dest => dest.CodSafraInt, src => src.COD_SAFRA)
                .Map<decimal, decimal>(dest => dest.NuFrequencia, src => src.NU_FREQUENCIA)
                .Map<decimal, decimal>(dest => dest.NuVolume, src => src.NU_VOLUME)
                .Map<decimal, decimal>(dest => dest.TempoRega, src => src.TEMPO_REGA)
                .Map<string, char>(dest => dest.Periodo, src => src.PERIODO)
                .Map<DateTime, DateTime>(dest => dest.Referencia, src => src.REFERENCIA)
                .Map<string, string>(dest => dest.FlgManejoFlorada, src => src.FLG_MANEJO_FLORADA)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            
            // Pruning form: tipo and finalidade keys are required ints, and the description is
            // copied as text into DscFinalidadePoda alongside the key. QTDE feeds Qtd, and
            // TIPO_MDO is copied as the same TipoMdoEnum type.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.PodaDto, Domain.Entities.ProdutivoCafeicultura.Poda>.NewConfig()
                .Map<int?, int?>(dest => dest.CodPoda, src => src.COD_PODA)
                .Map<int?, int?>(dest => dest.CodSafraInt, src => src.COD_SAFRA)
                .Map<int, int>(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
                .Map<int, int>(dest => dest.CodTipoPodaInt, src => src.COD_TIPO_PODA)
                .Map<int, int>(dest => dest.CodFinalidadePodaInt, src => src.COD_FINALIDADE_PODA)
                .Map<DateTime, DateTime>(dest => dest.Referencia, src => src.REFERENCIA)
                .Map<DateTime, DateTime>(dest => dest.DatEvento, src => src.DAT_EVENTO)
                .Map<decimal, decimal>(dest => dest.Area, src => src.AREA)
                .Map<string, string>(dest => dest.DscFinalidadePoda, src => src.DSC_FINALIDADE)
                .Map<int, int>(dest => dest.Qtd, src => src.QTDE)
                .Map<Domain.Enumerators.TipoMdoEnum, Domain.Enumerators.TipoMdoEnum>(dest => dest.TipoMdo, src => src.TIPO_MDO)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            
            // Harvest form: the harvest-type key is a required int. Area, service count, volume,
            // days and litres are all non-nullable, so a form that omits them maps to 0 rather
            // than null.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.ColheitaDto, Domain.Entities.ProdutivoCafeicultura.Colheita>.NewConfig()
                .Map<int?, int?>(dest => dest.CodColheita, src => src.COD_COLHEITA)
                .Map<int, int>(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
                .Map<int, int>(dest => dest.CodTipoColheitaInt, src => src.COD_TIPO_COLHEITA)
                .Map<int?, int?>(dest => dest.CodSafraInt, src => src.COD_SAFRA)
                .Map<DateTime, DateTime>(dest => dest.Referencia, src => src.REFERENCIA)
                .Map<decimal, decimal>(dest => dest.AreaColhida, src => src.AREA_COLHIDA)
                .Map<int, int>(dest => dest.NuServico, src => src.NU_SERVICO)
                .Map<decimal, decimal>(dest => dest.VolColhido, src => src.VOL_COLHIDO)
                .Map<int, int>(dest => dest.NuDias, src => src.NU_DIAS)
                .Map<decimal, decimal>(dest => dest.LitrosColhido, src => src.LITROS_COLHIDO)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            
            // Post-harvest form: unlike the harvest form, the harvest quantities and the
            // post-harvest type key are nullable, so empty fields reach the entity as null.
            // Processing, drying and plot keys stay required.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.PosColheitaDto, Domain.Entities.ProdutivoCafeicultura.PosColheita>.NewConfig()
                .Map<int?, int?>(dest => dest.CodPosColheita, src => src.COD_POS_COLHEITA)
                .Map<int?, int?>(dest => dest.CodTipoPosColheitaInt, src => src.COD_TIPO_POS_COLHEITA)
                .Map<int, int>(dest => dest.CodCafeProcessamentoInt, src => src.COD_PROCESSAMENTO)
                .Map<int, int>(dest => dest.CodCafeSecagemInt, src => src.COD_SECAGEM)
                .Map<int, int>(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
                .Map<int?, int?>(dest => dest.CodSafraInt, src => src.COD_SAFRA)
                .Map<DateTime, DateTime>(dest => dest.Referencia, src => src.REFERENCIA)
                .Map<decimal?, decimal?>(dest => dest.AreaColhida, src => src.AREA_COLHIDA)
                .Map<int?, int?>(dest => dest.NuServico, src => src.NU_SERVICO)
                .Map<decimal?, decimal?>(dest => dest.VolColhido, src => src.VOL_COLHIDO)
                .Map<int?, int?>(dest => dest.NuDias, src => src.NU_DIAS)
                .Map<decimal?, decimal?>(dest => dest.NuLtColServ, src => src.NU_LT_COL_SERV)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            
            // Production form: only the plot key, optional season, reference date and the
            // NU_PRODUCAO amount are mapped explicitly, plus the shared Ativo and RowId rules.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.ProducaoDto, Domain.Entities.ProdutivoCafeicultura.Producao>.NewConfig()
                .Map<int?, int?>(dest => dest.CodProducao, src => src.COD_PRODUCAO)
                .Map<int, int>(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
                .Map<int?, int?>(dest => dest.CodSafraInt, src => src.COD_SAFRA)
                .Map<DateTime, DateTime>(dest => dest.Referencia, src => src.REFERENCIA)
                .Map<decimal, decimal>(dest => dest.NuProducao, src => src.NU_PRODUCAO)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            
            // Yield form: the harvested volume and the processed bag count are both copied as
            // decimals alongside the plot, season and reference date.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.RendimentoDto, Domain.Entities.ProdutivoCafeicultura.Rendimento>.NewConfig()
                .Map<int?, int?>(dest => dest.CodRendimento, src => src.COD_RENDIMENTO)
                .Map<int, int>(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
                .Map<int?, int?>(dest => dest.CodSafraInt, src => src.COD_SAFRA)
                .Map<DateTime, DateTime>(dest => dest.Referencia, src => src.REFERENCIA)
                .Map<decimal, decimal>(dest => dest.VolColhido, src => src.VOL_COLHIDO)
                .Map<decimal, decimal>(dest => dest.SacasBeneficiadas, src => src.SACAS_BENEFICIADAS)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            
            // Reverse of the rainfall mapping above: the same four fields come back from the
            // upper-case form members, with the shared Ativo and RowId rules added. The property
            // key stays nullable in both directions.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.ControlePluviometricoDto, Domain.Entities.ProdutivoCafeicultura.ControlePluviometrico>.NewConfig()
                .Map<int?, int?>(dest => dest.CodControlePluviometrico, src => src.COD_CONTROLE_PLUVIOMETRICO)
                .Map<DateTime, DateTime>(dest => dest.DatControle, src => src.DAT_CONTROLE)
                .Map<decimal, decimal>(dest => dest.Volume, src => src.VOLUME)
                .Map<int?, int?>(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
            
            // Sale form: unlike every other record form here, COD_SAFRA is mapped as a
            // non-nullable int, so a sale always carries a season key. A form that omits it yields
            // 0.
            TypeAdapterConfig<Dtos.ProdutivoCafeicultura.ComercializacaoDto, Domain.Entities.ProdutivoCafeicultura.Comercializacao>.NewConfig()
                .Map<int?, int?>(dest => dest.CodComercializacao, src => src.COD_COMERCIALIZACAO)
                .Map<int, int>(dest => dest.CodSafraInt, src => src.COD_SAFRA)
                .Map<int, int>(dest => dest.CodTalhaoInt, src => src.COD_TALHAO)
                .Map<int, int>(dest => dest.CodTipoCafeInt, src => src.COD_TIPO_CAFE)
                .Map<string, string>(dest => dest.LoteCafe, src => src.LOTE_CAFE)
                .Map<decimal, decimal>(dest => dest.NuVolumeCafe, src => src.NU_VOLUME_CAFE)
                .Map<decimal, decimal>(dest => dest.VlrUnitario, src => src.VLR_UNITARIO)
                .Map<DateTime, DateTime>(dest => dest.DatColheita, src => src.DAT_COLHEITA)
                .Map<DateTime, DateTime>(dest => dest.DatVenda, src => src.DAT_VENDA)
                .Map<bool, bool>(dest => dest.Ativo, src => true)
                .Map<Guid, Guid>(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
        }
    }
}
