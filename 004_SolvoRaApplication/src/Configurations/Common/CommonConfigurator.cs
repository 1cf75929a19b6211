/*
 * Registers Mapster mapping rules in the global TypeAdapterConfig, mostly for turning domain
 * entities into return DTOs and once for turning a DTO back into an entity. Configure calls one
 * private method per type pair. Each method starts with NewConfig for its pair, which clears any
 * earlier settings for that pair, and may then add Map or Ignore rules. Most rules send an
 * entity's Cod…Navigation property into a DTO property with a shorter name, which Mapster's name
 * matching would not link on its own. Configure has to run before the first mapping that relies on
 * these rules.
 */
using System;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.FluxoCaixa;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Cultura;
using SolvoRa.Application.Dtos.FluxoCaixa;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;

namespace SolvoRa.Application.Configurations.Common
{
    /// <summary>
    /// Holds no state of its own; every rule it creates lives in Mapster's global settings, so any
    /// Adapt call that uses those settings sees them.
    /// </summary>
    internal static class CommonConfigurator
    {
        /// <summary>
        /// The calls write to separate type pairs, so their order does not change the result.
        /// Running Configure a second time gives the same rules again, because each NewConfig drops
        /// the old rules for its pair before the new ones are added.
        /// </summary>
        public static void Configure()
        {
            ConfigureFluxoCaixaDto();
            ConfigureAtividadePropriedadeReturnDto();
            ConfigureEscolaridadeReturnDto();
            ConfigureAtividadeIndicadorReturnDto();
            ConfigureAtividadeCulturaReturnDto();
            ConfigureAtividadeItemReturnDto();
            ConfigureAtividadeSubGrupoReturnDto();
            ConfigureCategoriaReturnDto();
            ConfigureProjetoReturnDto();
            ConfigureTipoCampoReturnDto();
            ConfigureIndicadorConfigReturnDto();
            ConfigureTipoColunaReturnDto();
            ConfigureSituacaoRelVisitaReturnDto();
            ConfigureVisitaCalendarioReturnDto();
            ConfigureAnaliseConsistenciaReturnDto();
            ConfigureItemDetalheReturnDto();
            ConfigureItemReturnDto();
            ConfigureColunaReturnDto();
            ConfigureGrupoReturnDto();
            ConfigureSubGrupoReturnDto();
            ConfigureUsuarioCategoriaReturnDto();
            ConfigureConversaoReturnDto();
            ConfigureRacaReturnDto();
            ConfigureIndicadorReturnDto();
            ConfigureTelefoneReturnDto();
            ConfigureEmpresaReturnDto();
            ConfigureUnidadeMedidaReturnDto();
            ConfigureTipoTelefoneReturnDto();
            ConfigureTipoFuncaoReturnDto();
            ConfigureEstadoCivilReturnDto();
            ConfigureTipoIrrigacaoReturnDto();
            ConfigureAtividadeReturnDto();
            ConfigureFormacaoAcademicaReturnDto();
            
            // This is the one pair here that maps from a DTO to an entity.
            ConfigureFormacaoAcademicaDto();
        }
        
        private static void ConfigureFluxoCaixaDto()
        {
            // A NewConfig with no rules still registers the pair with cleared settings. Its
            // properties are then matched by name alone.
            TypeAdapterConfig<FluxoCaixa, FluxoCaixaDto>.NewConfig();
        }

        private static void ConfigureAtividadePropriedadeReturnDto()
        {
            // Atividade also maps to AtividadeReturnDto further down. Mapster keeps settings per
            // source and destination pair, so the rules for one DTO never affect the other.
            TypeAdapterConfig<Atividade, AtividadePropriedadeReturnDto>.NewConfig();
        }
        
        private static void ConfigureEscolaridadeReturnDto()
        {
            // The navigation properties and the DTO properties have different names, so without
            // these Map rules Usuario and FormacaoAcademica would stay unset.
            TypeAdapterConfig<Escolaridade, EscolaridadeReturnDto>.NewConfig()
                .Map(dest => dest.Usuario, src => src.CodUsuarioNavigation)
                .Map(dest => dest.FormacaoAcademica, src => src.CodFormacaoAcademicaNavigation);
        }
        
        private static void ConfigureAtividadeIndicadorReturnDto()
        {
            // AtividadeIndicador, AtividadeCultura, AtividadeItem and AtividadeSubGrupo follow the
            // same shape. Each is a link between an activity and one other record, and both ends
            // are pulled in from their navigation properties.
            TypeAdapterConfig<AtividadeIndicador, AtividadeIndicadorReturnDto>.NewConfig()
                .Map(dest => dest.Indicador, src => src.CodIndicadorNavigation)
                .Map(dest => dest.Atividade, src => src.CodAtividadeNavigation);
        }
        
        private static void ConfigureAtividadeCulturaReturnDto()
        {
            TypeAdapterConfig<AtividadeCultura, AtividadeCulturaReturnDto>.NewConfig()
                .Map(dest => dest.Cultura, src => src.CodCulturaNavigation)
                .Map(dest => dest.Atividade, src => src.CodAtividadeNavigation);
        }
        
        private static void ConfigureAtividadeItemReturnDto()
        {
            TypeAdapterConfig<AtividadeItem, AtividadeItemReturnDto>.NewConfig()
                .Map(dest => dest.Item, src => src.CodItemNavigation)
                .Map(dest => dest.Atividade, src => src.CodAtividadeNavigation);
        }
        
        private static void ConfigureAtividadeSubGrupoReturnDto()
        {
            TypeAdapterConfig<AtividadeSubGrupo, AtividadeSubGrupoReturnDto>.NewConfig()
                .Map(dest => dest.SubGrupo, src => src.CodSubGrupoNavigation)
                .Map(dest => dest.Atividade, src => src.CodAtividadeNavigation);
        }
        
        private static void ConfigureCategoriaReturnDto()
        {
            TypeAdapterConfig<Categoria, CategoriaReturnDto>.NewConfig();
        }
        
        private static void ConfigureProjetoReturnDto()
        {
            TypeAdapterConfig<Projeto, ProjetoReturnDto>.NewConfig();
        }
        
        private static void ConfigureTipoCampoReturnDto()
        {
            TypeAdapterConfig<TipoCampo, TipoCampoReturnDto>.NewConfig();
        }
        
        private static void ConfigureIndicadorConfigReturnDto()
        {
            // Subgroup, group and item each have an In navigation and a Not navigation. These are
            // separate entity properties, and each gets its own rule, so both sides of a pair land
            // in separate DTO properties. A null navigation gives a null in the matching DTO
            // property.
            TypeAdapterConfig<IndicadorConfig, IndicadorConfigReturnDto>.NewConfig()
                .Map(dest => dest.Indicador, src => src.CodIndicadorNavigation)
                .Map(dest => dest.SubgrupoIn, src => src.CodSubgrupoInNavigation)
                .Map(dest => dest.SubgrupoNot, src => src.CodSubgrupoNotNavigation)
                .Map(dest => dest.GrupoIn, src => src.CodGrupoInNavigation)
                .Map(dest => dest.GrupoNot, src => src.CodGrupoNotNavigation)
                .Map(dest => dest.ItemIn, src => src.CodItemInNavigation)
                .Map(dest => dest.ItemNot, src => src.CodItemNotNavigation)
                .Map(dest => dest.Atividade, src => src.CodAtividadeNavigation);
        }
        
        private static void ConfigureTipoColunaReturnDto()
        {
            TypeAdapterConfig<TipoColuna, TipoColunaReturnDto>.NewConfig();
        }
        
        private static void ConfigureSituacaoRelVisitaReturnDto()
        {
            TypeAdapterConfig<SituacaoRelVisita, SituacaoRelVisitaReturnDto>.NewConfig();
        }
        
        private static void ConfigureVisitaCalendarioReturnDto()
        {
            // Only the property is renamed here. Every other field of the visit uses default name
            // matching.
            TypeAdapterConfig<VisitaCalendario, VisitaCalendarioReturnDto>.NewConfig()
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation);
        }
        
        private static void ConfigureAnaliseConsistenciaReturnDto()
        {
            // A consistency analysis can point to an item, a column and a subgroup, and all three
            // are taken from navigations.
            TypeAdapterConfig<AnaliseConsistencia, AnaliseConsistenciaReturnDto>.NewConfig()
                .Map(dest => dest.Item, src => src.CodItemNavigation)
                .Map(dest => dest.Coluna, src => src.CodColunaNavigation)
                .Map(dest => dest.SubGrupo, src => src.CodSubGrupoNavigation);
        }
        
        private static void ConfigureItemDetalheReturnDto()
        {
            // Both navigations lead to an item row. CodItemNavigation fills Item and
            // CodItemPrincipalNavigation fills ItemPrincipal, and mixing the two up would swap the
            // detail item with its main item.
            TypeAdapterConfig<ItemDetalhe, ItemDetalheReturnDto>.NewConfig()
                .Map(dest => dest.Item, src => src.CodItemNavigation)
                .Map(dest => dest.ItemPrincipal, src => src.CodItemPrincipalNavigation);
        }
        
        private static void ConfigureItemReturnDto()
        {
            // Coluna, defined below, uses the same SubGrupo rule shape, adding TipoColuna in place
            // of UnidadeMedida.
            TypeAdapterConfig<Item, ItemReturnDto>.NewConfig()
                .Map(dest => dest.SubGrupo, src => src.CodSubGrupoNavigation)
                .Map(dest => dest.UnidadeMedida, src => src.CodUnidadeMedidaNavigation);
        }
        
        private static void ConfigureColunaReturnDto()
        {
            TypeAdapterConfig<Coluna, ColunaReturnDto>.NewConfig()
                .Map(dest => dest.SubGrupo, src => src.CodSubGrupoNavigation)
                .Map(dest => dest.TipoColuna, src => src.CodTipoColunaNavigation);
        }
        
        private static void ConfigureGrupoReturnDto()
        {
            TypeAdapterConfig<Grupo, GrupoReturnDto>.NewConfig();
        }
        
        private static void ConfigureSubGrupoReturnDto()
        {
            TypeAdapterConfig<SubGrupo, SubGrupoReturnDto>.NewConfig()
                .Map(dest => dest.Grupo, src => src.CodGrupoNavigation);
        }
        
        private static void ConfigureUsuarioCategoriaReturnDto()
        {
            TypeAdapterConfig<UsuarioCategoria, UsuarioCategoriaReturnDto>.NewConfig();
        }
        
        private static void ConfigureConversaoReturnDto()
        {
            TypeAdapterConfig<Conversao, ConversaoReturnDto>.NewConfig()
                .Map(dest => dest.UnidadeMedida, src => src.CodUnidadeMedidaNavigation);
        }
        
        private static void ConfigureRacaReturnDto()
        {
            TypeAdapterConfig<Raca, RacaReturnDto>.NewConfig();
        }
        
        private static void ConfigureIndicadorReturnDto()
        {
            // DscUnidadeMedida has the same name on both sides, so its rule gives the same result
            // as name matching. Ignoring AtividadeIndicadors leaves that DTO collection unset, so
            // an indicator's DTO carries none of its activity links. Mapping those links would
            // also step back into the AtividadeIndicador rule above, which maps each link's
            // Indicador.
            TypeAdapterConfig<Indicador, IndicadorReturnDto>.NewConfig()
                .Map(dest => dest.UnidadeMedida, src => src.CodUnidadeMedidaNavigation)
                .Map(dest => dest.DscUnidadeMedida, src => src.DscUnidadeMedida)
                .Ignore(dest => dest.AtividadeIndicadors);
        }
        
        private static void ConfigureTelefoneReturnDto()
        {
            // The phone's type and its owner both come from navigations. Any other phone field is
            // copied by name.
            TypeAdapterConfig<Telefone, TelefoneReturnDto>.NewConfig()
                .Map(dest => dest.TipoTelefone, src => src.CodTipoTelefoneNavigation)
                .Map(dest => dest.Usuario, src => src.CodUsuarioNavigation);
        }
        
        private static void ConfigureEmpresaReturnDto()
        {
            TypeAdapterConfig<Empresa, EmpresaReturnDto>.NewConfig();
        }
        
        private static void ConfigureUnidadeMedidaReturnDto()
        {
            // The entity's collection Conversaos feeds the DTO's Conversao list; the names differ,
            // so without this rule the list would stay unset. Each element is shaped by the
            // Conversao rule, which also maps that element's UnidadeMedida back to a unit; MaxDepth
            // leaves that second unit null, so the unit-conversion loop ends there.
            TypeAdapterConfig<UnidadeMedida, UnidadeMedidaReturnDto>.NewConfig()
                .Map(dest => dest.Conversao, src => src.Conversaos).MaxDepth(2);
        }
        
        private static void ConfigureTipoTelefoneReturnDto()
        {
            TypeAdapterConfig<TipoTelefone, TipoTelefoneReturnDto>.NewConfig();
        }

        private static void ConfigureTipoFuncaoReturnDto()
        {
            TypeAdapterConfig<TipoFuncao, TipoFuncaoReturnDto>.NewConfig();
        }

        private static void ConfigureEstadoCivilReturnDto()
        {
            TypeAdapterConfig<EstadoCivil, EstadoCivilReturnDto>.NewConfig();
        }

        private static void ConfigureTipoIrrigacaoReturnDto()
        {
            TypeAdapterConfig<TipoIrrigacao, TipoIrrigacaoReturnDto>.NewConfig();
        }
        
        private static void ConfigureAtividadeReturnDto()
        {
            // Source and destination share the name RowId, so this explicit rule matches what
            // default matching would already do.
            TypeAdapterConfig<Atividade, AtividadeReturnDto>.NewConfig()
                .Map(dest => dest.RowId, src => src.RowId);
        }
        
        private static void ConfigureFormacaoAcademicaReturnDto()
        {
            // The same entity is mapped to two DTO shapes, a full one and a grid one. Each is
            // registered on its own and copies matching property names.
            TypeAdapterConfig<FormacaoAcademica, FormacaoAcademicaReturnDto>.NewConfig();
            
            TypeAdapterConfig<FormacaoAcademica, FormacaoAcademicaReturnGridDto>.NewConfig();
        }

        private static void ConfigureFormacaoAcademicaDto()
        {
            // Each DTO property is written in upper snake case, which does not match the entity's
            // Pascal case names, so every field is mapped by hand. Entity properties that no rule
            // names are matched by name alone.
            TypeAdapterConfig<FormacaoAcademicaDto, FormacaoAcademica>.NewConfig()
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.CodFormacaoAcademica, src => src.COD_FORMACAO_ACADEMICA)
                .Map(dest => dest.DscFormacaoAcademica, src => src.DSC_FORMACAO_ACADEMICA)
                .Map(dest => dest.NuOrdem, src => src.NU_ORDEM)
                .Map(dest => dest.StAtivo, src => src.ST_ATIVO)
                .Map(dest => dest.RowId, src => src.RowId == Guid.Empty ? Guid.NewGuid() : src.RowId);
        }
    }
}
