/*
 * Registers Mapster mappings from the upper-case-column DTOs to their Isa domain entities. Each
 * pair copies its code columns and fields one by one, always sets Ativo to true whatever the
 * source holds, and keeps the DTO's RowId unless it is Guid.Empty, in which case a fresh Guid is
 * generated. The foreign-key columns of the DTOs land in the entities' properties ending in Int.
 * Configure has to run before any Adapt call between these types, or Mapster falls back to
 * matching by name.
 */
using SolvoRa.Application.Dtos.Isa;
using SolvoRa.Domain.Entities.Isa;
using Mapster;

namespace SolvoRa.Application.Configurations.Isa
{
    internal static class IsaConfigurator
    {
        /// <summary>
        /// Each NewConfig call registers its pair in Mapster's global settings and replaces any
        /// earlier setup for that pair, so calling this twice leaves the same mappings rather than
        /// stacking them.
        /// </summary>
        public static void Configure()
        {
            // The RowId rule is evaluated on every mapping, so adapting the same DTO twice with an
            // empty RowId yields two entities with different Guids; a DTO carrying a non-empty
            // RowId keeps it, letting an existing row be matched again.
            TypeAdapterConfig<IsaGuiaDto, IsaGuia>.NewConfig()
                .Map(dest => dest.CodIsaGuia, src => src.COD_GUIA)
                .Map(dest => dest.NmGuia, src => src.NM_GUIA)
                .Map(dest => dest.NumOrdem, src => src.NUM_ORDEM)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            // COD_GUIA becomes CodIsaGuiaInt, tying each question group to a guide by its code.
            TypeAdapterConfig<IsaGrupoPerguntaDto, IsaGrupoPergunta>.NewConfig()
                .Map(dest => dest.CodIsaGrupoPergunta, src => src.COD_GRUPO_PERGUNTA)
                .Map(dest => dest.CodIsaGuiaInt, src => src.COD_GUIA)
                .Map(dest => dest.NmGrupo, src => src.NM_GRUPO)
                .Map(dest => dest.NumOrdem, src => src.NUM_ORDEM)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            TypeAdapterConfig<IsaQuestionarioDto, IsaQuestionario>.NewConfig()
                .Map(dest => dest.CodIsaQuestionario, src => src.COD_QUESTIONARIO)
                .Map(dest => dest.NmQuestionario, src => src.NM_QUESTIONARIO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            // The link row takes both codes, COD_QUESTIONARIO into CodIsaQuestionarioInt and
            // COD_GUIA into CodIsaGuiaInt.
            TypeAdapterConfig<IsaQuestionarioGuiaDto, IsaQuestionarioGuia>.NewConfig()
                .Map(dest => dest.CodIsaQuestionarioGuia, src => src.COD_QUESTIONARIO_GUIA)
                .Map(dest => dest.CodIsaQuestionarioInt, src => src.COD_QUESTIONARIO)
                .Map(dest => dest.CodIsaGuiaInt, src => src.COD_GUIA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            // COD_GRUPO_PERGUNTA fills CodIsaGrupoPerguntaInt, and the DTO's COD_TIPO_PERGUNTA is
            // written to CodTipoColunaInt.
            TypeAdapterConfig<IsaPerguntaDto, IsaPergunta>.NewConfig()
                .Map(dest => dest.CodIsaPergunta, src => src.COD_PERGUNTA)
                .Map(dest => dest.CodIsaGrupoPerguntaInt, src => src.COD_GRUPO_PERGUNTA)
                .Map(dest => dest.CodTipoColunaInt, src => src.COD_TIPO_PERGUNTA)
                .Map(dest => dest.NuMeta, src => src.NU_META)
                .Map(dest => dest.NmPergunta, src => src.NM_PERGUNTA)
                .Map(dest => dest.DscAbreviacao, src => src.DSC_ABREVIACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            // Questionnaire items carry the questionnaire code, the question code and their
            // NUM_ORDEM.
            TypeAdapterConfig<IsaQuestionarioItemDto, IsaQuestionarioItem>.NewConfig()
                .Map(dest => dest.CodIsaQuestionarioItem, src => src.COD_QUESTIONARIO_ITEM)
                .Map(dest => dest.CodIsaQuestionarioInt, src => src.COD_QUESTIONARIO)
                .Map(dest => dest.CodIsaPerguntaInt, src => src.COD_PERGUNTA)
                .Map(dest => dest.NumOrdem, src => src.NUM_ORDEM)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            // Isa is fully qualified because the namespace SolvoRa.Application.Configurations.Isa
            // would otherwise shadow the entity name.
            TypeAdapterConfig<IsaDto, Domain.Entities.Isa.Isa>.NewConfig()
                .Map(dest => dest.CodIsa, src => src.COD_ISA)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.CodIsaQuestionarioInt, src => src.COD_QUESTIONARIO)
                .Map(dest => dest.DatAplicacao, src => src.DAT_APLICACAO)
                .Map(dest => dest.PrincipalCursoAgua, src => src.PRINCIPAL_CURSO_AGUA)
                .Map(dest => dest.NuModFiscRural, src => src.NU_MOD_FISC_RURAL)
                .Map(dest => dest.AreaTotArrend, src => src.AREA_TOT_ARREND)
                .Map(dest => dest.DesvioPadrao, src => src.DESVIO_PADRAO)
                .Map(dest => dest.IndiceSustentabilidade, src => src.INDICE_SUSTENTABILIDADE)
                .Map(dest => dest.NmArquivo, src => src.NM_ARQUIVO)
                .Map(dest => dest.FlgDownload, src => src.FLG_DOWNLOAD)
                .Map(dest => dest.FlgUpload, src => src.FLG_UPLOAD)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
            // Each answer row points at its Isa through COD_ISA and at the questionnaire item
            // through COD_QUESTIONARIO_ITEM, and copies the numeric answer, the text answer and
            // the answer date as given.
            TypeAdapterConfig<IsaItemDto, IsaItem>.NewConfig()
                .Map(dest => dest.CodIsaItem, src => src.COD_ISA_ITEM)
                .Map(dest => dest.CodIsaInt, src => src.COD_ISA)
                .Map(dest => dest.CodIsaQuestionarioItemInt, src => src.COD_QUESTIONARIO_ITEM)
                .Map(dest => dest.NuResposta, src => src.NU_RESPOSTA)
                .Map(dest => dest.TextResposta, src => src.TEXT_RESPOSTA)
                .Map(dest => dest.DatResposta, src => src.DAT_RESPOSTA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);
        }
    }
}
