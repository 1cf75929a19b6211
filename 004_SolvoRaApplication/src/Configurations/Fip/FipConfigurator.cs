/*
 * Registers Mapster mappings for the Fip entities in two directions. The first direction turns
 * entities into ReturnDto shapes, filling nested DTO properties from the entities' navigation
 * properties. The second direction turns upper-snake-case import DTOs into entities, marking each
 * one active and making sure it has a RowId. Each TypeAdapterConfig<TSource,
 * TDestination>.NewConfig() call writes to Mapster's global settings, so Configure must run before
 * any Adapt call for these type pairs. Without it, Mapster falls back to plain name matching,
 * which leaves the renamed members at their defaults.
 */
using SolvoRa.Domain.Entities.Fip;
using Mapster;
using SolvoRa.Application.Dtos.Fip;

namespace SolvoRa.Application.Configurations.Fip
{
    /// <summary>
    /// Holds only the static Configure method and no state; every registration lands in Mapster's
    /// shared global configuration rather than in this class.
    /// </summary>
    internal static class FipConfigurator
    {
        /// <summary>
        /// NewConfig discards any earlier settings for the same source and destination pair, so
        /// calling Configure twice leaves one set of rules in place. Members without a Map call
        /// still follow Mapster's name-matching convention. That is why the Status Recomendação,
        /// Classificacao and Grupo Recomendacao return configs carry no Map calls and copy only
        /// same-named members. FipArea has two separate destination pairs. For the dropdown DTO,
        /// the only rule is CodArea ← CodFipArea, because those names differ. In the Estrategia
        /// return config, the nested FipEstrategia is filled from the parent navigation,
        /// CodEstrategiaPaiNavigation. In the import configs, codes such as COD_GRUPO or COD_AREA
        /// go into the matching *Int key properties, while the navigation properties are left
        /// unset. Ativo is forced to true whatever the source holds. For RowId, a source RowId
        /// equal to Guid.Empty gets a fresh Guid.NewGuid(), and any other RowId is copied
        /// unchanged.
        /// </summary>
        public static void Configure()
        {
            //Atividade Realizada
            TypeAdapterConfig<FipAtividadeRealizada, FipAtividadeRealizadaReturnDto>
                .NewConfig()
                .Map(dest => dest.FipArea, src => src.CodFipAreaNavigation)
                .Map(dest => dest.FipTipoAtividade, src => src.CodTipoAtividadeNavigation);

            //Tipo Atividade
            TypeAdapterConfig<FipTipoAtividade, FipTipoAtividadeReturnDto>
                .NewConfig()
                .Map(dest => dest.FipClassificacao, src => src.CodClassificacaoNavigation);

            //Historico Poligono
            TypeAdapterConfig<FipHisPoligono, FipHisPoligonoReturnDto>
                .NewConfig()
                .Map(dest => dest.FipArea, src => src.CodFipAreaNavigation)
                .Map(dest => dest.FipPoligono, src => src.CodFipPoligonoNavigation)
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation);

            //Poligono
            TypeAdapterConfig<FipPoligono, FipPoligonoReturnDto>
                .NewConfig()
                .Map(dest => dest.FipArea, src => src.CodFipAreaNavigation)
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation);

            //Recomendação
            TypeAdapterConfig<FipRecomendacao, FipRecomendacaoReturnDto>
                .NewConfig()
                .Map(dest => dest.FipArea, src => src.CodAreaNavigation)
                .Map(dest => dest.FipStatusRecomendacao, src => src.CodStatusNavigation)
                .Map(dest => dest.FipSubGrupoRecomendacao, src => src.CodSubgrupoRecomendacaoNavigation);

            //Status Recomendação
            TypeAdapterConfig<FipStatusRecomendacao, FipStatusRecomendacaoReturnDto>
                .NewConfig();

            //Area Estragégia
            TypeAdapterConfig<FipAreaEstrategia, FipAreaEstrategiaReturnDto>
                .NewConfig()
                .Map(dest => dest.FipArea, src => src.CodAreaNavigation)
                .Map(dest => dest.FipEstrategia, src => src.CodEstrategiaNavigation);

            //Area
            TypeAdapterConfig<FipArea, FipAreaReturnDto>
                .NewConfig()
                .Map(dest => dest.FipClassificacao, src => src.CodClassificacaoNavigation)
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation);

            //Area DropDown
            TypeAdapterConfig<FipArea, FipAreaDropDownReturnDto>
                .NewConfig()
                .Map(dest => dest.CodArea, src => src.CodFipArea);

            //Estrategia
            TypeAdapterConfig<FipEstrategia, FipEstrategiaReturnDto>
                .NewConfig()
                .Map(dest => dest.FipClassificacao, src => src.CodClassificacaoNavigation)
                .Map(dest => dest.FipEstrategia, src => src.CodEstrategiaPaiNavigation);

            //Classificacao
            TypeAdapterConfig<FipClassificacao, FipClassificacaoReturnDto>
                .NewConfig();

            //SubGrupo Recomendacao
            TypeAdapterConfig<FipSubGrupoRecomendacao, FipSubGrupoRecomendacaoReturnDto>
                .NewConfig()
                .Map(dest => dest.FipGrupoRecomendacao, src => src.CodGrupoNavigation);

            //Grupo Recomendacao
            TypeAdapterConfig<FipGrupoRecomendacao, FipGrupoRecomendacaoReturnDto>
                .NewConfig();

            //Grupo Recomendacao Import
            TypeAdapterConfig<FipGrupoRecomendacaoDto, FipGrupoRecomendacao>
                .NewConfig()
                .Map(dest => dest.CodFipGrupoRecomendacao, src => src.COD_GRUPO_RECOMENDACAO)
                .Map(dest => dest.NmGrupo, src => src.NM_GRUPO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            //SubGrupo Recomendacao Import
            TypeAdapterConfig<FipSubGrupoRecomendacaoDto, FipSubGrupoRecomendacao>
                .NewConfig()
                .Map(dest => dest.CodFipSubGrupoRecomendacao, src => src.COD_SUBGRUPO_RECOMENDACAO)
                .Map(dest => dest.NmSubGrupo, src => src.NM_SUBGRUPO)
                .Map(dest => dest.CodFipGrupoRecomendacaoInt, src => src.COD_GRUPO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            //Classificacao
            TypeAdapterConfig<FipClassificacaoDto, FipClassificacao>
                .NewConfig()
                .Map(dest => dest.CodFipClassificacao, src => src.COD_CLASSIFICACAO)
                .Map(dest => dest.DscClassificacao, src => src.DSC_CLASSIFICACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            //Estrategia
            TypeAdapterConfig<FipEstrategiaDto, FipEstrategia>
                .NewConfig()
                .Map(dest => dest.CodFipEstrategia, src => src.COD_ESTRATEGIA)
                .Map(dest => dest.CodClassificacaoInt, src => src.COD_CLASSIFICACAO)
                .Map(dest => dest.CodEstrategiaPaiInt, src => src.COD_ESTRATEGIA_PAI)
                .Map(dest => dest.DscEstrategia, src => src.DSC_ESTRATEGIA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            //Area
            TypeAdapterConfig<FipAreaDto, FipArea>
                .NewConfig()
                .Map(dest => dest.CodFipArea, src => src.COD_AREA)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.CodFipClassificacaoInt, src => src.COD_CLASSIFICACAO)
                .Map(dest => dest.CodTipoArea, src => src.COD_TIPO_AREA)
                .Map(dest => dest.NmArea, src => src.NM_AREA)
                .Map(dest => dest.NuArea, src => src.NU_AREA)
                .Map(dest => dest.NmArquivoOriginal, src => src.NM_ARQUIVO_ORIGINAL)
                .Map(dest => dest.NmArquivoNormalizado, src => src.NM_ARQUIVO_NORMALIZADO)
                .Map(dest => dest.FlgDownload, src => src.FLG_DOWNLOAD)
                .Map(dest => dest.FlgUpload, src => src.FLG_UPLOAD)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            //Area Estratégia
            TypeAdapterConfig<FipAreaEstrategiaDto, FipAreaEstrategia>
                .NewConfig()
                .Map(dest => dest.CodFipAreaEstrategia, src => src.COD_AREA_ESTRATEGIA)
                .Map(dest => dest.CodFipAreaInt, src => src.COD_AREA)
                .Map(dest => dest.CodFipEstrategiaInt, src => src.COD_ESTRATEGIA)
                .Map(dest => dest.FlgRecomendacao, src => src.FLG_RECOMENDACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            //Status Recomendação
            TypeAdapterConfig<FipStatusRecomendacaoDto, FipStatusRecomendacao>
                .NewConfig()
                .Map(dest => dest.CodFipStatusRecomendacao, src => src.COD_STATUS)
                .Map(dest => dest.DscStatus, src => src.DSC_STATUS)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            //Recomendação
            TypeAdapterConfig<FipRecomendacaoDto, FipRecomendacao>
                .NewConfig()
                .Map(dest => dest.CodFipRecomendacao, src => src.COD_RECOMENDACAO)
                .Map(dest => dest.CodFipAreaInt, src => src.COD_AREA)
                .Map(dest => dest.CodFipStatusRecomendacaoInt, src => src.COD_STATUS)
                .Map(dest => dest.CodFipSubGrupoRecomendacaoInt, src => src.COD_SUBGRUPO_RECOMENDACAO)
                .Map(dest => dest.DscRecomendacao, src => src.DSC_RECOMENDACAO)
                .Map(dest => dest.DatRecomendacao, src => src.DAT_RECOMENDACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            //Poligono
            TypeAdapterConfig<FipPoligonoDto, FipPoligono>
                .NewConfig()
                .Map(dest => dest.CodFipPoligono, src => src.COD_FIP_POLIGONO)
                .Map(dest => dest.CodFipAreaInt, src => src.COD_FIP_AREA)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.FeatureJson, src => src.FEATURE_JSON)
                .Map(dest => dest.KmlFileData, src => src.KML_FILE_DATA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            //History Poligono
            TypeAdapterConfig<FipHisPoligonoDto, FipHisPoligono>
                .NewConfig()
                .Map(dest => dest.CodFipHisPoligono, src => src.COD_FIP_HIS_POLIGONO)
                .Map(dest => dest.CodFipPoligonoInt, src => src.COD_FIP_POLIGONO)
                .Map(dest => dest.CodFipAreaInt, src => src.COD_FIP_AREA)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.FeatureJson, src => src.FEATURE_JSON)
                .Map(dest => dest.KmlFileData, src => src.KML_FILE_DATA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            //Tipo Atividade Realizada
            TypeAdapterConfig<FipTipoAtividadeDto, FipTipoAtividade>
                .NewConfig()
                .Map(dest => dest.CodFipTipoAtividade, src => src.COD_TIPO_ATIVIDADE)
                .Map(dest => dest.CodFipClassificacaoInt, src => src.COD_CLASSIFICACAO)
                .Map(dest => dest.NmTipoAtividade, src => src.NM_TIPO_ATIVIDADE)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            //Atividade Realizada
            TypeAdapterConfig<FipAtividadeRealizadaDto, FipAtividadeRealizada>
                .NewConfig()
                .Map(dest => dest.CodFipAtividadeRealizada, src => src.COD_ATIVIDADE_REALIZADA)
                .Map(dest => dest.CodFipTipoAtividadeInt, src => src.COD_TIPO_ATIVIDADE)
                .Map(dest => dest.CodFipAreaInt, src => src.COD_FIP_AREA)
                .Map(dest => dest.DscObservacao, src => src.DSC_OBSERVACAO)
                .Map(dest => dest.DatAtividade, src => src.DAT_ATIVIDADE)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        }
    }
}
