/*
 * Declares read-only lookups over the Common lookup and configuration records. Nearly every record
 * kind has a GetById that returns one DTO and a GetAll that returns a List. A few members depart
 * from that pattern in their parameters or return type. No method here writes or deletes.
 */
using SolvoRa.Application.Dtos.Common;

namespace SolvoRa.Application.Interfaces.Services;

public interface ICommonService
{
    /// <summary>
    /// GetById methods take only the record Guid and carry no user or property scope in their
    /// signatures.
    /// </summary>
    Task<AnaliseConsistenciaReturnDto> GetByIdAnaliseConsistencia(Guid id);
    Task<List<AnaliseConsistenciaReturnDto>> GetAllAnaliseConsistencia();
    Task<AtividadeCulturaReturnDto> GetByIdAtividadeCultura(Guid id);
    Task<List<AtividadeCulturaReturnDto>> GetAllAtividadeCultura();
    Task<AtividadeIndicadorReturnDto> GetByIdAtividadeIndicador(Guid id);
    Task<List<AtividadeIndicadorReturnDto>> GetAllAtividadeIndicador();
    Task<AtividadeItemReturnDto> GetByIdAtividadeItem(Guid id);
    Task<List<AtividadeItemReturnDto>> GetAllAtividadeItem();
    Task<AtividadeSubGrupoReturnDto> GetByIdAtividadeSubGrupo(Guid id);
    Task<List<AtividadeSubGrupoReturnDto>> GetAllAtividadeSubGrupo();
    /// <summary>
    /// This member returns Task&lt;bool&gt; rather than a number, so callers receive only a yes/no
    /// answer.
    /// </summary>
    Task<bool> GetNumItens();
    Task<CategoriaReturnDto> GetByIdCategoria(Guid id);
    Task<List<CategoriaReturnDto>> GetAllCategoria();
    Task<ColunaReturnDto> GetByIdColuna(Guid id);
    Task<List<ColunaReturnDto>> GetAllColuna();
    Task<ConversaoReturnDto> GetByIdConversao(Guid id);
    Task<List<ConversaoReturnDto>> GetAllConversao();
    Task<EmpresaReturnDto> GetByIdEmpresa(Guid id);
    Task<List<EmpresaReturnDto>> GetAllEmpresa();
    Task<EstadoCivilReturnDto> GetByIdEstadoCivil(Guid id);
    Task<List<EstadoCivilReturnDto>> GetAllEstadoCivil();
    Task<GrupoReturnDto> GetByIdGrupo(Guid id);
    Task<List<GrupoReturnDto>> GetAllGrupo();
    Task<IndicadorConfigReturnDto> GetByIdIndicadorConfig(Guid id);
    Task<List<IndicadorConfigReturnDto>> GetAllIndicadorConfig();
    Task<IndicadorReturnDto> GetByIdIndicador(Guid id);
    /// <summary>
    /// Unlike the other GetAll methods in this interface, this one requires a property Guid, so its
    /// list is scoped to that property.
    /// </summary>
    Task<List<IndicadorReturnDto>> GetAllIndicador(Guid idPropriedade);
    /// <summary>
    /// periodo is a plain int whose unit and valid range the signature leaves open, and the
    /// property Guid follows it.
    /// </summary>
    Task<List<IndicadorReturnDto>> GetIndicadoresPorPeriodo(int periodo, Guid idPropriedade);
    Task<ItemDetalheReturnDto> GetByIdItemDetalhe(Guid id);
    Task<List<ItemDetalheReturnDto>> GetAllItemDetalhe();
    Task<ItemReturnDto> GetByIdItem(Guid id);
    Task<List<ItemReturnDto>> GetAllItem();
    /// <summary>
    /// Projeto declares GetAll before GetById, which is the reverse of the neighbouring pairs; the
    /// order has no effect on implementers.
    /// </summary>
    Task<List<ProjetoReturnDto>> GetAllProjeto();
    Task<ProjetoReturnDto> GetByIdProjeto(Guid id);
    Task<RacaReturnDto> GetByIdRaca(Guid id);
    Task<List<RacaReturnDto>> GetAllRaca();
    Task<SubGrupoReturnDto> GetByIdSubGrupo(Guid id);
    Task<List<SubGrupoReturnDto>> GetAllSubGrupo();
    Task<TelefoneReturnDto> GetByIdTelefone(Guid id);
    Task<List<TelefoneReturnDto>> GetAllTelefone();
    Task<TipoCampoReturnDto> GetByIdTipoCampo(Guid id);
    Task<List<TipoCampoReturnDto>> GetAllTipoCampo();
    Task<TipoColunaReturnDto> GetByIdTipoColuna(Guid id);
    Task<List<TipoColunaReturnDto>> GetAllTipoColuna();
    Task<TipoFuncaoReturnDto> GetByIdTipoFuncao(Guid id);
    Task<List<TipoFuncaoReturnDto>> GetAllTipoFuncao();
    Task<TipoIrrigacaoReturnDto> GetByIdTipoIrrigacao(Guid id);
    Task<List<TipoIrrigacaoReturnDto>> GetAllTipoIrrigacao();
    Task<TipoTelefoneReturnDto> GetByIdTipoTelefone(Guid id);
    Task<List<TipoTelefoneReturnDto>> GetAllTipoTelefone();
    Task<UnidadeMedidaReturnDto> GetByIdUnidadeMedida(Guid id);
    Task<List<UnidadeMedidaReturnDto>> GetAllUnidadeMedida();
    Task<UsuarioCategoriaReturnDto> GetByIdUsuarioCategoria(Guid id);
    Task<List<UsuarioCategoriaReturnDto>> GetAllUsuarioCategoria();
    Task<VersaoConfigReturnDto> GetByIdVersaoConfig(Guid id);
    Task<List<VersaoConfigReturnDto>> GetAllVersaoConfig();
}
