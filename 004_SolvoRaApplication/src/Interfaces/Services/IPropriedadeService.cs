/*
 * Declares the async contract for Propriedade records and their linked usuario, atividade,
 * projeto, tecnico, cultura secundaria and area data, plus report queries for a property. Report
 * results come in three shapes: DxDataGridDto wrappers, plain lists and a string-keyed dictionary,
 * so callers handle each one differently.
 */
using SolvoRa.Application.Dtos.Indicador;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Requests.Propriedade;
namespace SolvoRa.Application.Interfaces.Services;
public interface IPropriedadeService
{

    Task<List<ProdutorPropriedadeReturnDto>> GetPropriedadeTecnico(Guid idPropriedade);
    Task<List<PropriedadeReturnGridDto>> GetAll();
    Task<PropriedadeReturnDto> GetById(Guid id);
    Task<PropriedadeReturnDto> Create(PropriedadeRequest request);
    Task<PropriedadeReturnDto> UpdatePropriedade(Guid id, PropriedadeRequest request);
    /// <summary>
    /// Returns a Guid rather than a bool or DTO, and needs a userId along with the id.
    /// </summary>
    Task<Guid> Delete(Guid id, Guid userId);
    Task<PropriedadeUsuarioReturnDto> GetByIdPropriedadeUsuario(Guid id);
    Task<List<PropriedadeUsuarioReturnDto>> GetAllPropriedadeUsuario();
    Task<PropriedadeAtividadeReturnDto> GetByIdPropriedadeAtividade(Guid id);
    Task<List<PropriedadeAtividadeReturnDto>> GetAllPropriedadeAtividade();
    Task<PropriedadeProjetoReturnDto> GetByIdPropriedadeProjeto(Guid id);
    Task<List<PropriedadeProjetoReturnDto>> GetAllPropriedadeProjeto();
    Task<PropriedadeTecnicoReturnDto> GetByIdPropriedadeTecnico(Guid id);
    Task<List<PropriedadeTecnicoReturnDto>> GetAllPropriedadeTecnico();
    Task<PropriedadeCulturaSecundariaReturnDto> GetByIdPropriedadeCulturaSecundaria(Guid id);
    Task<List<PropriedadeCulturaSecundariaReturnDto>> GetAllPropriedadeCulturaSecundaria();
    Task<PropriedadeAreaReturnDto> GetByIdPropriedadeArea(Guid id);
    Task<DxDataGridDto<RelIrAreaPropriedadeDto>> GetByIdPropriedadeAreaData(Guid id);
    Task<DxDataGridDto<RelIrTalhaoDto>> GetRelatorioTalhao(Guid idPropriedade);
    /// <summary>
    /// Both date bounds are optional and default to null, so a caller may pass only idPropriedade.
    /// </summary>
    Task<List<RelatorioValorRebanhoProducaoDto>> GetRelatorioValorRebanhoProducao(Guid idPropriedade, DateTime? dataInicial = null, DateTime? dataFinal = null);
    Task<List<RelIrValoresRebanhoEspecieDto>> RelatorioIrValorRebanhoServico(Guid idPropriedade);
    Task<DxDataGridDto<RelIndicadoresDto>> GetRelatorioIndicadores(Guid id, RelIndicadoresParam filtro);
    Task<DxDataGridDto<RelatorioAreaProdutivaDto>> GetRelatorioAreaProdutiva(Guid idPropriedade, DateTime? dataInicial = null, DateTime? dataFinal = null);
    /// <summary>
    /// Yields an untyped string-to-object dictionary, so callers must know its keys and cast the
    /// values themselves.
    /// </summary>
    Task<Dictionary<string, object>> GetComposicaoCustos(Guid id, Dtos.RelatorioIR.ComposicaoCustosFiltroDto composicaoCustosFiltroDto);
    Task<List<PropriedadeAreaReturnDto>> GetAllPropriedadeArea();
    Task<HisPropriedadeAreaReturnDto> GetByIdHisPropriedadeArea(Guid id);
    Task<List<HisPropriedadeAreaReturnDto>> GetAllHisPropriedadeArea();
    Task<Guid> FinalizarVinculo(FinalizarVinculoRequest request);
    /// <summary>
    /// Accepts several movimentacao type ids at once; the atividade and area filters are nullable.
    /// </summary>
    Task<List<MovimentacaoTalhaoReturnDto>> GetMovimentacoesByTipo(Guid[] tipoMovimentacao, Guid? codAtividade, Guid? codArea);
    Task<List<HisPropriedadeAreaReturnDto>> GetByProArea(Guid id);
    /// <summary>
    /// Returns a list of HisPropriedadeArea DTOs, not the single updated record.
    /// </summary>
    Task<List<HisPropriedadeAreaReturnDto>> UpdateHisPropriedadeArea(Guid id, HisPropriedadeAreaRequest request);
}
