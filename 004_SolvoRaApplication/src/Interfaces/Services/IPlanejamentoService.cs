/*
 * Declares the async contract for Planejamento records and their related Acao, AcaoHis,
 * justificativa, situacao, TipoAcao and TipoFatorSwot data. Every member returns a Task, so
 * callers must await it, and records are addressed by Guid.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Requests.Planejamento;
namespace SolvoRa.Application.Interfaces.Services;
public interface IPlanejamentoService
{

Task<AcaoHisReturnDto> GetByIdAcaoHis(Guid id);
    Task<AcaoReturnDto> GetByIdAcao(Guid id);
    Task<List<AcaoHisReturnDto>> GetAllAcaoHis();
    Task<List<AcaoReturnDto>> GetAllAcao();
    Task<List<PlanejamentoHisReturnDto>> GetAllPlanejamentoHis();
    Task<List<PlanejamentoJustificativaReturnDto>> GetAllPlanejamentoJustificativa();
    /// <summary>
    /// Unlike most GetAll members here, this one takes an idPropriedade argument; GetAllTipoAcao
    /// does the same.
    /// </summary>
    Task<List<PlanejamentoReturnDto>> GetAllPlanejamento(Guid idPropriedade);
    /// <summary>
    /// Returns only the new record's Guid, not a DTO. The idPropriedadeTecnico id is passed beside
    /// the request.
    /// </summary>
    Task<Guid> Create(PlanejamentoRequest request, Guid idPropriedadeTecnico);
    /// <summary>
    /// Takes a return-shaped DTO as input, plus a userId.
    /// </summary>
    Task<Guid> CreatePlanejamentoJustificativa(PlanejamentoJustificativaReturnDto dto, Guid userId);
    Task<List<SituacaoPlanejamentoReturnDto>> GetAllSituacaoPlanejamento();
    Task<List<TipoAcaoReturnDto>> GetAllTipoAcao(Guid idPropriedade);
    Task<TipoAcaoReturnDto> CreateTipoAcao(Guid idPropriedade, Dtos.Tipo.CreateTipoAcaoDto dto);
    Task<List<TipoFatorSwotReturnDto>> GetAllTipoFatorSwot();
    Task<PlanejamentoHisReturnDto> GetByIdPlanejamentoHis(Guid id);
    /// <summary>
    /// Takes two ids and yields a list, whereas GetByIdPlanejamentoHis yields a single record.
    /// </summary>
    Task<List<PlanejamentoHisReturnDto>> GetByPlanejamentoHis(Guid id, Guid idPropriedade);
    Task<PlanejamentoJustificativaReturnDto> GetByIdPlanejamentoJustificativa(Guid id);
    Task<PlanejamentoReturnDto> GetByIdPlanejamento(Guid id);
    Task<SituacaoPlanejamentoReturnDto> GetByIdSituacaoPlanejamento(Guid id);
    Task<TipoAcaoReturnDto> GetByIdTipoAcao(Guid id);
    Task<TipoFatorSwotReturnDto> GetByIdTipoFatorSwot(Guid id);
    /// <summary>
    /// Reports its outcome as a bool and needs a userId; Update takes no user id.
    /// </summary>
    Task<bool> Delete(Guid id, Guid userId);
    Task<bool> Update(Guid id, UpdatePlanejamentoDto dto);
    Task<List<Dtos.Common.UnidadeMedidaReturnDto>> GetUnidadesMedida();
}
