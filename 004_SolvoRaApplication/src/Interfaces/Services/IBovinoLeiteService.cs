/*
 * Declares the asynchronous contract callers use to create, read, update and delete animal records
 * and the tables around them. Reads return ReturnDto types, and most writes take and echo Create
 * or Update DTOs. Most writes also carry a Guid userId, while list queries are mostly scoped by
 * idPropriedade. Every member returns a Task, so a call must be awaited before its result or any
 * exception it throws can be seen.
 */
using SolvoRa.Application.Dtos.Animal;
using SolvoRa.Application.Dtos.LoteProducao;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite.ValoresAnimais;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

namespace SolvoRa.Application.Interfaces.Services;

/// <summary>
/// This type fixes only names, parameter order and result types, and implementers supply all
/// behaviour. Changing a signature here stops every implementer and caller from compiling until
/// they are updated to match.
/// </summary>
public interface IBovinoLeiteService
{
    Task DeleteAnaliseLeite(Guid id, Guid userId);
    Task DeleteAnimal(Guid id, Guid userId);
    /// <summary>
    /// Unlike the single-id deletes around it, this takes an array of ids and yields an int rather
    /// than a plain Task.
    /// </summary>
    Task<int> DesfazerExclusaoAnimal(Guid[] ids, Guid userId);
    Task DeleteCobertura(Guid id, Guid userId);
    Task DeleteControleLeiteiro(Guid id, Guid userId);
    Task DeleteLoteProducao(Guid id, Guid userId);
    Task DeleteSemen(Guid id, Guid userId);
    Task DeleteTipoEventoSanitario(Guid id, Guid userId);
    Task<AbortoReturnDto> GetByIdAborto(Guid id);
    Task<AnaliseLeiteReturnDto> GetByIdAnaliseLeite(Guid id);
    Task<AnimalReturnDto> GetByIdAnimal(Guid id);
    /// <summary>
    /// The first argument is a string, not a Guid, and the call yields only a bool for that value,
    /// rowId and idPropriedade.
    /// </summary>
    Task<bool> GetBrinco(string id, Guid rowId, Guid idPropriedade);
    Task<CategoriaAnimalReturnDto> GetByIdCategoriaAnimal(Guid id);
    Task<CMTReturnDto> GetByIdCMT(Guid id);
    Task<CMTReturnDto> GetCmtByAnaliseLeite(Guid id);
    Task<CoberturaReturnDto> GetByIdCobertura(Guid id);
    Task<ControleLeiteiroReturnDto> GetByIdControleLeiteiro(Guid id);
    /// <summary>
    /// This takes no userId, unlike CreateAnimal below, and puts the dto before idPropriedade, the
    /// reverse of CreateAnimal's order. Callers moving between these methods should check argument
    /// positions.
    /// </summary>
    Task<CreateAnaliseLeiteDto> CreateAnaliseLeite(CreateAnaliseLeiteDto dto, Guid idPropriedade);
    Task<CreateAnimalDto> CreateAnimal(Guid idPropriedade, CreateAnimalDto dto, Guid userId);
    Task<CreateCMTDto> CreateCMT(CreateCMTDto dto);
    Task<CreateCoberturaDto> CreateCobertura(CreateCoberturaDto dto, Guid userId);
    /// <summary>
    /// Here idPropriedade and userId are both Guid, so swapping them positionally compiles without
    /// error. Named arguments at call sites avoid that.
    /// </summary>
    Task<CreateLoteProducaoDto> CreateLoteProducao(Guid idPropriedade, CreateLoteProducaoDto dto, Guid userId);
    Task CreateSecagem(CreateSecagemDto animais, Guid userId);
    Task DeleteSecagem(Guid id, Guid userId);
    Task<CreateSemenDto> CreateSemen(Guid idPropriedade, CreateSemenDto dto, Guid userId);
    Task<CreateTipoEventoSanitarioDto> CreateTipoEventoSanitario(CreateTipoEventoSanitarioDto dto, Guid idPropriedade);
    Task<DesfazerCoberturaDto> DesfazerCobertura(DesfazerCoberturaDto dto, Guid userId);
    Task<EspecieReturnDto> GetByIdEspecie(Guid id);
    /// <summary>
    /// The same ReturnDto type serves as input and output for creating and updating this record,
    /// instead of separate Create or Update DTOs.
    /// </summary>
    Task<EventoSanitarioReturnDto> CreateEventoSanitario(EventoSanitarioReturnDto dto, Guid userId);
    Task UpdateEventoSanitario(Guid id, EventoSanitarioReturnDto dto, Guid userId);
    Task DeleteEventoSanitario(Guid id, Guid userId);
    Task<EventoSanitarioReturnDto> GetByIdEventoSanitario(Guid id);
    Task<HisValoresAnimaisReturnDto> GetByIdHisValoresAnimais(Guid id);
    Task<List<AbortoReturnDto>> GetAllAborto();
    Task<List<AnaliseLeiteReturnDto>> GetAllAnaliseLeite();
    Task<List<AnaliseLeiteReturnDto>> GetAnaliseLeiteIndividual(Guid idPropriedade);
    Task<List<AnaliseLeiteReturnDto>> GetAnaliseLeiteTanque(Guid idPropriedade);
    Task<List<AnimalReturnDto>> GetAllAnimais(Guid idPropriedade);
    /// <summary>
    /// This shares its exact parameter list with GetEnableByCategoria. tipoUso, parto and cobertura
    /// are nullable, so callers can omit those filters by passing null.
    /// </summary>
    Task<List<AnimalReturnDto>> GetAllAnimal(Guid idPropriedade, Guid? tipoUso, string sexo, Guid[] categoria, Guid? parto, int? cobertura, string filtroAnimais);
    Task<List<AnimalReturnDto>> GetEnableByCategoria(Guid idPropriedade, Guid? tipoUso, string sexo, Guid[] categoria, Guid? parto, int? cobertura, string filtroAnimais);
    Task<List<CategoriaAnimalReturnDto>> GetAllCategoriaAnimal();
    Task<List<CMTReturnDto>> GetAllCMT();
    Task<List<CoberturaReturnDto>> GetCoberturaByPropriedade(Guid idPropriedade, string situacaoCobertura, int aParir);
    Task<List<CoberturaReturnDto>> GetAParir(Guid idPropriedade);
    Task<List<CoberturaReturnDto>> GetParidas(Guid idPropriedade);
    /// <summary>
    /// The date arrives as a string here and in GetAllPesagem, while GetByDatEventoSanitario takes
    /// a DateTime, so the accepted string format is set by the implementation.
    /// </summary>
    Task<List<ControleLeiteiroReturnDto>> GetAllControleLeiteiro(Guid idPropriedade, string date);
    Task<List<DatesLancamentosDto>> GetControleLeiteiroLancDates(Guid idPropriedade);
    Task<List<DatesLancamentosDto>> GetEvSanitarioLancDates(Guid idPropriedade);
    Task<List<EspecieReturnDto>> GetAllEspecie();
    Task<List<EventoSanitarioReturnDto>> GetAllEventoSanitario();
    Task<List<EventoSanitarioReturnDto>> GetByDatEventoSanitario(Guid idPropriedade, DateTime datEvento);
    Task<List<HisValoresAnimaisReturnDto>> GetAllHisValoresAnimais();
    Task<List<LoteProducaoReturnDto>> GetAllLoteProducao(Guid idPropriedade);
    Task<List<MotivoAbortoReturnDto>> GetAllMotivoAborto();
    Task<List<MotivoMovimentacaoReturnDto>> GetAllMotivoMovimentacao();
    Task<List<MotivosAbortoReturnDto>> GetAllMotivosAborto();
    Task<List<MovimentacaoAnimalMotivoReturnDto>> GetAllMovimentacaoAnimalMotivo();
    Task<List<MovimentacaoAnimalReturnDto>> GetAllMovimentacaoAnimal();
    /// <summary>
    /// This returns a list of Parto rather than a ReturnDto, unlike the other queries, and it is
    /// keyed by a single Guid.
    /// </summary>
    Task<List<Parto>> GetTemPartoFemea(Guid codFemea);
    Task<List<PartoReturnDto>> GetAllParto();
    /// <summary>
    /// This member and LancamentosPesagens have the same parameter and result types. The lowercase
    /// name is part of the contract, so renaming it means changing every caller and implementer.
    /// </summary>
    Task<List<DatesLancamentosDto>> getPesagemLancDates(Guid idPropriedade);
    Task<List<DatesLancamentosDto>> LancamentosPesagens(Guid idPropriedade);
    Task<List<PesagemReturnDto>> GetAllPesagem(Guid idPropriedade, string date);
    Task DeletePesagem(Guid id, Guid userId);
    Task<List<SecagemReturnDto>> GetAllSecagem();
    Task<List<SemenReturnDto>> GetAllSemen(Guid idPropriedade);
    Task<List<SituacaoCoberturaReturnDto>> GetAllSituacaoCobertura();
    Task<List<TanqueReturnDto>> GetAllTanque();
    Task<List<TipoEventoSanitarioReturnDto>> GetAllTipoEventoSanitario();
    Task<List<TipoMovimentacaoReturnDto>> GetAllTipoMovimentacao();
    Task<List<TipoOperacaoMovimentacaoReturnDto>> GetAllTipoOperacaoMovimentacao();
    Task<List<TipoUsoReturnDto>> GetAllTipoUso();
    Task<List<ValoresAnimaisReturnDto>> GetAllValoresAnimais(Guid idPropriedade);
    Task<LoteProducaoReturnDto> GetByIdLoteProducao(Guid id);
    Task<MotivoAbortoReturnDto> GetByIdMotivoAborto(Guid id);
    Task<MotivoMovimentacaoReturnDto> GetByIdMotivoMovimentacao(Guid id);
    Task<MotivosAbortoReturnDto> GetByIdMotivosAborto(Guid id);
    Task<MovimentacaoAnimalMotivoReturnDto> GetByIdMovimentacaoAnimalMotivo(Guid id);
    Task<MovimentacaoAnimalReturnDto> GetByIdMovimentacaoAnimal(Guid id);
    Task<PartoReturnDto> GetByIdParto(Guid id);
    /// <summary>
    /// This yields a PartoReturnDto, whereas most other updates with a typed result return their
    /// Update DTO.
    /// </summary>
    Task<PartoReturnDto> UpdateParto(Guid id, UpdatePartoDto dto, Guid userId);
    Task DeleteParto(Guid id, Guid userId);
    Task<PesagemReturnDto> GetByIdPesagem(Guid id);
    Task<List<SecagemReturnDto>> GetAllSecagemByIdPropriedade(Guid id);
    Task<SemenReturnDto> GetByIdSemen(Guid id);
    Task<SituacaoCoberturaReturnDto> GetByIdSituacaoCobertura(Guid id);
    Task<TanqueReturnDto> GetByIdTanque(Guid id);
    Task<TipoEventoSanitarioReturnDto> GetByIdTipoEventoSanitario(Guid id);
    Task<TipoMovimentacaoReturnDto> GetByIdTipoMovimentacao(Guid id);
    Task<TipoOperacaoMovimentacaoReturnDto> GetByIdTipoOperacaoMovimentacao(Guid id);
    Task<TipoUsoReturnDto> GetByIdTipoUso(Guid id);
    /// <summary>
    /// The dto is the only input, with no separate id or userId, so whatever identifies the animal
    /// has to travel inside the DTO.
    /// </summary>
    Task<UpdateAbateAnimalDto> UpdateAbateAnimal(UpdateAbateAnimalDto dto);
    Task<AbortoPostDto> CreateAborto(AbortoPostDto dto);
    Task<UpdateAnaliseLeiteDto> UpdateAnaliseLeite(Guid id, UpdateAnaliseLeiteDto dto, Guid userId);
    Task<UpdateAnimalDto> Update(Guid id, UpdateAnimalDto dto, Guid userId);
    /// <summary>
    /// This yields only a bool, so callers get no per-animal detail back from this call.
    /// </summary>
    Task<bool> MoverAnimais(MoverAnimaisDto dto, Guid userId);
    /// <summary>
    /// Here id follows the dto, the reverse of the other Update methods that take id first, and no
    /// userId is passed.
    /// </summary>
    Task<UpdateCMTDto> UpdateCMT(UpdateCMTDto dto, Guid id);
    Task<UpdateCoberturaDto> UpdateCobertura(Guid id, UpdateCoberturaDto dto, Guid userId);
    Task<UpdateLoteProducaoDto> UpdateLoteProducao(Guid id, UpdateLoteProducaoDto dto, Guid userId);
    Task UpdatePesagem(Guid id, UpdatePesagemDto dto, Guid userId);
    Task UpdateControleLeiteiro(Guid id, UpdateControleLeiteiroDto dto, Guid userId);
    Task<UpdateSemenDto> UpdateSemen(Guid id, UpdateSemenDto dto, Guid userId);
    /// <summary>
    /// Like UpdateCMT, this update takes no userId, so any per-user information it needs cannot
    /// come through its parameters.
    /// </summary>
    Task<UpdateTipoEventoSanitarioDto> UpdateTipoEventoSanitario(Guid id, UpdateTipoEventoSanitarioDto dto);
    Task<UpdateValoresAnimaisDto> UpdateValoresAnimais(Guid id, UpdateValoresAnimaisDto dto, Guid userId);
    Task<ValoresAnimaisReturnDto> GetByIdValoresAnimais(Guid id);
}
