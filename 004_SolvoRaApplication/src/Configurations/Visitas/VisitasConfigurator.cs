/*
 * Registers Mapster mapping rules that turn incoming visit-related DTOs into domain entities and
 * turn those entities back into return DTOs. On the inbound side, upper snake-case DTO fields are
 * paired with Pascal-case entity members, Ativo is forced to true, and an empty RowId is replaced
 * by a new Guid. On the outbound side, navigation properties are exposed under short names.
 * Configure must run before any Adapt call for these pairs. NewConfig replaces any earlier rules
 * held for the same pair in Mapster's global settings.
 */
using SolvoRa.Application.Dtos.Atividade;
using SolvoRa.Application.Dtos.Grupo;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Projeto;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;

namespace SolvoRa.Application.Configurations.Visitas
{
    /// <summary>
    /// Holds no state of its own; its one method writes into Mapster's global TypeAdapterConfig, so
    /// the rules it sets reach every adapter that uses the default settings.
    /// </summary>
    internal static class VisitasConfigurator
    {
        /// <summary>
        /// Each mapping is configured independently, so the order of the blocks does not matter. On
        /// every inbound mapping, Ativo is set to true no matter what the DTO carries. The
        /// CreateVisitaDto rule derives month and year from DAT_REFERENCIA, so a date in March
        /// yields NumMesReferencia 3. A CreateVisitaObservacaoDto with a null DAT_OBSERVACAO is
        /// stamped with BrasiliaTime.Now at mapping time. The RelVisitaIndicador rule regenerates
        /// its nullable RowId when it is null as well as when it is empty. Pairs registered without
        /// Map calls fall back on Mapster's name matching, and VisitaByMonthReturnDto gets its
        /// flags and title from methods on the entity.
        /// </summary>
        public static void Configure()
        {
            // CreateVisitaObservacaoDto -> VisitaObservacao
            TypeAdapterConfig<CreateVisitaObservacaoDto, VisitaObservacao>.NewConfig()
                .Map(dest => dest.CodVisitaColuna, src => src.COD_VISITA_COLUNA)
                .Map(dest => dest.DscObservacao, src => src.DSC_OBSERVACAO)
                .Map(dest => dest.DatObservacao, src => src.DAT_OBSERVACAO == null ? BrasiliaTime.Now : src.DAT_OBSERVACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // CreateVisitaDto -> Visita
            TypeAdapterConfig<CreateVisitaDto, Visita>.NewConfig()
                .Map(dest => dest.CodAtividade, src => src.COD_ATIVIDADE)
                .Map(dest => dest.CodProdutor, src => src.COD_PRODUTOR)
                .Map(dest => dest.CodProjeto, src => src.COD_PROJETO)
                .Map(dest => dest.CodPropriedade, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.DatReferencia, src => src.DAT_REFERENCIA)
                .Map(dest => dest.DatTerminoVisita, src => src.DAT_TERMINO_VISITA)
                .Map(dest => dest.DatVisita, src => src.DAT_VISITA)
                .Map(dest => dest.NumMesReferencia, src => src.DAT_REFERENCIA.Month)
                .Map(dest => dest.NumAnoReferencia, src => src.DAT_REFERENCIA.Year)
                .Map(dest => dest.FlgColetaDados, src => src.FLG_COLETA_DADOS)
                .Map(dest => dest.FlgRetorno, src => src.FLG_RETORNO)
                .Map(dest => dest.NuOrdemVisita, src => src.NU_ORDEM_VISITA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // VisitaDto -> Visita
            TypeAdapterConfig<VisitaDto, Visita>.NewConfig()
                .Map(dest => dest.CodVisita, src => src.COD_VISITA)
                .Map(dest => dest.NumMesReferencia, src => src.NUM_MES_REFERENCIA)
                .Map(dest => dest.NumAnoReferencia, src => src.NUM_ANO_REFERENCIA)
                .Map(dest => dest.Turno, src => src.TURNO)
                .Map(dest => dest.NuOrdemVisita, src => src.NU_ORDEM_VISITA)
                .Map(dest => dest.DscObservacao, src => src.DSC_OBSERVACAO)
                .Map(dest => dest.DatVisita, src => src.DAT_VISITA)
                .Map(dest => dest.DatCheckin, src => src.DAT_CHECKIN)
                .Map(dest => dest.DatCheckout, src => src.DAT_CHECKOUT)
                .Map(dest => dest.NuLatCheckin, src => src.NU_LAT_CHECKIN)
                .Map(dest => dest.NuLngCheckin, src => src.NU_LNG_CHECKIN)
                .Map(dest => dest.NuLatCheckout, src => src.NU_LAT_CHECKOUT)
                .Map(dest => dest.NuLngCheckout, src => src.NU_LNG_CHECKOUT)
                .Map(dest => dest.CodAtividadeInt, src => src.COD_ATIVIDADE)
                .Map(dest => dest.CodPropriedadeInt, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.CodProjetoInt, src => src.COD_PROJETO)
                .Map(dest => dest.CodTecnicoInt, src => src.COD_TECNICO)
                .Map(dest => dest.CodProdutorInt, src => src.COD_PRODUTOR)
                .Map(dest => dest.CoVisitaRezolve, src => src.CO_VISITA_REZOLVE)
                .Map(dest => dest.CoStatusAprovacaoRezolve, src => src.CO_STATUS_APROVACAO_REZOLVE)
                .Map(dest => dest.CodSituacaoVisitaInt, src => src.COD_SITUACAO_VISITA)
                .Map(dest => dest.CodSituacaoRelVisitaInt, src => src.COD_SITUACAO_REL_VISITA)
                .Map(dest => dest.NumKm, src => src.NUM_KM)
                .Map(dest => dest.DatReferencia, src => src.DAT_REFERENCIA)
                .Map(dest => dest.DscTecnica, src => src.DSC_TECNICA)
                .Map(dest => dest.DscGerencial, src => src.DSC_GERENCIAL)
                .Map(dest => dest.FlgOrigem, src => src.FLG_ORIGEM)
                .Map(dest => dest.NumHorasConsultoria, src => src.NUM_HORAS_CONSULTORIA)
                .Map(dest => dest.FlgColetaDados, src => src.FLG_COLETA_DADOS)
                .Map(dest => dest.FlgRetorno, src => src.FLG_RETORNO)
                .Map(dest => dest.FlgPrimeiraVisita, src => src.FLG_PRIMEIRA_VISITA)
                .Map(dest => dest.FlgAnaliseConsistencia, src => src.FLG_ANALISE_CONSISTENCIA)
                .Map(dest => dest.FlgAnaliseVisitas, src => src.FLG_ANALISE_VISITAS)
                .Map(dest => dest.FlgImportado, src => src.FLG_IMPORTADO)
                .Map(dest => dest.FlgResgate, src => src.FLG_RESGATE)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // VisitaColunaDto -> VisitaColuna
            TypeAdapterConfig<VisitaColunaDto, VisitaColuna>.NewConfig()
                .Map(dest => dest.CodVisitaColuna, src => src.COD_VISITA_COLUNA)
                .Map(dest => dest.NumValor, src => src.NUM_VALOR)
                .Map(dest => dest.NuItem, src => src.NU_ITEM)
                .Map(dest => dest.DscValor, src => src.DSC_VALOR)
                .Map(dest => dest.CodVisita, src => src.COD_VISITA)
                .Map(dest => dest.CodColuna, src => src.COD_COLUNA)
                .Map(dest => dest.CodItem, src => src.COD_ITEM)
                .Map(dest => dest.CodPropriedade, src => src.COD_PROPRIEDADE)
                .Map(dest => dest.CodSituacaoVisita, src => src.COD_SITUACAO_VISITA)
                .Map(dest => dest.CodRateio, src => src.COD_RATEIO)
                .Map(dest => dest.CodVisitaColunaOri, src => src.COD_VISITA_COLUNA_ORI)
                .Map(dest => dest.FlgAnaliseConsistencia, src => src.FLG_ANALISE_CONSISTENCIA)
                .Map(dest => dest.FlgAtivo, src => src.FLG_ATIVO)
                .Map(dest => dest.FlgExcecaoInconsistencia, src => src.FLG_EXCECAO_INCONSISTENCIA)
                .Map(dest => dest.FlgRetorno, src => src.FLG_RETORNO)
                .Map(dest => dest.FlgRespostaInconsistencia, src => src.FLG_RESPOSTA_INCONSISTENCIA)
                .Map(dest => dest.FlgVerificado, src => src.FLG_VERIFICADO)
                .Map(dest => dest.CodOriVisita, src => src.COD_ORI_VISITA)
                .Map(dest => dest.CodOriColuna, src => src.COD_ORI_COLUNA)
                .Map(dest => dest.CodOriItem, src => src.COD_ORI_ITEM)
                .Map(dest => dest.CodOriPropriedade, src => src.COD_ORI_PROPRIEDADE)
                .Map(dest => dest.CodOriSituacaoVisita, src => src.COD_ORI_SITUACAO_VISITA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // VisitaIndicadorLeiteDto -> VisitaIndicadorLeite
            TypeAdapterConfig<VisitaIndicadorLeiteDto, VisitaIndicadorLeite>.NewConfig()
                .Map(dest => dest.CodVisitaIndicadorLeite, src => src.COD_VISITA_INDICADOR_LEITE)
                .Map(dest => dest.CodVisita, src => src.COD_VISITA)
                .Map(dest => dest.NuProducaoLeite, src => src.NU_PRODUCAO_LEITE)
                .Map(dest => dest.NuVacasLactacao, src => src.NU_VACAS_LACTACAO)
                .Map(dest => dest.NuFem0A12Aleitamento, src => src.NU_FEM_0_A_12_ALEITAMENTO)
                .Map(dest => dest.NuFem12A24, src => src.NU_FEM_12_A_24)
                .Map(dest => dest.NuFem24A36, src => src.NU_FEM_24_A_36)
                .Map(dest => dest.NuFemMaior36, src => src.NU_FEM_MAIOR_36)
                .Map(dest => dest.NuVacasSecas, src => src.NU_VACAS_SECAS)
                .Map(dest => dest.NuFemReceptora, src => src.NU_FEM_RECEPTORA)
                .Map(dest => dest.NuFemDoadora, src => src.NU_FEM_DOADORA)
                .Map(dest => dest.NuMachos0A12Aleitamento, src => src.NU_MACHOS_0_A_12_ALEITAMENTO)
                .Map(dest => dest.NuMachosMaior12, src => src.NU_MACHOS_MAIOR_12)
                .Map(dest => dest.NuRufioes, src => src.NU_RUFIOES)
                .Map(dest => dest.NuReprodutores, src => src.NU_REPRODUTORES)
                .Map(dest => dest.NuMachos0A12Desaleitados, src => src.NU_MACHOS_0_A_12_DESALEITADOS)
                .Map(dest => dest.NuFem0A12Desaleitadas, src => src.NU_FEM_0_A_12_DESALEITADAS)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // VisitaObservacaoDto -> VisitaObservacao
            TypeAdapterConfig<VisitaObservacaoDto, VisitaObservacao>.NewConfig()
                .Map(dest => dest.CodVisitaObservacao, src => src.COD_VISITA_OBSERVACAO)
                .Map(dest => dest.CodUsuarioInt, src => src.COD_USUARIO)
                .Map(dest => dest.CodVisitaInt, src => src.COD_VISITA)
                .Map(dest => dest.CodItemInt, src => src.COD_ITEM)
                .Map(dest => dest.CodVisitaColunaInt, src => src.COD_VISITA_COLUNA)
                .Map(dest => dest.DscObservacao, src => src.DSC_OBSERVACAO)
                .Map(dest => dest.DatObservacao, src => src.DAT_OBSERVACAO)
                .Map(dest => dest.DatLeitura, src => src.DAT_LEITURA)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // GrupoRecomendacaoDto -> GrupoRecomendacao
            TypeAdapterConfig<GrupoRecomendacaoDto, GrupoRecomendacao>.NewConfig()
                .Map(dest => dest.CodGrupoRecomendacao, src => src.COD_GRUPO_RECOMENDACAO)
                .Map(dest => dest.DscGrupoRecomendacao, src => src.DSC_GRUPO_RECOMENDACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // GrupoRecomendacaoAtividadeDto -> GrupoRecomendacaoAtividade
            TypeAdapterConfig<GrupoRecomendacaoAtividadeDto, GrupoRecomendacaoAtividade>.NewConfig()
                .Map(dest => dest.CodGrupoRecomendAtiv, src => src.COD_GRUPO_RECOMEND_ATIV)
                .Map(dest => dest.CodAtividade, src => src.COD_ATIVIDADE)
                .Map(dest => dest.CodGrupoRecomendacao, src => src.COD_GRUPO_RECOMENDACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // RelVisSituacaoRecomendacaoDto -> RelVisSituacaoRecomendacao
            TypeAdapterConfig<RelVisSituacaoRecomendacaoDto, RelVisSituacaoRecomendacao>.NewConfig()
                .Map(dest => dest.CodRelVisSituacaoRecomendacao, src => src.COD_REL_VIS_SITUACAO_RECOMENDACAO)
                .Map(dest => dest.DscNome, src => src.DSC_NOME)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // RelVisitaRecomendacaoDto -> RelVisitaRecomendacao
            TypeAdapterConfig<RelVisitaRecomendacaoDto, RelVisitaRecomendacao>.NewConfig()
                .Map(dest => dest.CodRelVisitaRecomendacao, src => src.COD_REL_VISITA_RECOMENDACAO)
                .Map(dest => dest.DatPeriodoInicial, src => src.DAT_PERIODO_INICIAL)
                .Map(dest => dest.DatPeriodoFinal, src => src.DAT_PERIODO_FINAL)
                .Map(dest => dest.CodVisitaInt, src => src.COD_VISITA)
                .Map(dest => dest.CodIndicadorInt, src => src.COD_INDICADOR)
                .Map(dest => dest.CodGrupoRecomendacaoInt, src => src.COD_GRUPO_RECOMENDACAO)
                .Map(dest => dest.CodRelVisSituacaoRecomendacaoInt, src => src.COD_REL_VIS_SITUACAO_RECOMENDACAO)
                .Map(dest => dest.DscRecomendacao, src => src.DSC_RECOMENDACAO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId ? Guid.NewGuid() : src.RowId);

            // RelVisitaIndicadorDto -> RelVisitaIndicador
            TypeAdapterConfig<RelVisitaIndicadorDto, RelVisitaIndicador>.NewConfig()
                .Map(dest => dest.CodRelVisitaIndicador, src => src.COD_REL_VISITA_INDICADOR)
                .Map(dest => dest.DatPeriodoInicial, src => src.DAT_PERIODO_INICIAL)
                .Map(dest => dest.DatPeriodoFinal, src => src.DAT_PERIODO_FINAL)
                .Map(dest => dest.CodVisitaInt, src => src.COD_VISITA)
                .Map(dest => dest.CodIndicadorInt, src => src.COD_INDICADOR)
                .Map(dest => dest.CodSafraInt, src => src.COD_SAFRA)
                .Map(dest => dest.VlrInidicador, src => src.VLR_INIDICADOR)
                .Map(dest => dest.DscObservacao, src => src.DSC_OBSERVACAO)
                .Map(dest => dest.NuResultado, src => src.NU_RESULTADO)
                .Map(dest => dest.Ativo, src => true)
                .Map(dest => dest.RowId, src => Guid.Empty == src.RowId || src.RowId == null ? (Guid?)Guid.NewGuid() : src.RowId);

            // VisitaObservacao -> VisitaObservacaoResultDto
            TypeAdapterConfig<VisitaObservacao, VisitaObservacaoResultDto>.NewConfig()
                .Map(dest => dest.COD_VISITA_OBSERVACAO, src => src.CodVisitaObservacao)
                .Map(dest => dest.COD_USUARIO, src => src.CodUsuario)
                .Map(dest => dest.COD_VISITA_COLUNA, src => src.CodVisitaColuna)
                .Map(dest => dest.DSC_OBSERVACAO, src => src.DscObservacao)
                .Map(dest => dest.DAT_OBSERVACAO, src => src.DatObservacao)
                .Map(dest => dest.DAT_LEITURA, src => src.DatLeitura)
                .Map(dest => dest.COD_VISITA, src => src.CodVisita)
                .Map(dest => dest.COD_ITEM, src => src.CodItem);

            // Atividade -> AtividadeVisitaReturnDto
            TypeAdapterConfig<Domain.Entities.Atividade.Atividade, AtividadeVisitaReturnDto>.NewConfig()
                .Map(dest => dest.FLG_AGROINDUSTRIA, src => src.FlgAgroindustria)
                .Map(dest => dest.FLG_INDICADOR_ISA, src => src.FlgIndicadorIsa)
                .Map(dest => dest.FLG_SAFRA, src => src.FlgSafra)
                .Map(dest => dest.FLG_TIPO_ATIVIDADE, src => src.FlgTipoAtividade);

            // Visita -> VisitaByMonthReturnDto
            TypeAdapterConfig<Visita, VisitaByMonthReturnDto>.NewConfig()
                .Map(dest => dest.Title, src => src.GetTitle())
                .Map(dest => dest.IsCheckin, src => src.GetIsCheckin())
                .Map(dest => dest.IsCheckout, src => src.GetIsCheckout())
                .Map(dest => dest.IsLancamentoVc, src => src.GetIsLancamentoVc())
                .Map(dest => dest.DatCheckin, src => src.DatCheckin)
                .Map(dest => dest.DatCheckOut, src => src.DatCheckout)
                .Map(dest => dest.Projeto, src => src.CodProjetoNavigation)
                .Map(dest => dest.Produtor, src => src.CodProdutorNavigation)
                .Map(dest => dest.Atividade, src => src.CodAtividadeNavigation)
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation);

            // RelVisitaIndicador -> RelVisitaIndicadorReturnDto
            TypeAdapterConfig<RelVisitaIndicador, RelVisitaIndicadorReturnDto>.NewConfig()
                .Map(dest => dest.Indicador, src => src.CodIndicadorNavigation)
                .Map(dest => dest.Safra, src => src.CodSafraNavigation)
                .Map(dest => dest.Visita, src => src.CodVisitaNavigation);

            // RelVisitaRecomendacao -> RelVisitaRecomendacaoReturnDto
            TypeAdapterConfig<RelVisitaRecomendacao, RelVisitaRecomendacaoReturnDto>.NewConfig()
                .Map(dest => dest.Indicador, src => src.CodIndicadorNavigation)
                .Map(dest => dest.GrupoRecomendacao, src => src.CodGrupoRecomendacaoNavigation)
                .Map(dest => dest.RelVisSituacaoRecomendacao, src => src.CodRelVisSituacaoRecomendacaoNavigation)
                .Map(dest => dest.Visita, src => src.CodVisitaNavigation);

            // RelVisSituacaoRecomendacao -> RelVisSituacaoRecomendacaoReturnDto
            TypeAdapterConfig<RelVisSituacaoRecomendacao, RelVisSituacaoRecomendacaoReturnDto>.NewConfig();

            // GrupoRecomendacaoAtividade -> GrupoRecomendacaoAtividadeReturnDto
            TypeAdapterConfig<GrupoRecomendacaoAtividade, GrupoRecomendacaoAtividadeReturnDto>.NewConfig()
                .Map(dest => dest.Atividade, src => src.CodAtividadeNavigation)
                .Map(dest => dest.GrupoRecomendacao, src => src.CodGrupoRecomendacaoNavigation);

            // GrupoRecomendacao -> GrupoRecomendacaoReturnDto
            TypeAdapterConfig<GrupoRecomendacao, GrupoRecomendacaoReturnDto>.NewConfig();

            // VisitaObservacao -> VisitaObservacaoReturnDto
            TypeAdapterConfig<VisitaObservacao, VisitaObservacaoReturnDto>.NewConfig()
                .Map(dest => dest.Item, src => src.CodItemNavigation)
                .Map(dest => dest.Usuario, src => src.CodUsuarioNavigation)
                .Map(dest => dest.VisitaColuna, src => src.CodVisitaColunaNavigation)
                .Map(dest => dest.Visita, src => src.CodVisitaNavigation);

            // VisitaIndicadorLeite -> VisitaIndicadorLeiteReturnDto
            TypeAdapterConfig<VisitaIndicadorLeite, VisitaIndicadorLeiteReturnDto>.NewConfig();

            // VisitaColuna -> VisitaColunaReturnDto
            TypeAdapterConfig<VisitaColuna, VisitaColunaReturnDto>.NewConfig()
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation)
                .Map(dest => dest.Coluna, src => src.CodColunaNavigation)
                .Map(dest => dest.Item, src => src.CodItemNavigation)
                .Map(dest => dest.Visita, src => src.CodVisitaNavigation)
                .Map(dest => dest.SituacaoVisita, src => src.CodSituacaoVisitaNavigation)
                .Map(dest => dest.VisitaColuna, src => src.CodVisitaColunaOriNavigation);

            // Visita -> VisitaReturnDto
            TypeAdapterConfig<Visita, VisitaReturnDto>.NewConfig()
                .Map(dest => dest.Produtor, src => src.CodProdutorNavigation)
                .Map(dest => dest.Projeto, src => src.CodProjetoNavigation)
                .Map(dest => dest.Propriedade, src => src.CodPropriedadeNavigation)
                .Map(dest => dest.SituacaoRelVisita, src => src.CodSituacaoRelVisitaNavigation)
                .Map(dest => dest.SituacaoVisita, src => src.CodSituacaoVisitaNavigation)
                .Map(dest => dest.Tecnico, src => src.CodTecnicoNavigation)
                .Map(dest => dest.Atividade, src => src.CodAtividadeNavigation);

            // SituacaoVisita -> SituacaoVisitaReturnDto
            TypeAdapterConfig<SituacaoVisita, SituacaoVisitaReturnDto>.NewConfig();
        }
    }
}
