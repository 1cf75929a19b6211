/*
 * Declares the asynchronous contract for the service that works with visits and their related
 * records, so callers can depend on the contract rather than a concrete class. Every member
 * returns a Task, so callers must await each call. Most members follow the same pattern: a lookup
 * by Guid id, a list that usually takes no filter, a create that returns the new Guid, an update
 * that returns a bool or the updated DTO, and a delete that takes the record id plus a second
 * Guid.
 */
using SolvoRa.Application.Dtos.Apicultura;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Indicador;
using SolvoRa.Application.Dtos.RelatorioIR;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Requests.Visita;

namespace SolvoRa.Application.Interfaces.Services
{
    /// <summary>
    /// Any change to a signature here breaks every implementation and every caller, so members
    /// should be added rather than reshaped.
    /// </summary>
    public interface IVisitaService
    {
        Task<VisitaCalendarioReturnDto> GetByIdVisitaCalendario(Guid id);
        Task<List<VisitaCalendarioReturnDto>> GetAllVisitaCalendario();
        Task<SituacaoRelVisitaReturnDto> GetByIdSituacaoRelVisita(Guid id);
        Task<List<SituacaoRelVisitaReturnDto>> GetAllSituacaoRelVisita();
        Task<SituacaoVisitaReturnDto> GetByIdSituacaoVisita(Guid id);
        Task<List<SituacaoVisitaReturnDto>> GetAllSituacaoVisita();
        Task<VisitaReturnDto> GetByIdVisita(Guid id);
        /// <summary>
        /// Unlike most GetAll members, this one is scoped by a property id, so an unfiltered list
        /// of visits cannot be requested through the contract.
        /// </summary>
        Task<List<VisitaReturnDto>> GetAllVisita(Guid propriedadeId);
        Task<VisitaColunaReturnDto> GetByIdVisitaColuna(Guid id);
        Task<List<VisitaColunaReturnDto>> GetAllVisitaColuna();
        Task<VisitaIndicadorLeiteReturnDto> GetByIdVisitaIndicadorLeite(Guid id);
        Task<IncadoresLeiteByVisitaDto> GetIncadoresLeiteByVisita(Guid id);
        Task<List<VisitaIndicadorLeiteReturnDto>> GetAllVisitaIndicadorLeite();
        Task<VisitaObservacaoReturnDto> GetByIdVisitaObservacao(Guid id);
        /// <summary>
        /// The three trailing Guids are nullable and default to null, so callers can pass only the
        /// property-technician id and omit the rest.
        /// </summary>
        Task<List<VisitaObservacaoResultDto>> MarcarObservacoes(Guid codPropriedadeTecnico, Guid? COD_VISITA = null, Guid? COD_ITEM = null, Guid? COD_VISITA_COLUNA = null);
        Task<List<VisitaObservacaoReturnDto>> GetAllVisitaObservacao();
        Task<GrupoRecomendacaoReturnDto> GetByIdGrupoRecomendacao(Guid id);
        Task<List<GrupoRecomendacaoReturnDto>> GetAllGrupoRecomendacao(Guid propriedadeId);
        Task<GrupoRecomendacaoAtividadeReturnDto> GetByIdGrupoRecomendacaoAtividade(Guid id);
        Task<List<GrupoRecomendacaoReturnDto>> GetGrupoRecomendacaoByAtividade(Guid atividadeId);
        Task<List<GrupoRecomendacaoAtividadeReturnDto>> GetAllGrupoRecomendacaoAtividade();
        Task<RelVisSituacaoRecomendacaoReturnDto> GetByIdRelVisSituacaoRecomendacao(Guid id);
        Task<List<RelVisSituacaoRecomendacaoReturnDto>> GetAllRelVisSituacaoRecomendacao();
        Task<RelVisitaRecomendacaoReturnDto> GetByIdRelVisitaRecomendacao(Guid id);
        /// <summary>
        /// The list elements are RelVisitaZeroReturnDto, not the RelVisitaRecomendacaoReturnDto
        /// that the by-id lookup above returns, so the two results cannot be swapped.
        /// </summary>
        Task<List<RelVisitaZeroReturnDto>> GetRelVisitaRecomendacaoByPropriedade(Guid propriedadeId);
        Task<List<RelVisitaRecomendacaoReturnDto>> GetAllRelVisitaRecomendacao();
        /// <summary>
        /// Although it takes a single id, this lookup returns a list, so callers must handle zero
        /// or several matches.
        /// </summary>
        Task<List<RelVisitaIndicadorReturnDto>> GetByIdRelVisitaIndicador(Guid id);
        Task<List<RelVisitaIndicadorReturnDto>> GetAllRelVisitaIndicador();
        Task<List<VisitaByMonthReturnDto>> GetByMonth(DateTime date);
        /// <summary>
        /// Both vsId and codVisita are optional, and vsId defaults to null rather than an empty
        /// list.
        /// </summary>
        Task<List<VisitaColunaItemDto>> GetVisitaColuna(Guid codPropriedadeTecnico, Guid codItem, List<string> vsId = null, Guid? codVisita = null);
        /// <summary>
        /// Index i defaults to 0, and the visit and item ids default to null when omitted.
        /// </summary>
        Task<List<CreateVisitaObservacaoDto>> GetVisitaObservacaoColuna(Guid id, int i = 0, Guid? COD_VISITA = null, Guid? COD_ITEM = null);
        Task<Guid> Create(CreateVisitaDto dto);
        Task<Guid> CreateVisitaObservacao(CreateVisitaObservacaoDto dto);
        Task<bool> UpdateVisita(Guid id, UpdateVisitaDto dto);
        /// <summary>
        /// Returns the DTO type it receives instead of a bool, so the caller gets an item back
        /// rather than a plain success flag.
        /// </summary>
        Task<UpdateVisitaColunaItemDto> UpdateVisitaColuna(Guid id, UpdateVisitaColunaItemDto dto);
        /// <summary>
        /// The deletes here take the record id first and a user Guid second, and report the outcome
        /// as a bool.
        /// </summary>
        Task<bool> Delete(Guid id, Guid userId);
        Task<bool> DeleteVisitaColuna(Guid id, Guid userId);
        Task<List<IndicadorRecomendadosDto>> GetIndicadorRecomendados(Guid id, Guid propriedadeId);
        /// <summary>
        /// The visit id may be null while the property id is required.
        /// </summary>
        Task<List<RecomendacoesVisitaReturnDto>> GetRecomendacoesVisita(Guid? codVisita, Guid propriedadeId);
        Task<bool> UpdateVisitaIndicadoresLeite(Guid id, UpdateVisitaIndicadorLeiteDto dto);
        Task<bool> UpdateVisitaIndicador(Guid id, RelVisitaIndicadorRequestDto dto);
        Task<bool> ValidaAnual(RelatorioIndicadoresFiltroDto dto);
        Task<Guid> CreateRelatorioVisitaIndicador(RelVisitaIndicadorRequestDto dto);
        Task<Guid> CreateVisitaIndicadoresLeite(UpdateVisitaIndicadorLeiteDto dto);
        Task<bool> DeleteVisitaIndicador(Guid id, Guid userId);
        Task<Guid> CreateRelVisitaRecomendacao(RelVisitaRecomendacaoRequestDto dto);
        Task<bool> UpdateRelVisitaRecomendacao(Guid id, RelVisitaRecomendacaoRequestDto dto);
        Task<bool> DeleteRelVisitaRecomendacao(Guid id, Guid guid);
        /// <summary>
        /// The return type is namespace-qualified because the Fip DTO namespace is not among the
        /// using directives above.
        /// </summary>
        Task<List<Dtos.Fip.FipRecomendacaoReturnDto>> GetRelVisitaRecomendacaoAmbiental(Guid propriedadeId);
        Task<VisitaIndicadorOvLeiteReturnDto> GetByIdVisitaIndicadorOvLeite(Guid id);
        Task<VisitaIndicadorOvLeiteReturnDto> GetFemeasByCategoryOvLeite(Guid id);
        Task<VisitaIndicadorOvCorteReturnDto> GetByIdVisitaIndicadorOvCorte(Guid id);
        Task<VisitaIndicadoresCorteDto> GetFemeasByCategoryCorte(Guid id, Guid propriedadeId);
        Task<List<QtdeLancPorPeriodoDto>> GetQtdeLancPorPeriodo(Guid idPropriedade, QtdeLancPorPeriodoFiltroDto filtro);
        Task<List<QtdeLancamentoMesDto>> PostGetMesesLancamentos(Guid idPropriedade, FiltroBaseDto filtro);
        Task<List<RelIndicadoresParamDto>> GetMesesLancamentos(Guid idPropriedade);
        Task<Guid> CreateVisitaIndicadoresOvLeite(UpdateVisitaIndicadorOvLeiteDto dto);
        Task<bool> UpdateVisitaIndicadoresOvLeite(Guid id, UpdateVisitaIndicadorOvLeiteDto dto);
        /// <summary>
        /// The OvCorte update and create both accept and return VisitaIndicadorOvCorteReturnDto,
        /// unlike the Guid-returning creates elsewhere.
        /// </summary>
        Task<VisitaIndicadorOvCorteReturnDto> UpdateVisitaIndicadoresOvCorte(Guid id, VisitaIndicadorOvCorteReturnDto dto);
        Task<VisitaIndicadorOvCorteReturnDto> CreateVisitaIndicadoresOvCorte(VisitaIndicadorOvCorteReturnDto dto);
        Task<VisitaIndicadoresReturnDto> UpdateVisitaIndicadoresCorte(Guid id, VisitaIndicadoresReturnDto dto);
        Task<VisitaReturnDto> GetPrimeiraVisita(Guid codPropriedade);
        /// <summary>
        /// Create takes VisitaIndicadorCorteReturnDto, while the matching update above takes
        /// VisitaIndicadoresReturnDto, so the two are not fed the same object.
        /// </summary>
        Task<Guid> CreateVisitaIndicadoresCorte(VisitaIndicadorCorteReturnDto dto);
        Task<List<VisitaIndicadoresProducaoRendaReturnDto>> GetIncadoresProducaoRendaByVisita(Guid idVisita);
        /// <summary>
        /// Takes the user id first and a whole array of entries, and returns them as a list rather
        /// than returning new ids.
        /// </summary>
        Task<List<VisitaIndicadoresProducaoRendaReturnDto>> CreateVisitaIndicadoresProducaoRenda(Guid userId, VisitaIndicadoresProducaoRendaReturnDto[] dto);
        /// <summary>
        /// The report range comes as two separate DateTime bounds.
        /// </summary>
        Task<List<RelIndicadorProducaoRendaReturnDto>> GetRelatorioProducaoRenda(Guid idPropriedade, DateTime dataInicial, DateTime dataFinal);
        Task<VisitaIndicadorApiculturaReturnDto> GetVisitaIndicadorApiculturaById(Guid idVisita, Guid idUser);
        /// <summary>
        /// One call covers both create and update, with the user id passed after the DTO.
        /// </summary>
        Task<VisitaIndicadorApiculturaReturnDto> CreateUpdateVisitaIndicadorApicultura(VisitaIndicadorApiculturaReturnDto dto, Guid idUser);
    }
}
