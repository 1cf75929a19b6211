/*
 * Declares the async operations for fruit-growing records such as soil fertilization, harvest,
 * rainfall, pests, weeds, pruning, irrigation and post-harvest. Most types get a lookup by id and
 * a listing. Reference tables such as methods, processes and pruning types list without a filter,
 * while pruning, irrigation, harvest and post-harvest list by a technician id. Writes are mostly
 * create-or-update calls keyed by an id plus the acting user's id, paired with deletes that return
 * a bare Task. ReturnDto types double as input for most writes, while irrigation, insumo and
 * processo use their own DTOs.
 */
using SolvoRa.Application.Dtos.Fruticultura;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using SolvoRa.Domain.Enumerators;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IFruticulturaService
    {
        Task<FrutAdubacaoCorrecaoSoloReturnDto> GetByIdFrutAdubacaoCorrecaoSolo(Guid id);
        Task<FrutColheitaProducaoReturnDto> GetByIdFrutColheitaProducao(Guid id);
        Task<FrutControlePluviometricoReturnDto> GetByIdFrutControlePluviometrico(Guid id);
        Task<FrutControlePragaReturnDto> GetByIdFrutControlePraga(Guid id);
        Task<FrutErvaDaninhaReturnDto> GetByIdFrutErvaDaninha(Guid id);
        Task<FrutFinalidadeFrutPodaReturnDto> GetByIdFrutFinalidadeFrutPoda(Guid id);
        Task<FrutFinalidadePodaReturnDto> GetByIdFrutFinalidadePoda(Guid id);
        Task<FrutInsumoPosColheitaReturnDto> GetByIdFrutInsumoPosColheita(Guid id);
        Task<FrutInsumoReturnDto> GetByIdFrutInsumo(Guid id);
        Task<FrutIrrigacaoReturnDto> GetByIdFrutIrrigacao(Guid id);
        Task<FrutMetodoControlePragaReturnDto> GetByIdFrutMetodoControlePraga(Guid id);
        Task<FrutMetodoReturnDto> GetByIdFrutMetodo(Guid id);
        Task<FrutOperacaoAdubacaoReturnDto> GetByIdFrutOperacaoAdubacao(Guid id);
        Task<FrutPodaReturnDto> GetByIdFrutPoda(Guid id);
        /// <summary>
        /// Returns a list filtered by a technician id rather than a single record, unlike the
        /// lookups around it.
        /// </summary>
        Task<List<FrutPosColheitaReturnDto>> GetAllFrutPosColheita(Guid idTecnico);
        Task<FrutPragaReturnDto> GetByIdFrutPraga(Guid id);
        Task<FrutProcessoPosColheitaReturnDto> GetByIdFrutProcessoPosColheita(Guid id);
        Task<FrutProcessoReturnDto> GetByIdFrutProcesso(Guid id);
        Task<FrutTipoPodaReturnDto> GetByIdFrutTipoPoda(Guid id);
        /// <summary>
        /// Filtered by idPropriedadeTecnico, unlike the later listings that take idTecnico.
        /// </summary>
        Task<List<FrutAdubacaoCorrecaoSoloReturnDto>> GetAllFrutAdubacaoCorrecaoSolo(Guid idPropriedadeTecnico);
        Task<List<FrutColheitaProducaoReturnDto>> GetAllFrutColheitaProducao(Guid idTecnico);
        /// <summary>
        /// These rainfall, pest and weed listings take no filter; the variants filtered by
        /// technician together with a date or control type are declared further down.
        /// </summary>
        Task<List<FrutControlePluviometricoReturnDto>> GetAllFrutControlePluviometrico();
        Task<List<FrutControlePragaReturnDto>> GetAllFrutControlePraga();
        Task<List<FrutErvaDaninhaReturnDto>> GetAllFrutErvaDaninha();
        Task<List<FrutFinalidadeFrutPodaReturnDto>> GetAllFrutFinalidadeFrutPoda();
        Task<List<FrutFinalidadePodaReturnDto>> GetAllFrutFinalidadePoda();
        /// <summary>
        /// Creates an entry from the same ReturnDto shape used for reads, passing the creating
        /// user's id.
        /// </summary>
        Task<FrutFinalidadePodaReturnDto> CreateFrutFinalidadePoda(FrutFinalidadePodaReturnDto dto, Guid idUser);
        Task<List<FrutInsumoPosColheitaReturnDto>> GetAllFrutInsumoPosColheita();
        Task<List<FrutInsumoReturnDto>> GetAllFrutInsumo();
        Task<List<FrutIrrigacaoReturnDto>> GetAllFrutIrrigacao(Guid idTecnico);
        Task<List<FrutMetodoControlePragaReturnDto>> GetAllFrutMetodoControlePraga();
        Task<List<FrutMetodoReturnDto>> GetAllFrutMetodo();
        Task<List<FrutOperacaoAdubacaoReturnDto>> GetAllFrutOperacaoAdubacao();
        Task<List<FrutPodaReturnDto>> GetAllFrutPoda(Guid idTecnico);
        Task<List<FrutPragaReturnDto>> GetAllFrutPraga();
        Task<List<FrutProcessoPosColheitaReturnDto>> GetAllFrutProcessoPosColheita();
        Task<List<FrutProcessoReturnDto>> GetAllFrutProcesso();
        Task<List<FrutTipoPodaReturnDto>> GetAllFrutTipoPoda();

        /// <summary>
        /// The CreateUpdate methods take the payload, a target id and the user id and return the
        /// resulting DTO, so one call is declared for both insert and edit.
        /// </summary>
        Task<FrutAdubacaoCorrecaoSoloReturnDto> CreateUpdateFrutAdubacaoCorrecaoSolo(FrutAdubacaoCorrecaoSoloReturnDto dto, Guid id, Guid userId);
        /// <summary>
        /// Deletes take the record id and user id and return a bare Task, so no success flag
        /// reaches the caller.
        /// </summary>
        Task DeleteByIdAdubacaoCorrecaoSolo(Guid id, Guid userId);
        Task<List<FrutControlePluviometricoReturnDto>> GetByReferenciaFrutControlePluviometrico(Guid idTecnico, DateTime datReferencia);
        Task<FrutControlePluviometricoReturnDto> UpdateByIdControlePluviometrico(FrutControlePluviometricoReturnDto dto, Guid id, Guid idUser);
        /// <summary>
        /// Pest control records are filtered by technician and a FrutTipoControleEnum value; the
        /// weed query below follows the same pattern.
        /// </summary>
        Task<List<FrutControlePragaReturnDto>> GetByPorTipoControleFrutControlePraga(Guid idTecnico,FrutTipoControleEnum tipo);
        Task<FrutControlePragaReturnDto> CreateUpdateByIdControlePraga(FrutControlePragaReturnDto dto, Guid id, Guid idUser);
        Task DeleteByIdControlePraga(Guid id, Guid userId);
        Task<List<FrutErvaDaninhaReturnDto>> GetByPorTipoControleFrutControleErvasDaninhas(Guid idTecnico, FrutTipoControleEnum tipo);
        Task<FrutErvaDaninhaReturnDto> CreateUpdateByIdControleErvasDaninhas(FrutErvaDaninhaReturnDto dto, Guid id, Guid idUser);
        Task DeleteByIdControleErvasDaninhas(Guid id, Guid userId);
        Task<FrutPodaReturnDto> CreateUpdateByIdFrutPoda(FrutPodaReturnDto dto, Guid id, Guid idUser);
        Task DeleteByIdFrutPoda(Guid id, Guid userId);
        /// <summary>
        /// Irrigation writes take and return FrutIrrigacaoUpdateDto instead of the
        /// FrutIrrigacaoReturnDto used by GetAllFrutIrrigacao.
        /// </summary>
        Task<FrutIrrigacaoUpdateDto> CreateUpdateByIdIrrigacao(FrutIrrigacaoUpdateDto dto, Guid id, Guid idUser);
        Task DeleteByIdIrrigacao(Guid id, Guid userId);
        Task<FrutColheitaProducaoReturnDto> CreateUpdateColheitaProducao(FrutColheitaProducaoReturnDto dto, Guid id, Guid idUser);
        Task DeleteByIdColheitaProducao(Guid id, Guid userId);
        Task<FrutPosColheitaReturnDto> UpdateByIdFrutPosColheita(FrutPosColheitaReturnDto dto, Guid id, Guid idUser);
        /// <summary>
        /// Creates from FrutInsumoDto, while reads use FrutInsumoReturnDto; CreateFrutProcesso
        /// below follows the same split.
        /// </summary>
        Task<FrutInsumoDto> CreateFrutInsumo(FrutInsumoDto dto, Guid idUser);
        Task<FrutProcessoDto> CreateFrutProcesso(FrutProcessoDto dto, Guid idUser);
    }
}
