/*
 * Declares the async reporting contract. Most methods return a DxDataGridDto of typed rows, and
 * many take a property id plus a filter DTO. Filters come as FilterBaseDto, PeriodoFilterDto or
 * FilterPeriodoBaseDto; FilterPeriodoBaseDto is passed without a separate property id. A few
 * reports return plain lists instead. RelatorioHistoricoControleLeiteiro returns dictionary rows
 * with no fixed schema.
 */
using SolvoRa.Application.Dtos.AgriculturaAnual;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Dtos.Talhao;

namespace SolvoRa.Application.Interfaces.Services;
public interface IRelatoriosService
{
    /// <summary>
    /// Only this method and RelatorioCategoriasAnimais use FilterBaseDto; the other filtered
    /// reports take a period filter.
    /// </summary>
    Task<DxDataGridDto<RelatorioDeLotesDto>> RelatorioDeLotes(Guid idPropriedade, FilterBaseDto dto);
    Task<DxDataGridDto<RelatorioListagemNascimentosDto>> RelatorioListagemNascimentos(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<RelatorioControleManejoDto>> RelatorioControleManejo(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<RelatorioDiagnosticoGestacaoDto>> RelatorioDiagnosticoGestacao(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<RelatorioCategoriasAnimaisDto>> RelatorioCategoriasAnimais(Guid idPropriedade, FilterBaseDto dto);
    Task<DxDataGridDto<RelatorioNascimentosPeriodoDto>> RelatorioNascimentosPeriodo(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<RelatorioListagemAquisicoesDto>> RelatorioListagemAquisicoes(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<RelatorioListagemBaixasDto>> RelatorioListagemBaixas(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<RelatorioEstacaoMontaDto>> RelatorioEstacaoMonta(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<RelatorioEvolucaoRebanhoDto>> RelatorioEvolucaoRebanho(Guid idPropriedade, PeriodoFilterDto dto);
    /// <summary>
    /// Returns the same row type as RelatorioEvolucaoRebanho.
    /// </summary>
    Task<DxDataGridDto<RelatorioEvolucaoRebanhoDto>> RelatorioEvolucaoRebanhoOvCorte(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<RelatorioPesagemAnimaisDto>> RelatorioPesagemAnimais(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<RelatorioGanhoMedioDiarioDto>> RelatorioGanhoMedioDiario(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<RelatorioMortalidadeDto>> RelatorioMortalidade(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<RelatorioPisciLoteDto>> RelatorioInfoLote(Guid idPropriedade, PeriodoFilterDto dto);
    /// <summary>
    /// Reuses the row DTO of RelatorioPesagemAnimais. Likewise, RelatorioGmdLote and
    /// RelatorioMortalidadeLote reuse the rows of RelatorioGanhoMedioDiario and
    /// RelatorioMortalidade.
    /// </summary>
    Task<DxDataGridDto<RelatorioPesagemAnimaisDto>> RelatorioPesagemLote(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<RelatorioGanhoMedioDiarioDto>> RelatorioGmdLote(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<RelatorioMortalidadeDto>> RelatorioMortalidadeLote(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<RelatorioPisciDespescaDto>> RelatorioInfoDespesca(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<RelatorioIRInventarioRecursosDto>> RelatorioIRInventarioRecursos(Guid idPropriedade);
    /// <summary>
    /// Takes an array of safra ids and no property id.
    /// </summary>
    Task<DxDataGridDto<ProdVolComparacaoDto>> RelComparativoProducaoVolumosoBySafra(Guid[] codSafras);
    /// <summary>
    /// Takes codSafra before codPropriedade. GetRelatorioUsoArea below has the same parameter types
    /// in the opposite order, so swapped Guid arguments compile without any error.
    /// </summary>
    Task<List<RelatorioUsoAreaDto>> RelatorioUsoAreas(Guid codSafra, Guid codPropriedade, Guid? codTalhao);
    Task<List<RelatorioUsoAreaDto>> GetRelatorioUsoArea(Guid codPropriedade, Guid codSafra, Guid? codTalhao);
    /// <summary>
    /// Mixes an int id with two Guids, and returns a plain list rather than a grid wrapper.
    /// </summary>
    Task<List<GardatixResultadoAnoSafraReturnDto>> ResultadosAnoSafra(Guid codPropriedade, int id, Guid codSafra);
    /// <summary>
    /// Filters the talhoes of one property and atividade by an array of safra ids; the
    /// incluirInativos flag sets whether inactive ones are kept.
    /// </summary>
    Task<List<TalhaoFilterReturnDto>> TalhaoBySafra(Guid codPropriedade, Guid codAtividade, bool incluirInativos, Guid[] codSafras);
    /// <summary>
    /// The only report member here that takes no parameters.
    /// </summary>
    Task<List<TalhaoCulturaAgriculturaAnualDto>> TalhaoCulturaAgriculturaAnualCulturas();
    /// <summary>
    /// Returns the same row type as AgriculturaAnualRelatorioAnualSafra below, and both take the
    /// same arguments.
    /// </summary>
    Task<List<RelatorioAnualSafraDto>> AgriculturaAnualRelatorioAnual(Guid idPropriedade, PeriodoFilterDto dto);
    Task<List<RelatorioAnualSafraDto>> AgriculturaAnualRelatorioAnualSafra(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<ReceitasPorReferenciaDto>> ReceitasPorReferencia(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<ReceitasPorProdutoDto>> ReceitasPorProduto(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<ReceitasPorProdutoReferenciaDto>> ReceitasPorProdutoReferencia(Guid idPropriedade, PeriodoFilterDto dto);
    Task<DxDataGridDto<AnimaisAptosCoberturaDto>> AnimaisAptosCobertura(Guid idPropriedade);
    Task<DxDataGridDto<AnimaisADiagnosticarDto>> AnimaisADiagnosticar(Guid idPropriedade);
    Task<DxDataGridDto<AnimaisAParirDto>> AnimaisAParir(Guid idPropriedade);
    /// <summary>
    /// Reports that take FilterPeriodoBaseDto get no separate property id, so any property scoping
    /// depends on the filter object.
    /// </summary>
    Task<DxDataGridDto<AnimaisCobertosPorPeriodoDto>> AnimaisCobertosPorPeriodo(FilterPeriodoBaseDto dto);
    Task<DxDataGridDto<AnimaisDiagnosticadosPorPeriodoDto>> AnimaisDiagnosticadosPorPeriodo(FilterPeriodoBaseDto dto);
    Task<DxDataGridDto<PrevisaoSecagemDto>> PrevisaoSecagem(Guid idPropriedade);
    Task<DxDataGridDto<RelatorioUltimaSecagemDto>> RelatorioUltimaSecagem(Guid idPropriedade);
    Task<DxDataGridDto<ControlePesagemDto>> ControlePesagem(Guid idPropriedade);
    Task<DxDataGridDto<ListagemAbortosDto>> ListagemAbortos(FilterPeriodoBaseDto dto);
    Task<DxDataGridDto<ListagemCadastroAnimaisDto>> ListagemCadastroAnimais(Guid idPropriedade);
    Task<DxDataGridDto<ListagemPartosDto>> ListagemPartos(FilterPeriodoBaseDto dto);
    Task<DxDataGridDto<RelatorioQualidadeLeiteDto>> RelatorioQualidadeLeite(Guid idPropriedade);
    Task<DxDataGridDto<RelatorioQualidadeLeiteTanqueDto>> RelatorioQualidadeLeiteTanque(Guid idPropriedade);
    Task<DxDataGridDto<RelatorioCMTDto>> RelatorioCMT(Guid idPropriedade);
    Task<DxDataGridDto<IndicadoresReprodutivoRebanhoDto>> IndicadoresReprodutivoRebanho(Guid idPropriedade);
    Task<DxDataGridDto<ListagemPorLotesDto>> ListagemPorLotes(Guid idPropriedade);
    Task<DxDataGridDto<RelatorioControleLeiteiroDto>> RelatorioControleLeiteiro(FilterPeriodoBaseDto dto);
    Task<DxDataGridDto<RelatorioControleLeiteiroProdTotalDto>> RelatorioControleLeiteiroProdTotal(FilterPeriodoBaseDto dto);
    /// <summary>
    /// Rows are string-keyed dictionaries, so the column set is fixed at runtime rather than by a
    /// DTO type.
    /// </summary>
    Task<DxDataGridDto<Dictionary<string, object>>> RelatorioHistoricoControleLeiteiro(FilterPeriodoBaseDto dto);
    Task<DxDataGridDto<RelatorioEventosSanitariosDto>> RelatorioEventosSanitarios(Guid idPropriedade);
    Task<DxDataGridDto<RelatorioMovimentacaoDto>> RelatorioMovimentacao(Guid idPropriedade);
    Task<DxDataGridDto<RelatorioRepodutivoNovilhasDto>> RelatorioRepodutivoNovilhas(Guid idPropriedade);
    /// <summary>
    /// Like the other single-argument reports here, it takes only idPropriedade, with no period or
    /// filter.
    /// </summary>
    Task<DxDataGridDto<SituacaoReprodutivaDto>> SituacaoReprodutiva(Guid idPropriedade);
}
