/*
 * Declares the asynchronous contract for the Cafeicultura records, whose methods all exchange the
 * return DTO types imported from the ProdutivoCafeicultura namespace. Each read returns a Task
 * wrapping either one DTO, fetched by its Guid, or a List of them. The per-safra block groups
 * three operations for each record kind: a filtered query, a write that takes and gives back the
 * same DTO type, and a delete by Guid. All three operations in that block take the acting user's
 * Guid as a separate argument rather than inside the DTO.
 */
using SolvoRa.Application.Dtos.ProdutivoCafeicultura;

namespace SolvoRa.Application.Interfaces.Services;

public interface ICafeiculturaService
{
    /// <summary>
    /// Single-record reads take only the record's Guid and return one DTO, and each paired GetAll
    /// takes no filter and returns a List.
    /// </summary>
    Task<AdubacaoCorrecaoSoloReturnDto> GetByIdAdubacaoCorrecaoSolo(Guid id);
    Task<List<AdubacaoCorrecaoSoloReturnDto>> GetAllAdubacaoCorrecaoSolo();
    Task<CafeProcessamentoReturnDto> GetByIdCafeProcessamento(Guid id);
    Task<List<CafeProcessamentoReturnDto>> GetAllCafeProcessamento();
    Task<CafeSecagemReturnDto> GetByIdCafeSecagem(Guid id);
    Task<List<CafeSecagemReturnDto>> GetAllCafeSecagem();
    Task<ColheitaReturnDto> GetByIdColheita(Guid id);
    Task<List<ColheitaReturnDto>> GetAllColheita();
    Task<ErvaDaninhaReturnDto> GetByIdErvaDaninha(Guid id);
    Task<List<ErvaDaninhaReturnDto>> GetAllErvaDaninha();
    Task<FinalidadePodaReturnDto> GetByIdFinalidadePoda(Guid id);
    Task<List<FinalidadePodaReturnDto>> GetAllFinalidadePoda();
    Task<IrrigacaoReturnDto> GetByIdIrrigacao(Guid id);
    Task<List<IrrigacaoReturnDto>> GetAllIrrigacao();
    /// <summary>
    /// The OperacaoAdubacao, Poda and PosColheita list methods sit here, while their GetById
    /// counterparts come further down, so both halves still exist for each.
    /// </summary>
    Task<List<OperacaoAdubacaoReturnDto>> GetAllOperacaoAdubacao();
    Task<List<PodaReturnDto>> GetAllPoda();
    Task<List<PosColheitaReturnDto>> GetAllPosColheita();
    Task<PragaDoencaReturnDto> GetByIdPragaDoenca(Guid id);
    Task<List<PragaDoencaReturnDto>> GetAllPragaDoenca();
    Task<TipoCafeReturnDto> GetByIdTipoCafe(Guid id);
    Task<List<TipoCafeReturnDto>> GetAllTipoCafe();
    Task<TipoColheitaReturnDto> GetByIdTipoColheita(Guid id);
    Task<List<TipoColheitaReturnDto>> GetAllTipoColheita();
    Task<TipoPodaReturnDto> GetByIdTipoPoda(Guid id);
    Task<List<TipoPodaReturnDto>> GetAllTipoPoda();
    Task<TipoPosColheitaReturnDto> GetByIdTipoPosColheita(Guid id);
    Task<List<TipoPosColheitaReturnDto>> GetAllTipoPosColheita();
    Task<OperacaoAdubacaoReturnDto> GetByIdOperacaoAdubacao(Guid id);
    Task<PodaReturnDto> GetByIdPoda(Guid id);
    Task<PosColheitaReturnDto> GetByIdPosColheita(Guid id);
    Task<ComercializacaoReturnDto> GetByIdComercializacao(Guid id);
    Task<List<ComercializacaoReturnDto>> GetAllComercializacao();
    /// <summary>
    /// Producao and Rendimento likewise declare their list methods before their GetById methods.
    /// </summary>
    Task<List<ProducaoReturnDto>> GetAllProducao();
    Task<List<RendimentoReturnDto>> GetAllRendimento();
    Task<ProducaoReturnDto> GetByIdProducao(Guid id);
    Task<RendimentoReturnDto> GetByIdRendimento(Guid id);
    /// <summary>
    /// Per-safra queries take three Guids: the safra, then a property id (named idPropriedade here
    /// and idPropTecnico in the later methods), then the user. Because all three share one type,
    /// swapped arguments still compile.
    /// </summary>
    Task<List<AdubacaoCorrecaoSoloReturnDto>> GetAdubacaoCorrecaoSoloPorSafra(Guid safra, Guid idPropriedade, Guid idUser);
    /// <summary>
    /// The write takes the DTO plus the user Guid and returns a DTO of the same type, so a caller
    /// gets an object back from the write rather than only a completion.
    /// </summary>
    Task<AdubacaoCorrecaoSoloReturnDto> CreateUpdateAdubacaoCorrecaoSolo(AdubacaoCorrecaoSoloReturnDto dto, Guid idUser);
    /// <summary>
    /// Deletes return a bare Task with no value, so nothing in the signature reports whether a
    /// matching record existed.
    /// </summary>
    Task DeleteByIdAdubacaoCorrecaoSolo(Guid id, Guid idUser);
    Task<List<PragaDoencaReturnDto>> GetPragasDoencasPorSafra(Guid safra, Guid idPropTecnico, Guid idUser);
    /// <summary>
    /// This write is named Create rather than CreateUpdate, but its shape matches its siblings: the
    /// DTO and the user Guid go in, and the same DTO type comes out.
    /// </summary>
    Task<PragaDoencaReturnDto> CreatePragasDoencas(PragaDoencaReturnDto dto, Guid idUser);
    Task DeleteByIdPragasDoencas(Guid id, Guid idUser);
    Task<List<ErvaDaninhaReturnDto>> GetErvasDaninhasPorSafra(Guid safra, Guid idPropTecnico, Guid idUser);
    Task<ErvaDaninhaReturnDto> CreateUpdateErvasDaninhas(ErvaDaninhaReturnDto dto, Guid idUser);
    Task DeleteByIdErvasDaninhas(Guid id, Guid idUser);
    /// <summary>
    /// The Poda, Irrigacao, Producao, Colheita, PosColheita and Rendimento blocks repeat the same
    /// query, write and delete triple with identical parameter order.
    /// </summary>
    Task<List<PodaReturnDto>> GetPodaPorSafra(Guid safra, Guid idPropTecnico, Guid idUser);
    Task<PodaReturnDto> CreateUpdatePoda(PodaReturnDto dto, Guid idUser);
    Task DeleteByIdPoda(Guid id, Guid idUser);
    Task<List<IrrigacaoReturnDto>> GetIrrigacaoPorSafra(Guid safra, Guid idPropTecnico, Guid idUser);
    Task<IrrigacaoReturnDto> CreateUpdateIrrigacao(IrrigacaoReturnDto dto, Guid idUser);
    Task DeleteByIdIrrigacao(Guid id, Guid idUser);
    Task<List<ProducaoReturnDto>> GetProducaoPorSafra(Guid safra, Guid idPropTecnico, Guid idUser);
    Task<ProducaoReturnDto> CreateUpdateProducao(ProducaoReturnDto dto, Guid idUser);
    Task DeleteByIdProducao(Guid id, Guid idUser);
    Task<List<ColheitaReturnDto>> GetColheitaPorSafra(Guid safra, Guid idPropTecnico, Guid idUser);
    Task<ColheitaReturnDto> CreateUpdateColheita(ColheitaReturnDto dto, Guid idUser);
    Task DeleteByIdColheita(Guid id, Guid idUser);
    Task<List<PosColheitaReturnDto>> GetPosColheitaPorSafra(Guid safra, Guid idPropTecnico, Guid idUser);
    Task<PosColheitaReturnDto> CreateUpdatePosColheita(PosColheitaReturnDto dto, Guid idUser);
    Task DeleteByIdPosColheita(Guid id, Guid idUser);
    Task<List<RendimentoReturnDto>> GetRendimentoPorSafra(Guid safra, Guid idPropTecnico, Guid idUser);
    Task<RendimentoReturnDto> CreateUpdateRendimento(RendimentoReturnDto dto, Guid idUser);
    Task DeleteByIdRendimento(Guid id, Guid idUser);
}
