/*
 * Registers Mapster mappings in the global settings between planning-related DTOs, requests and
 * domain entities, in both directions. The inbound mappings (DTO or request to entity) copy
 * upper-snake-case source fields onto Pascal-case entity properties, always set Ativo to true, and
 * give RowId a fresh Guid when the source carries Guid.Empty. The outbound mappings (entity to
 * return DTO) mostly rely on Mapster's name matching. A few also route navigation properties into
 * nested DTO members, and the plan's dates lose their time part. Configure has to run before any
 * Adapt call for these type pairs, or those calls fall back to plain convention mapping.
 */
using Mapster;
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Requests.Planejamento;
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Application.Dtos.Tipo;
using SolvoRa.Application.Dtos.Atividade;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Dtos.Referencia;
using SolvoRa.Application.Dtos.Common;

namespace SolvoRa.Application.Configurations.Planejamento
{
    /// <summary>
    /// Holds no state; all effects of Configure land in Mapster's global TypeAdapterConfig.
    /// </summary>
    internal static class PlanejamentoConfigurator
    {
        /// <summary>
        /// Each NewConfig call replaces any earlier configuration for the same source and
        /// destination pair, so calling this again resets these pairs rather than stacking rules.
        /// Properties not named in a Map call are still copied by matching names.
        /// </summary>
        public static void Configure()
        {
            // Only Ativo and RowId are set explicitly here; every other entity property is filled
            // by name matching from the return DTO. RowId example: a source RowId of Guid.Empty
            // yields a new random Guid, while any other value passes through unchanged, so an
            // existing row keeps its identity.
            TypeAdapterConfig<PlanejamentoJustificativaReturnDto, Domain.Entities.Planejamento.PlanejamentoJustificativa>.NewConfig()

                 // Propriedades simples
                 .Map(dest => dest.Ativo, src => true)
                // Propriedades especiais
                 .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);


            // Converts an incoming plan request into the entity with the same Ativo and RowId
            // rules. Field names in the request are not remapped here, so they must already match
            // the entity property names to be copied.
            TypeAdapterConfig<PlanejamentoRequest, Domain.Entities.Planejamento.Planejamento>.NewConfig()

                // Propriedades simples
                .Map(dest => dest.Ativo, src => true)
                // Propriedades especiais
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The lookup code and description are renamed explicitly because the DTO's
            // upper-snake-case names would not match the entity's Pascal-case names by convention.
            TypeAdapterConfig<SituacaoPlanejamentoDto, Domain.Entities.Planejamento.SituacaoPlanejamento>.NewConfig()

                // Propriedades simples
               .Map(dest => dest.CodSituacaoPlanejamento, src => src.COD_SITUACAO_PLANEJAMENTO)
                .Map(dest => dest.DscSituacaoPlanejamento, src => src.DSC_SITUACAO_PLANEJAMENTO)
                .Map(dest => dest.Ativo, src => true)
                // Propriedades especiais
                 .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);


            // Foreign keys from the DTO land on the entity's properties ending in Int, not on
            // navigation objects, so no related entities are loaded or created by this mapping.
            // The unit-of-measure key is read from CD_UNIDADE_MEDIDA in this DTO.
            TypeAdapterConfig<PlanejamentoDto, Domain.Entities.Planejamento.Planejamento>.NewConfig()

                // Propriedades simples
                .Map(dest => dest.CodPlanejamento, src => src.COD_PLANEJAMENTO)
                .Map(dest => dest.DatInicial, src => src.DAT_INICIAL)
                .Map(dest => dest.DatFinal, src => src.DAT_FINAL)
                .Map(dest => dest.CodSituacaoPlanejamentoInt, src => src.COD_SITUACAO_PLANEJAMENTO)
                .Map(dest => dest.CodAtividadeInt, src => src.COD_ATIVIDADE)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.CodProjetoInt, src => src.COD_PROJETO)
                .Map(dest => dest.CodTecnicoInt, src => src.COD_TECNICO)
                .Map(dest => dest.CodProdutorInt, src => src.COD_PRODUTOR)
                .Map(dest => dest.CodTalhaoCulturaInt, src => src.COD_TALHAO_CULTURA)
                .Map(dest => dest.CodUnidadeMedidaInt, src => src.CD_UNIDADE_MEDIDA)
                .Map(dest => dest.NuAreaCultivada, src => src.NU_AREA_CULTIVADA)
                .Map(dest => dest.NuProdutividadeEsperada, src => src.NU_PRODUTIVIDADE_ESPERADA)
                .Map(dest => dest.NuPrecoEstimadoVenda, src => src.NU_PRECO_ESTIMADO_VENDA)
                .Map(dest => dest.NuCustoTotalMedioHa, src => src.NU_CUSTO_TOTAL_MEDIO_HA)
                .Map(dest => dest.NuCorrespondeQtdKg, src => src.NU_CORRESPONDE_QTD_KG)
                .Map(dest => dest.Ativo, src => true)
                // Propriedades especiais
                 .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // This is a second inbound mapping onto PlanejamentoJustificativa, separate from the
            // one for the return DTO. The plan link comes in only as the integer key
            // CodPlanejamentoInt.
            TypeAdapterConfig<PlanejamentoJustificativaDto, Domain.Entities.Planejamento.PlanejamentoJustificativa>.NewConfig()

                // Propriedades simples
                .Map(dest => dest.CodPlanejamentoJustificativa, src => src.COD_PLANEJAMENTO_JUSTIFICATIVA)
                .Map(dest => dest.DscJustificativa, src => src.DSC_JUSTIFICATIVA)
                .Map(dest => dest.DatJustificativa, src => src.DAT_JUSTIFICATIVA)
                .Map(dest => dest.CodPlanejamentoInt, src => src.COD_PLANEJAMENTO)
                .Map(dest => dest.Ativo, src => true)
                // Propriedades especiais
                 .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);


            // Maps a SWOT factor type lookup. Code and description are renamed, and Ativo and
            // RowId follow the shared rule.
            TypeAdapterConfig<TipoFatorSwotDto, Domain.Entities.Planejamento.TipoFatorSwot>.NewConfig()

                // Propriedades simples
                .Map(dest => dest.CodTipoFatorSwot, src => src.COD_TIPO_FATOR_SWOT)
                .Map(dest => dest.DscTipoFatorSwot, src => src.DSC_TIPO_FATOR_SWOT)
                .Map(dest => dest.Ativo, src => true)
                // Propriedades especiais
                 .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);


            // Although registered here, this targets the Atividade entity namespace. It links an
            // activity to an indicator through the two integer keys.
            TypeAdapterConfig<AtividadeIndicadorDto, Domain.Entities.Atividade.AtividadeIndicador>.NewConfig()

                // Propriedades simples
                .Map(dest => dest.CodAtividadeIndicador, src => src.COD_ATIVIDADE_INDICADOR)
                .Map(dest => dest.CodAtividadeInt, src => src.COD_ATIVIDADE)
                .Map(dest => dest.CodIndicadorInt, src => src.COD_INDICADOR)
                .Map(dest => dest.Ativo, src => true)
                // Propriedades especiais
                 .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // The creation DTO supplies only the description, so CodTipoAcao keeps whatever
            // default the entity gives it. This pair differs from the TipoAcaoDto pair below only
            // by source type.
            TypeAdapterConfig<CreateTipoAcaoDto, Domain.Entities.Planejamento.TipoAcao>.NewConfig()

                // Propriedades simples
                .Map(dest => dest.DscTipoAcao, src => src.DSC_TIPO_ACAO)
                .Map(dest => dest.Ativo, src => true)
                // Propriedades especiais
                 .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Unlike the creation mapping, this one carries the key and the owning property's
            // code. Its target is CodPropriedade, not a property ending in Int.
            TypeAdapterConfig<TipoAcaoDto, Domain.Entities.Planejamento.TipoAcao>.NewConfig()

                // Propriedades simples
                .Map(dest => dest.CodTipoAcao, src => src.COD_TIPO_ACAO)
                .Map(dest => dest.CodPropriedade, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.DscTipoAcao, src => src.DSC_TIPO_ACAO)
                .Map(dest => dest.Ativo, src => true)
                // Propriedades especiais
                 .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // Mirrors the PlanejamentoDto mapping field by field, plus its own history key and
            // CodPlanejamentoInt pointing back to the plan. Here the unit-of-measure key is read
            // from COD_UNIDADE_MEDIDA.
            TypeAdapterConfig<PlanejamentoHisDto, Domain.Entities.Planejamento.PlanejamentoHis>.NewConfig()

                // Propriedades simples
                .Map(dest => dest.CodPlanejamentoHis, src => src.COD_PLANEJAMENTO_HIS)
                .Map(dest => dest.CodPlanejamentoInt, src => src.COD_PLANEJAMENTO)
                .Map(dest => dest.DatInicial, src => src.DAT_INICIAL)
                .Map(dest => dest.DatFinal, src => src.DAT_FINAL)
                .Map(dest => dest.CodSituacaoPlanejamentoInt, src => src.COD_SITUACAO_PLANEJAMENTO)
                .Map(dest => dest.CodAtividadeInt, src => src.COD_ATIVIDADE)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.CodProjetoInt, src => src.COD_PROJETO)
                .Map(dest => dest.CodTecnicoInt, src => src.COD_TECNICO)
                .Map(dest => dest.CodProdutorInt, src => src.COD_PRODUTOR)
                .Map(dest => dest.CodTalhaoCulturaInt, src => src.COD_TALHAO_CULTURA)
                .Map(dest => dest.CodUnidadeMedidaInt, src => src.COD_UNIDADE_MEDIDA)
                .Map(dest => dest.NuAreaCultivada, src => src.NU_AREA_CULTIVADA)
                .Map(dest => dest.NuProdutividadeEsperada, src => src.NU_PRODUTIVIDADE_ESPERADA)
                .Map(dest => dest.NuPrecoEstimadoVenda, src => src.NU_PRECO_ESTIMADO_VENDA)
                .Map(dest => dest.NuCustoTotalMedioHa, src => src.NU_CUSTO_TOTAL_MEDIO_HA)
                .Map(dest => dest.NuCorrespondeQtdKg, src => src.NU_CORRESPONDE_QTD_KG)
                .Map(dest => dest.Ativo, src => true)
                // Propriedades especiais
                 .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);


            // FlgExecutado is copied as is. The meta and action-type links arrive as integer keys.
            TypeAdapterConfig<AcaoDto, Domain.Entities.Planejamento.Acao>.NewConfig()

                // Propriedades simples
                .Map(dest => dest.CodAcao, src => src.COD_ACAO)
                .Map(dest => dest.CodMetaInt, src => src.COD_META)
                .Map(dest => dest.CodTipoAcaoInt, src => src.COD_TIPO_ACAO)
                .Map(dest => dest.FlgExecutado, src => src.FLG_EXECUTADO)
                .Map(dest => dest.Ativo, src => true)
                // Propriedades especiais
                 .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // History counterpart of the Acao mapping. It adds the history key and CodAcaoInt
            // referencing the action.
            TypeAdapterConfig<AcaoHisDto, Domain.Entities.Planejamento.AcaoHis>.NewConfig()

                // Propriedades simples
                .Map(dest => dest.CodAcaoHis, src => src.COD_ACAO_HIS)
                .Map(dest => dest.CodAcaoInt, src => src.COD_ACAO)
                .Map(dest => dest.CodMetaInt, src => src.COD_META)
                .Map(dest => dest.CodTipoAcaoInt, src => src.COD_TIPO_ACAO)
                .Map(dest => dest.FlgExecutado, src => src.FLG_EXECUTADO)
                .Map(dest => dest.Ativo, src => true)
                // Propriedades especiais
                 .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // An empty configuration: ReferenciaReturnDto is filled from a plan purely by matching
            // property names.
            TypeAdapterConfig<SolvoRa.Domain.Entities.Planejamento.Planejamento, SolvoRa.Application.Dtos.Referencia.ReferenciaReturnDto>.NewConfig();

            // This and the next two outbound registrations add no rules. Members are copied by
            // name, and any DTO member with no same-named entity property stays at its default.
            TypeAdapterConfig<SolvoRa.Domain.Entities.Planejamento.AcaoHis, SolvoRa.Application.Dtos.Planejamento.AcaoHisReturnDto>.NewConfig();
            TypeAdapterConfig<SolvoRa.Domain.Entities.Planejamento.Acao, SolvoRa.Application.Dtos.Planejamento.AcaoReturnDto>.NewConfig();
            TypeAdapterConfig<SolvoRa.Domain.Entities.Planejamento.PlanejamentoHis, SolvoRa.Application.Dtos.Planejamento.PlanejamentoHisReturnDto>.NewConfig();

            // The related property entity is exposed under the DTO member Propriedade. Mapster
            // adapts it with whatever configuration exists for that nested type pair.
            TypeAdapterConfig<SolvoRa.Domain.Entities.Planejamento.TipoAcao, SolvoRa.Application.Dtos.Planejamento.TipoAcaoReturnDto>.NewConfig()
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation);
            // A pure name-matching registration for the SWOT type lookup, like the other empty
            // configurations here.
            TypeAdapterConfig<SolvoRa.Domain.Entities.Planejamento.TipoFatorSwot, SolvoRa.Application.Dtos.Planejamento.TipoFatorSwotReturnDto>.NewConfig();
            // Nests the related plan under Planejamento. If that plan is itself adapted to
            // PlanejamentoReturnDto, the plan mapping below applies to it as well.
            TypeAdapterConfig<SolvoRa.Domain.Entities.Planejamento.PlanejamentoJustificativa, SolvoRa.Application.Dtos.Planejamento.PlanejamentoJustificativaReturnDto>.NewConfig()
                .Map(dest => dest.Planejamento, src => src.CodPlanejamentoNavigation);
            // Dates are nullable on the entity. GetValueOrDefault turns null into the default
            // DateTime value, and .Date drops the time, so an afternoon timestamp becomes midnight
            // of the same day. Each navigation property is renamed to a nested DTO member, and a
            // null navigation leaves that member null.
            TypeAdapterConfig<SolvoRa.Domain.Entities.Planejamento.Planejamento, SolvoRa.Application.Dtos.Planejamento.PlanejamentoReturnDto>.NewConfig()
                .Map(dest => dest.DAT_INICIAL, src => src.DatInicial.GetValueOrDefault().Date)
                .Map(dest => dest.DAT_FINAL, src => src.DatFinal.GetValueOrDefault().Date)
                .Map(dest => dest.UnidadeMedida, src => src.CdUnidadeMedidaNavigation)
                .Map(dest => dest.TalhaoCultura, src => src.CodTalhaoCulturaNavigation)
                .Map(dest => dest.Produtor, src => src.CodProdutorNavigation)
                .Map(dest => dest.Tecnico, src => src.CodTecnicoNavigation)
                .Map(dest => dest.Projeto, src => src.CodProjetoNavigation)
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation)
                .Map(dest => dest.SituacaoPlanejamento, src => src.CodSituacaoPlanejamentoNavigation)
                .Map(dest => dest.Atividade, src => src.CodAtividadeNavigation);
            // Returns the situation lookup by name matching only, with no renamed members.
            TypeAdapterConfig<SolvoRa.Domain.Entities.Planejamento.SituacaoPlanejamento, SolvoRa.Application.Dtos.Planejamento.SituacaoPlanejamentoReturnDto>.NewConfig();


        }
    }
}
