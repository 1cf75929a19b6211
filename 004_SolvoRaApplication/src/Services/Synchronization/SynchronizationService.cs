/*
 * Declares the collaborators and per-instance state of a synchronization service that implements
 * ISynchronizationService. Most fields are readonly generic IRepository<T> instances, each typed
 * on one domain entity from the imported entity namespaces. Alongside them are ASP.NET Core
 * Identity's UserManager<User>, an IConfiguration, a typed logger and a strongly typed SignalR hub
 * context. Because these fields are readonly, C# lets them be assigned only in initializers or a
 * constructor, so the set of data sources is fixed for the life of an instance. Two fields, a user
 * id and a synchronization timestamp, are not readonly: methods of the same instance can set and
 * read them as shared state.
 */
using SolvoRa.Application.Dtos.Ir;
using SolvoRa.Application.Dtos.Rateio;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Hubs;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.AgriculturaAnual;
using SolvoRa.Domain.Entities.Apicultura;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Domain.Entities.Isa;
using SolvoRa.Domain.Entities.Olericultura;
using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Domain.Entities.PlanoAcao;
using SolvoRa.Domain.Entities.Produtos;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.TabelasRateio;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Tipo;
using SolvoRa.Domain.Entities.Usuario;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Each repository field is tied to its entity by the generic argument, not by the field name,
    /// so check the type argument when looking for the data source of an entity. Being readonly
    /// fixes only the reference once construction ends; the repository object it points to can
    /// still change its own internal state.
    /// </summary>
    private readonly IRepository<AcaoHis> _acaoHisRepository;
    private readonly IRepository<Acao> _acaoRepository;
    /// <summary>
    /// The DataQuality namespace is not among the using directives, so these entity types are
    /// written with a path. Domain.Entities resolves because the file's namespace sits under
    /// SolvoRa, and name lookup searches the enclosing namespaces.
    /// </summary>
    private readonly IRepository<Domain.Entities.DataQuality.DqParamRegra> _dqParamRegraRepository;
    private readonly IRepository<Domain.Entities.DataQuality.DqParamRegraVinc> _dqParamRegraVincRepository;
    private readonly IRepository<Domain.Entities.DataQuality.DqRegraAtividade> _dqRegraAtividadeRepository;
    private readonly IRepository<Domain.Entities.DataQuality.DqRegra> _dqRegraRepository;
    private readonly IRepository<Domain.Entities.DataQuality.DqRegraRegional> _dqRegraRegionalRepository;
    private readonly IRepository<GardatixResultadoAnoSafra> _gardatixResultadoAnoSafraRepository;
    private readonly IRepository<VisitaIndicadorApicultura> _visitaIndicadorApiculturaRepository;
    private readonly IRepository<AtividadeCultura> _atividadeCulturaRepository;
    private readonly IRepository<AtividadeIndicador> _atividadeIndicadorRepository;
    private readonly IRepository<AtividadeItem> _atividadeItemRepository;
    /// <summary>
    /// The generic argument is written with its namespace path, which pins it to the Atividade type
    /// in Domain.Entities.Atividade no matter what other names the imported namespaces bring in.
    /// The same qualification is used for the Isa, Usuario, HisValoresAnimais and ValoresAnimais
    /// repositories further down.
    /// </summary>
    private readonly IRepository<Domain.Entities.Atividade.Atividade> _atividadeRepository;
    private readonly IRepository<AtividadeSubGrupo> _atividadeSubGrupoRepository;
    private readonly IRepository<Regional> _regionalRepository;
    private readonly IRepository<CmsGrupoMensagem> _cmsGrupoMensagemRepository;
    private readonly IRepository<CmsTipoMensagem> _cmsTipoMensagemRepository;
    private readonly IRepository<AnaliseConsistencia> _analiseConsistenciaRepository;
    private readonly IRepository<Categoria> _categoriaRepository;
    private readonly IRepository<Coluna> _colunaRepository;
    private readonly IRepository<Conversao> _conversaoRepository;
    private readonly IRepository<Cultura> _culturaRepository;
    private readonly IRepository<Empresa> _empresaRepository;
    private readonly IRepository<Escolaridade> _escolaridadeRepository;
    private readonly IRepository<FormacaoAcademica> _formacaoAcademicaRepository;
    private readonly IRepository<Raca> _racaRepository;
    private readonly IRepository<Grupo> _grupoRepository;
    private readonly IRepository<GrupoProdutos> _grupoProdutosRepository;
    private readonly IRepository<GrupoRecomendacaoAtividade> _grupoRecomendacaoAtividadeRepository;
    private readonly IRepository<GrupoRecomendacao> _grupoRecomendacaoRepository;
    private readonly IRepository<IndicadorConfig> _indicadorConfigRepository;
    private readonly IRepository<Indicador> _indicadorRepository;
    private readonly IRepository<IrColuna> _irColunaRepository;
    /// <summary>
    /// IrObservacao comes from the _Ir namespace, which no using directive imports, so the full
    /// path is the only way this file names it. IrColuna and Ir on the neighbouring lines resolve
    /// through the imported namespaces.
    /// </summary>
    private readonly IRepository<Domain.Entities._Ir.IrObservacao> _irObservacaoRepository;
    private readonly IRepository<Ir> _irRepository;
    /// <summary>
    /// The path selects the Isa type inside the Isa namespace that the using directives import. The
    /// other Isa-prefixed entities that follow are named without a path.
    /// </summary>
    private readonly IRepository<Domain.Entities.Isa.Isa> _isaRepository;
    private readonly IRepository<IsaGrupoPergunta> _isaGrupoPerguntaRepository;
    private readonly IRepository<IsaGuia> _isaGuiaRepository;
    private readonly IRepository<IsaItem> _isaItemRepository;
    private readonly IRepository<IsaPergunta> _isaPerguntaRepository;
    private readonly IRepository<IsaQuestionarioGuia> _isaQuestionarioGuiaRepository;
    private readonly IRepository<IsaQuestionarioItem> _isaQuestionarioItemRepository;
    private readonly IRepository<IsaQuestionario> _isaQuestionarioRepository;
    private readonly IRepository<Endereco> _enderecoRepository;
    private readonly IRepository<Municipio> _municipioRepository;
    private readonly IRepository<EstadoCivil> _estadoCivilRepository;
    private readonly IRepository<FipAreaEstrategia> _fipAreaEstrategiaRepository;
    private readonly IRepository<FipArea> _fipAreaRepository;
    private readonly IRepository<FipAtividadeRealizada> _fipAtividadeRealizadaRepository;
    private readonly IRepository<FipClassificacao> _fipClassificacaoRepository;
    private readonly IRepository<FipEstrategia> _fipEstrategiaRepository;
    private readonly IRepository<FipGrupoRecomendacao> _fipGrupoRecomendacaoRepository;
    private readonly IRepository<FipHisPoligono> _fipHisPoligonoRepository;
    private readonly IRepository<FipPoligono> _fipPoligonoRepository;
    private readonly IRepository<FipRecomendacao> _fipRecomendacaoRepository;
    private readonly IRepository<FipStatusRecomendacao> _fipStatusRecomendacaoRepository;
    private readonly IRepository<FipSubGrupoRecomendacao> _fipSubGrupoRecomendacaoRepository;
    private readonly IRepository<FipTipoAtividade> _fipTipoAtividadeRepository;
    /// <summary>
    /// The Frut-prefixed entities are their own types, separate from similarly named ones such as
    /// AdubacaoCorrecaoSolo, ErvaDaninha or FinalidadePoda declared later. Data written through one
    /// of these repositories therefore never reaches the other set.
    /// </summary>
    private readonly IRepository<FrutAdubacaoCorrecaoSolo> _frutAdubacaoCorrecaoSoloRepository;
    private readonly IRepository<FrutColheitaProducao> _frutColheitaProducaoRepository;
    private readonly IRepository<FrutControlePluviometrico> _frutControlePluviometricoRepository;
    private readonly IRepository<FrutErvaDaninha> _frutErvaDaninhaRepository;
    private readonly IRepository<FrutFinalidadeFrutPoda> _frutFinalidadeFrutPodaRepository;
    private readonly IRepository<FrutFinalidadePoda> _frutFinalidadePodaRepository;
    private readonly IRepository<FrutInsumo> _frutInsumoRepository;
    private readonly IRepository<FrutInsumoPosColheita> _frutInsumoPosColheitaRepository;
    private readonly IRepository<FrutPosColheita> _frutPosColheitaRepository;
    private readonly IRepository<FrutPraga> _frutPragaRepository;
    private readonly IRepository<FrutProcesso> _frutProcessoRepository;
    private readonly IRepository<FrutProcessoPosColheita> _frutProcessoPosColheitaRepository;
    private readonly IRepository<InfoSincronizacao> _infoSincronizacaoRepository;
    private readonly IRepository<ItemDetalhe> _itemDetalheRepository;
    private readonly IRepository<Item> _itemRepository;
    private readonly IRepository<MotivoDesativacao> _motivoDesativacaoRepository;
    private readonly IRepository<OleHortalica> _oleHortalicaRepository;
    private readonly IRepository<OleHorUndMedida> _oleHorUndMedidaRepository;
    private readonly IRepository<OleTipoHortalica> _oleTipoHortalicaRepository;
    private readonly IRepository<OleVenda> _oleVendaRepository;
    private readonly IRepository<OleVndVisCol> _oleVndVisColRepository;
    private readonly IRepository<PisciBiometria> _pisciBiometriaRepository;
    private readonly IRepository<AnaliseSwotHis> _analiseSwotHisRepository;
    private readonly IRepository<AnaliseSwot> _analiseSwotRepository;
    private readonly IRepository<MetaHis> _metaHisRepository;
    private readonly IRepository<Meta> _metaRepository;
    private readonly IRepository<PlanejamentoHis> _planejamentoHisRepository;
    private readonly IRepository<PlanejamentoJustificativa> _planejamentoJustificativaRepository;
    private readonly IRepository<Planejamento> _planejamentoRepository;
    private readonly IRepository<PlanoAcao> _planoAcaoRepository;
    private readonly IRepository<PlanoAcaoStatus> _planoAcaoStatusRepository;
    private readonly IRepository<SituacaoPlanejamento> _situacaoPlanejamentoRepository;
    private readonly IRepository<TipoAcao> _tipoAcaoRepository;
    private readonly IRepository<TipoFatorSwot> _tipoFatorSwotRepository;
    private readonly IRepository<PrincipioAtivo> _principioAtivoRepository;
    /// <summary>
    /// The Corte-prefixed repositories serve types distinct from the Ov-prefixed ones below, for
    /// example CorteLote versus OvCorteLote. A change to the shape or handling of one entity does
    /// not carry over to its counterpart.
    /// </summary>
    private readonly IRepository<CorteAnimalCategoria> _corteAnimalCategoriaRepository;
    private readonly IRepository<CorteAnimalMovimentacao> _corteAnimalMovimentacaoRepository;
    private readonly IRepository<CorteAnimalServico> _corteAnimalServicoRepository;
    private readonly IRepository<CorteCobertura> _corteCoberturaRepository;
    private readonly IRepository<CorteDesmame> _corteDesmameRepository;
    private readonly IRepository<CorteEstacaoMonta> _corteEstacaoMontaRepository;
    private readonly IRepository<CorteFase> _corteFaseRepository;
    private readonly IRepository<CorteHisValoresAnimais> _corteHisValoresAnimaisRepository;
    private readonly IRepository<CorteLote> _corteLoteRepository;
    private readonly IRepository<CorteManejo> _corteManejoRepository;
    private readonly IRepository<CorteMotivoMovimentacao> _corteMotivoMovimentacaoRepository;
    private readonly IRepository<CorteMovAnimalServicoMotivo> _corteMovAnimalServicoMotivoRepository;
    private readonly IRepository<CorteMovAnimalServico> _corteMovAnimalServicoRepository;
    private readonly IRepository<CortePesagem> _cortePesagemRepository;
    private readonly IRepository<CorteTipoManejo> _corteTipoManejoRepository;
    private readonly IRepository<CorteTipoMovimentacao> _corteTipoMovimentacaoRepository;
    private readonly IRepository<CorteTipoMovimento> _corteTipoMovimentoRepository;
    private readonly IRepository<CorteTransferencia> _corteTransferenciaRepository;
    private readonly IRepository<CorteValoresAnimais> _corteValoresAnimaisRepository;
    private readonly IRepository<VisitaIndicadorCorte> _visitaIndicadorCorteRepository;
    private readonly IRepository<Aborto> _abortoRepository;
    private readonly IRepository<AnaliseLeite> _analiseLeiteRepository;
    private readonly IRepository<Animal> _animalRepository;
    private readonly IRepository<CategoriaAnimal> _categoriaAnimalRepository;
    private readonly IRepository<Cmt> _cmtRepository;
    private readonly IRepository<Cobertura> _coberturaRepository;
    private readonly IRepository<ControleLeiteiro> _controleLeiteiroRepository;
    private readonly IRepository<Especie> _especieRepository;
    private readonly IRepository<EventoSanitario> _eventoSanitarioRepository;
    private readonly IRepository<LoteProducao> _loteProducaoRepository;
    private readonly IRepository<MotivoAborto> _motivoAbortoRepository;
    private readonly IRepository<MotivoMovimentacao> _motivoMovimentacaoRepository;
    private readonly IRepository<MotivosAborto> _motivosAbortoRepository;
    private readonly IRepository<MovimentacaoAnimalMotivo> _movimentacaoAnimalMotivoRepository;
    private readonly IRepository<MovimentacaoAnimal> _movimentacaoAnimalRepository;
    private readonly IRepository<Parto> _partoRepository;
    private readonly IRepository<Pesagem> _pesagemRepository;
    private readonly IRepository<Secagem> _secagemRepository;
    private readonly IRepository<Semen> _semenRepository;
    private readonly IRepository<SituacaoCobertura> _situacaoCoberturaRepository;
    private readonly IRepository<Tanque> _tanqueRepository;
    private readonly IRepository<TipoEventoSanitario> _tipoEventoSanitarioRepository;
    private readonly IRepository<TipoMovimentacao> _tipoMovimentacaoRepository;
    private readonly IRepository<TipoOperacaoMovimentacao> _tipoOperacaoMovimentacaoRepository;
    private readonly IRepository<TipoUso> _tipoUsoRepository;
    /// <summary>
    /// The namespace path decides which entity is meant: HisValoresAnimais from
    /// ProdutivoBovinoCorte here, and ValoresAnimais from ProdutivoBovinoLeite on the next line.
    /// These are different types from the prefixed CorteHisValoresAnimais and CorteValoresAnimais
    /// declared earlier.
    /// </summary>
    private readonly IRepository<Domain.Entities.ProdutivoBovinoCorte.HisValoresAnimais> _hisValoresAnimaisRepository;
    private readonly IRepository<Domain.Entities.ProdutivoBovinoLeite.ValoresAnimais> _valoresAnimaisRepository;
    private readonly IRepository<AdubacaoCorrecaoSolo> _adubacaoCorrecaoSoloRepository;
    private readonly IRepository<CafeProcessamento> _cafeProcessamentoRepository;
    private readonly IRepository<CafeSecagem> _cafeSecagemRepository;
    private readonly IRepository<Colheita> _colheitaRepository;
    private readonly IRepository<Comercializacao> _comercializacaoRepository;
    private readonly IRepository<ControlePluviometrico> _controlePluviometricoRepository;
    private readonly IRepository<ErvaDaninha> _ervaDaninhaRepository;
    private readonly IRepository<FinalidadePoda> _finalidadePodaRepository;
    /// <summary>
    /// The generic argument makes this the repository for Irrigacao entities of the
    /// ProdutivoCafeicultura namespace. Its field name does not contain the entity name, so a
    /// search for Irrigacao finds it only through the type argument.
    /// </summary>
    private readonly IRepository<Domain.Entities.ProdutivoCafeicultura.Irrigacao> _alterBaseRepository;
    private readonly IRepository<OperacaoAdubacao> _operacaoAdubacaoRepository;
    private readonly IRepository<Poda> _podaRepository;
    private readonly IRepository<PosColheita> _posColheitaRepository;
    private readonly IRepository<PragaDoenca> _pragaDoencaRepository;
    private readonly IRepository<Producao> _producaoRepository;
    private readonly IRepository<Rendimento> _rendimentoRepository;
    private readonly IRepository<TipoCafe> _tipoCafeRepository;
    private readonly IRepository<TipoColheita> _tipoColheitaRepository;
    private readonly IRepository<TipoPoda> _tipoPodaRepository;
    private readonly IRepository<TipoPosColheita> _tipoPosColheitaRepository;
    /// <summary>
    /// Each Ov-prefixed entity has its own repository even where an unprefixed entity has a similar
    /// name, for example OvCortePesagem versus CortePesagem. Edits to queries for one set must be
    /// repeated for the other if both are meant to behave alike.
    /// </summary>
    private readonly IRepository<OvCorteAnimalMovimentacao> _ovCorteAnimalMovimentacaoRepository;
    private readonly IRepository<OvCorteAnimalServico> _ovCorteAnimalServicoRepository;
    private readonly IRepository<OvCorteCobertura> _ovCorteCoberturaRepository;
    private readonly IRepository<OvCorteDesmame> _ovCorteDesmameRepository;
    private readonly IRepository<OvCorteEstacaoMonta> _ovCorteEstacaoMontaRepository;
    private readonly IRepository<OvCorteFase> _ovCorteFaseRepository;
    private readonly IRepository<OvCorteHisValoresAnimais> _ovCorteHisValoresAnimaisRepository;
    private readonly IRepository<OvCorteLote> _ovCorteLoteRepository;
    private readonly IRepository<OvCorteManejo> _ovCorteManejoRepository;
    private readonly IRepository<OvCortePesagem> _ovCortePesagemRepository;
    private readonly IRepository<OvCorteTipoCobertura> _ovCorteTipoCoberturaRepository;
    private readonly IRepository<OvCorteTipoManejo> _ovCorteTipoManejoRepository;
    private readonly IRepository<OvCorteTipoMovimento> _ovCorteTipoMovimentoRepository;
    private readonly IRepository<OvCorteTransferencia> _ovCorteTransferenciaRepository;
    /// <summary>
    /// The OvLeite entities repeat many names from the unprefixed group, such as Cmt, Parto and
    /// Semen, but are separate types. Each lookup has to go through the matching prefixed
    /// repository.
    /// </summary>
    private readonly IRepository<OvLeiteCategoriaAnimal> _ovLeiteCategoriaAnimalRepository;
    private readonly IRepository<OvLeiteCmt> _ovLeiteCmtRepository;
    private readonly IRepository<OvLeiteControleLeiteiro> _ovLeiteControleLeiteiroRepository;
    private readonly IRepository<OvLeiteEspecie> _ovLeiteEspecieRepository;
    private readonly IRepository<OvLeiteEventoSanitario> _ovLeiteEventoSanitarioRepository;
    private readonly IRepository<OvLeiteHisValoresAnimais> _ovLeiteHisValoresAnimaisRepository;
    private readonly IRepository<OvLeiteLoteProducao> _ovLeiteLoteProducaoRepository;
    private readonly IRepository<OvLeiteMotivoAborto> _ovLeiteMotivoAbortoRepository;
    private readonly IRepository<OvLeiteMotivoMovimentacao> _ovLeiteMotivoMovimentacaoRepository;
    private readonly IRepository<OvLeiteMotivosAborto> _ovLeiteMotivosAbortoRepository;
    private readonly IRepository<OvLeiteMovimentacaoAnimalMotivo> _ovLeiteMovimentacaoAnimalMotivoRepository;
    private readonly IRepository<OvLeiteMovimentacaoAnimal> _ovLeiteMovimentacaoAnimalRepository;
    private readonly IRepository<OvLeiteParto> _ovLeitePartoRepository;
    private readonly IRepository<OvLeitePesagem> _ovLeitePesagemRepository;
    private readonly IRepository<OvLeiteRaca> _ovLeiteRacaRepository;
    private readonly IRepository<OvLeiteSecagem> _ovLeiteSecagemRepository;
    private readonly IRepository<OvLeiteSemen> _ovLeiteSemenRepository;
    private readonly IRepository<OvLeiteSituacaoCobertura> _ovLeiteSituacaoCoberturaRepository;
    private readonly IRepository<OvLeiteTipoEventoSanitario> _ovLeiteTipoEventoSanitarioRepository;
    private readonly IRepository<OvLeiteTipoMovimentacao> _ovLeiteTipoMovimentacaoRepository;
    private readonly IRepository<OvLeiteTipoOperacaoMovimentacao> _ovLeiteTipoOperacaoMovimentacaoRepository;
    private readonly IRepository<OvLeiteTipoUso> _ovLeiteTipoUsoRepository;
    private readonly IRepository<OvLeiteValoresAnimais> _ovLeiteValoresAnimaisRepository;
    private readonly IRepository<VisitaIndicadorOvLeite> _visitaIndicadorOvLeiteRepository;
    private readonly IRepository<Produto> _produtoRepository;
    private readonly IRepository<Projeto> _projetoRepository;
    private readonly IRepository<ProjetoAtividade> _projetoAtividadeRepository;
    private readonly IRepository<HisPropriedadeArea> _hisPropriedadeAreaRepository;
    private readonly IRepository<PropriedadeArea> _propriedadeAreaRepository;
    private readonly IRepository<PropriedadeAtividade> _propriedadeAtividadeRepository;
    private readonly IRepository<PropriedadeCulturaSecundaria> _propriedadeCulturaSecundariaRepository;
    private readonly IRepository<PropriedadeProjeto> _propriedadeProjetoRepository;
    private readonly IRepository<PropriedadeTecnico> _propriedadeTecnicoRepository;
    private readonly IRepository<PropriedadeUsuario> _propriedadeUsuarioRepository;
    private readonly IRepository<Safra> _safraRepository;
    private readonly IRepository<SubGrupo> _subGrupoRepository;
    private readonly IRepository<RateioItemObservacao> _rateioItemObservacaoRepository;
    private readonly IRepository<RateioItemOnline> _rateioItemOnlineRepository;
    private readonly IRepository<RateioItem> _rateioItemRepository;
    private readonly IRepository<Rateio> _rateioRepository;
    private readonly IRepository<EstagioTalhao> _estagioTalhaoRepository;
    private readonly IRepository<HisTalhao> _hisTalhaoRepository;
    private readonly IRepository<MotivoDesativacaoTalhao> _motivoDesativacaoTalhaoRepository;
    private readonly IRepository<MovimentacaoTalhaoItem> _movimentacaoTalhaoItemRepository;
    private readonly IRepository<MovimentacaoTalhao> _movimentacaoTalhaoRepository;
    private readonly IRepository<MovimentacaoTalhaoStatus> _movimentacaoTalhaoStatusRepository;
    private readonly IRepository<TalhaoCultura> _talhaoCulturaRepository;
    private readonly IRepository<TipoCampo> _tipoCampoRepository;
    private readonly IRepository<TipoColuna> _tipoColunaRepository;
    private readonly IRepository<TipoEndereco> _tipoEnderecoRepository;
    private readonly IRepository<TipoForrageira> _tipoForrageiraRepository;
    private readonly IRepository<TipoFuncao> _tipoFuncaoRepository;
    private readonly IRepository<TipoMovimentacaoTalhao> _tipoMovimentacaoTalhaoRepository;
    private readonly IRepository<TipoTelefone> _tipoTelefoneRepository;
    private readonly IRepository<UsuarioCategoria> _usuarioCategoriaRepository;
    /// <summary>
    /// The path picks the Usuario type from the Usuario namespace. This domain entity is a
    /// different type from the Identity User managed by _userManager, so the two are read and
    /// written through different APIs.
    /// </summary>
    private readonly IRepository<Domain.Entities.Usuario.Usuario> _usuarioRepository;
    private readonly IRepository<Telefone> _telefoneRepository;
    private readonly IRepository<UnidadeFederacao> _unidadeFederacaoRepository;
    private readonly IRepository<UnidadeMedida> _unidadeMedidaRepository;
    private readonly IRepository<VersaoConfig> _versaoConfigRepository;
    private readonly IRepository<RelVisitaIndicador> _relVisitaIndicadorRepository;
    private readonly IRepository<RelVisitaRecomendacao> _relVisitaRecomendacaoRepository;
    private readonly IRepository<RelVisSituacaoRecomendacao> _relVisSituacaoRecomendacaoRepository;
    private readonly IRepository<SituacaoRelVisita> _situacaoRelVisitaRepository;
    private readonly IRepository<SituacaoVisita> _situacaoVisitaRepository;
    private readonly IRepository<VisitaCalendario> _visitaCalendarioRepository;
    private readonly IRepository<VisitaColuna> _visitaColunaRepository;
    private readonly IRepository<VisitaIndicadorLeite> _visitaIndicadorLeiteRepository;
    private readonly IRepository<VisitaIndicadorProducaoRenda> _visitaIndicadorProducaoRendaRepository;
    private readonly IRepository<VisitaObservacao> _visitaObservacaoRepository;
    /// <summary>
    /// UserManager&lt;User&gt; is ASP.NET Core Identity's entry point for the User type. It works
    /// through the Identity store the host has configured rather than through the
    /// IRepository&lt;T&gt; abstraction used by the other fields, and it applies Identity's own
    /// validators and normalization when users are changed.
    /// </summary>
    private readonly UserManager<User> _userManager;
    /// <summary>
    /// IConfiguration gives key/value access to the settings from the host's configuration
    /// providers. Reading a missing key through the indexer returns null, and nested sections are
    /// addressed with colon-separated keys such as "Section:Key".
    /// </summary>
    private readonly IConfiguration _configuration;
    /// <summary>
    /// The generic logger writes under a category named after SynchronizationService's full type
    /// name. Log-level filters configured for that category or its namespace prefix therefore
    /// govern every message sent through this field.
    /// </summary>
    private readonly ILogger<SynchronizationService> _logger;
    /// <summary>
    /// The strongly typed hub context lets code outside SignalRHub push messages to connected
    /// clients. The methods callable on its Clients targets are those declared by ISignalRHub, so
    /// client calls are checked at compile time instead of being dispatched by method-name strings.
    /// </summary>
    private readonly IHubContext<SignalRHub, ISignalRHub> _hubContext;

    /// <summary>
    /// This field is not readonly, so any method of the instance may reassign it after
    /// construction. It holds the default Guid until something assigns it. Because it lives on the
    /// instance rather than in a call, the last assignment is the value every later reader on that
    /// instance sees.
    /// </summary>
    private Guid _userId;
    /// <summary>
    /// Like _userId, this is shared per-instance state that methods can overwrite. DateTime
    /// comparison and equality look only at ticks and ignore Kind. A value compared with timestamps
    /// from another source must therefore use the same time basis (UTC or local) for an
    /// earlier/later test to give the intended answer.
    /// </summary>
    private DateTime _dataSyncronization;
}
