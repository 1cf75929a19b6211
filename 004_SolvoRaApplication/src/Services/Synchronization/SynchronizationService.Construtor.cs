/*
 * Keeps the injected stores, SignalR hub context, Identity user manager, configuration and logger
 * in fields, doing no other work, so the import methods of this partial class can reach them.
 * Those methods pair a target store with lookup stores: ErvaDaninha reads and writes through
 * _ervaDaninhaRepository while resolving device codes via _talhaoRepository, _produtoRepository
 * and _safraRepository. The using directives supply the namespaces of the IRepository<T> type
 * arguments, so a new parameter whose entity lives in another namespace needs its directive here.
 * Every import call on one instance shares these stores and the single _dataSyncronization stamp
 * set near the end.
 */
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities._Ir;
using SolvoRa.Domain.Entities.AgriculturaAnual;
using SolvoRa.Domain.Entities.Apicultura;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.DataQuality;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Domain.Entities.Isa;
using SolvoRa.Domain.Entities.Olericultura;
using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Domain.Entities.PlanoAcao;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Domain.Entities.Produtos;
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
    /// Builds the synchronisation service from one store per synchronised entity, plus
    /// configuration, the SignalR hub context, the Identity user manager and a logger. The
    /// dependency-injection container must be able to resolve every parameter, or this service
    /// cannot be constructed at all. Adding a synchronised entity means adding both a parameter
    /// here and an assignment below.
    /// </summary>
    public SynchronizationService(
     IConfiguration configuration,
         IHubContext<SignalRHub, ISignalRHub> hubContext,


         IRepository<Aborto> AbortoRepository,
IRepository<Acao> acaoRepository,
IRepository<AcaoHis> acaoHisRepository,
IRepository<AdubacaoCorrecaoSolo> AdubacaoCorrecaoSoloRepository,
IRepository<GardatixResultadoAnoSafra> GardatixResultadoAnoSafraRepository,
IRepository<AnaliseConsistencia> analiseConsistenciaRepository,
IRepository<AnaliseLeite> AnaliseLeiteRepository,
IRepository<AnaliseSwot> analiseSwotRepository,
IRepository<AnaliseSwotHis> analiseSwotHisRepository,
IRepository<Animal> AnimalRepository,
IRepository<Atividade> atividadeRepository,
IRepository<AtividadeCultura> atividadeCulturaRepository,
IRepository<AtividadeIndicador> atividadeIndicadorRepository,
IRepository<AtividadeItem> atividadeItemRepository,
IRepository<AtividadeSubGrupo> atividadeSubGrupoRepository,
IRepository<CafeProcessamento> CafeProcessamentoRepository,
IRepository<CafeSecagem> CafeSecagemRepository,
IRepository<Categoria> categoriaRepository,
IRepository<CategoriaAnimal> CategoriaAnimalRepository,
IRepository<CmsTipoMensagem> CmsTipoMensagemRepository,
IRepository<CmsGrupoMensagem> CmsGrupoMensagemRepository,
IRepository<Cmt> CmtRepository,
IRepository<Cobertura> CoberturaRepository,
IRepository<Colheita> ColheitaRepository,
IRepository<Coluna> colunaRepository,
IRepository<Comercializacao> ComercializacaoRepository,
IRepository<ControleLeiteiro> ControleLeiteiroRepository,
IRepository<ControlePluviometrico> ControlePluviometricoRepository,
IRepository<Conversao> conversaoRepository,
IRepository<CorteAnimalCategoria> CorteAnimalCategoriaRepository,
IRepository<CorteAnimalMovimentacao> CorteAnimalMovimentacaoRepository,
IRepository<CorteAnimalServico> CorteAnimalServicoRepository,
IRepository<CorteCobertura> CorteCoberturaRepository,
IRepository<CorteDesmame> CorteDesmameRepository,
IRepository<CorteEstacaoMonta> CorteEstacaoMontaRepository,
IRepository<CorteFase> CorteFaseRepository,
IRepository<CorteHisValoresAnimais> CorteHisValoresAnimaisRepository,
IRepository<CorteLote> CorteLoteRepository,
IRepository<CorteManejo> CorteManejoRepository,
IRepository<CorteMotivoMovimentacao> CorteMotivoMovimentacaoRepository,
IRepository<CorteMovAnimalServico> CorteMovAnimalServicoRepository,
IRepository<CorteMovAnimalServicoMotivo> CorteMovAnimalServicoMotivoRepository,
IRepository<CortePesagem> CortePesagemRepository,
IRepository<CorteTipoManejo> CorteTipoManejoRepository,
IRepository<CorteTipoMovimentacao> CorteTipoMovimentacaoRepository,
IRepository<CorteTipoMovimento> CorteTipoMovimentoRepository,
IRepository<CorteTransferencia> CorteTransferenciaRepository,
IRepository<CorteValoresAnimais> CorteValoresAnimaisRepository,
IRepository<Cultura> culturaRepository,
IRepository<DqParamRegra> DqParamRegraRepository,
IRepository<DqParamRegraVinc> DqParamRegraVincRepository,
IRepository<DqRegra> DqRegraRepository,
IRepository<DqRegraAtividade> DqRegraAtividadeRepository,
IRepository<DqRegraRegional> DqRegraRegionalRepository,
IRepository<Empresa> empresaRepository,
IRepository<Endereco> enderecoRepository,
IRepository<ErvaDaninha> ErvaDaninhaRepository,
IRepository<Escolaridade> escolaridadeRepository,
IRepository<Especie> EspecieRepository,
IRepository<EstadoCivil> estadoCivilRepository,
IRepository<EstagioTalhao> estagioTalhaoRepository,
IRepository<EventoSanitario> EventoSanitarioRepository,
IRepository<FinalidadePoda> FinalidadePodaRepository,
IRepository<FipArea> fipAreaRepository,
IRepository<FipAreaEstrategia> fipAreaEstrategiaRepository,
IRepository<FipAtividadeRealizada> fipAtividadeRealizadaRepository,
IRepository<FipClassificacao> fipClassificacaoRepository,
IRepository<FipEstrategia> fipEstrategiaRepository,
IRepository<FipGrupoRecomendacao> fipGrupoRecomendacaoRepository,
IRepository<FipHisPoligono> fipHisPoligonoRepository,
IRepository<FipPoligono> fipPoligonoRepository,
IRepository<FipRecomendacao> fipRecomendacaoRepository,
IRepository<FipStatusRecomendacao> fipStatusRecomendacaoRepository,
IRepository<FipSubGrupoRecomendacao> fipSubGrupoRecomendacaoRepository,
IRepository<FipTipoAtividade> fipTipoAtividadeRepository,
IRepository<FormacaoAcademica> formacaoAcademicaRepository,
IRepository<FrutAdubacaoCorrecaoSolo> FrutAdubacaoCorrecaoSoloRepository,
IRepository<FrutColheitaProducao> FrutColheitaProducaoRepository,
IRepository<FrutControlePluviometrico> FrutControlePluviometricoRepository,
IRepository<FrutControlePraga> FrutControlePragaRepository,
IRepository<FrutErvaDaninha> FrutErvaDaninhaRepository,
IRepository<FrutFinalidadeFrutPoda> FrutFinalidadeFrutPodaRepository,
IRepository<FrutFinalidadePoda> FrutFinalidadePodaRepository,
IRepository<FrutInsumo> FrutInsumoRepository,
IRepository<FrutInsumoPosColheita> FrutInsumoPosColheitaRepository,
IRepository<FrutIrrigacao> FrutIrrigacaoRepository,
IRepository<FrutMetodo> FrutMetodoRepository,
IRepository<FrutMetodoControlePraga> FrutMetodoControlePragaRepository,
IRepository<FrutOperacaoAdubacao> FrutOperacaoAdubacaoRepository,
IRepository<FrutPoda> FrutPodaRepository,
IRepository<FrutPosColheita> FrutPosColheitaRepository,
IRepository<FrutPraga> FrutPragaRepository,
IRepository<FrutProcesso> FrutProcessoRepository,
IRepository<FrutProcessoPosColheita> FrutProcessoPosColheitaRepository,
IRepository<FrutTipoPoda> FrutTipoPodaRepository,
IRepository<Grupo> grupoRepository,
IRepository<GrupoProdutos> grupoProdutosRepository,
IRepository<GrupoRecomendacao> grupoRecomendacaoRepository,
IRepository<GrupoRecomendacaoAtividade> grupoRecomendacaoAtividadeRepository,
IRepository<HisPropriedadeArea> hisPropriedadeAreaRepository,
IRepository<HisTalhao> hisTalhaoRepository,
IRepository<HisValoresAnimais> HisValoresAnimaisRepository,
IRepository<LoteProducao> LoteProducaoRepository,
IRepository<ItemDetalhe> itemDetalheRepository,
IRepository<Item> itemRepository,
IRepository<IsaQuestionarioItem> IsaQuestionarioItemRepository,
IRepository<IsaQuestionarioGuia> IsaQuestionarioGuiaRepository,
IRepository<IsaQuestionario> IsaQuestionarioRepository,
IRepository<IsaPergunta> IsaPerguntaRepository,
IRepository<IsaItem> IsaItemRepository,
IRepository<IsaGuia> IsaGuiaRepository,
IRepository<IsaGrupoPergunta> IsaGrupoPerguntaRepository,
 IRepository<Isa> IsaRepository,
IRepository<Irrigacao> IrrigacaoRepository,
IRepository<IrObservacao> irObservacaoRepository,
IRepository<IrColuna> irColunaRepository,
IRepository<Ir> irRepository,
IRepository<InfoSincronizacao> infoSincronizacaoRepository,
IRepository<IndicadorConfig> indicadorConfigRepository,
IRepository<Indicador> indicadorRepository,
IRepository<Meta> metaRepository,
IRepository<MetaHis> metaHisRepository,
IRepository<MotivoAborto> MotivoAbortoRepository,
IRepository<MotivoDesativacao> motivoDesativacaoRepository,
IRepository<MotivoDesativacaoTalhao> motivoDesativacaoTalhaoRepository,
IRepository<MotivoMovimentacao> MotivoMovimentacaoRepository,
IRepository<MotivosAborto> MotivosAbortoRepository,
IRepository<MovimentacaoAnimal> MovimentacaoAnimalRepository,
IRepository<MovimentacaoAnimalMotivo> MovimentacaoAnimalMotivoRepository,
IRepository<MovimentacaoTalhao> movimentacaoTalhaoRepository,
IRepository<MovimentacaoTalhaoItem> movimentacaoTalhaoItemRepository,
IRepository<MovimentacaoTalhaoStatus> movimentacaoTalhaoStatusRepository,
IRepository<Municipio> municipioRepository,
IRepository<OleHortalica> OleHortalicaRepository,
IRepository<OleHorUndMedida> OleHorUndMedidaRepository,
IRepository<OleTipoHortalica> OleTipoHortalicaRepository,
IRepository<OleVenda> OleVendaRepository,
IRepository<OleVndVisCol> OleVndVisColRepository,
IRepository<OperacaoAdubacao> OperacaoAdubacaoRepository,
IRepository<OvCorteAnimalCategoria> OvCorteAnimalCategoriaRepository,
IRepository<OvCorteAnimalMovimentacao> OvCorteAnimalMovimentacaoRepository,
IRepository<OvCorteAnimalServico> OvCorteAnimalServicoRepository,
IRepository<OvCorteCobertura> OvCorteCoberturaRepository,
IRepository<OvCorteDesmame> OvCorteDesmameRepository,
IRepository<OvCorteEstacaoMonta> OvCorteEstacaoMontaRepository,
IRepository<OvCorteFase> OvCorteFaseRepository,
IRepository<OvCorteHisValoresAnimais> OvCorteHisValoresAnimaisRepository,
IRepository<OvCorteLote> OvCorteLoteRepository,
IRepository<OvCorteManejo> OvCorteManejoRepository,
IRepository<OvCortePesagem> OvCortePesagemRepository,
IRepository<OvCorteTipoCobertura> OvCorteTipoCoberturaRepository,
IRepository<OvCorteTipoManejo> OvCorteTipoManejoRepository,
IRepository<OvCorteTipoMovimento> OvCorteTipoMovimentoRepository,
IRepository<OvCorteTransferencia> OvCorteTransferenciaRepository,
IRepository<OvCorteValoresAnimais> OvCorteValoresAnimaisRepository,
IRepository<OvLeiteAborto> OvLeiteAbortoRepository,
IRepository<OvLeiteAnaliseLeite> OvLeiteAnaliseLeiteRepository,
IRepository<OvLeiteAnimal> OvLeiteAnimalRepository,
IRepository<OvLeiteCategoriaAnimal> OvLeiteCategoriaAnimalRepository,
IRepository<OvLeiteCmt> OvLeiteCmtRepository,
IRepository<OvLeiteCobertura> OvLeiteCoberturaRepository,
IRepository<OvLeiteControleLeiteiro> OvLeiteControleLeiteiroRepository,
IRepository<OvLeiteEspecie> OvLeiteEspecieRepository,
IRepository<OvLeiteEventoSanitario> OvLeiteEventoSanitarioRepository,
IRepository<OvLeiteHisValoresAnimais> OvLeiteHisValoresAnimaisRepository,
IRepository<OvLeiteLoteProducao> OvLeiteLoteProducaoRepository,
IRepository<OvLeiteMotivoAborto> OvLeiteMotivoAbortoRepository,
IRepository<OvLeiteMotivoMovimentacao> OvLeiteMotivoMovimentacaoRepository,
IRepository<OvLeiteMotivosAborto> OvLeiteMotivosAbortoRepository,
IRepository<OvLeiteMovimentacaoAnimal> OvLeiteMovimentacaoAnimalRepository,
IRepository<OvLeiteMovimentacaoAnimalMotivo> OvLeiteMovimentacaoAnimalMotivoRepository,
IRepository<OvLeiteParto> OvLeitePartoRepository,
IRepository<OvLeitePesagem> OvLeitePesagemRepository,
IRepository<OvLeiteRaca> OvLeiteRacaRepository,
IRepository<OvLeiteSecagem> OvLeiteSecagemRepository,
IRepository<OvLeiteSemen> OvLeiteSemenRepository,
IRepository<OvLeiteSituacaoCobertura> OvLeiteSituacaoCoberturaRepository,
IRepository<OvLeiteTipoEventoSanitario> OvLeiteTipoEventoSanitarioRepository,
IRepository<OvLeiteTipoMovimentacao> OvLeiteTipoMovimentacaoRepository,
IRepository<OvLeiteTipoOperacaoMovimentacao> OvLeiteTipoOperacaoMovimentacaoRepository,
IRepository<OvLeiteTipoUso> OvLeiteTipoUsoRepository,
IRepository<OvLeiteValoresAnimais> OvLeiteValoresAnimaisRepository,
IRepository<Parto> PartoRepository,
IRepository<Pesagem> PesagemRepository,
IRepository<PisciBiometria> PisciBiometriaRepository,
IRepository<PisciDespesca> PisciDespescaRepository,
IRepository<PisciEspecie> PisciEspecieRepository,
IRepository<PisciLote> PisciLoteRepository,
IRepository<PisciProdutoComercializacao> pisciProdutoComercializacaoRepository,
IRepository<PisciSistemaProd> pisciSistemaProdRepository,
IRepository<Planejamento> planejamentoRepository,
IRepository<PlanejamentoHis> planejamentoHisRepository,
IRepository<PlanejamentoJustificativa> planejamentoJustificativaRepository,
IRepository<PlanoAcao> planoAcaoRepository,
IRepository<PlanoAcaoStatus> planoAcaoStatusRepository,
IRepository<Poda> PodaRepository,
IRepository<PosColheita> PosColheitaRepository,
IRepository<PragaDoenca> PragaDoencaRepository,
IRepository<PrincipioAtivo> principioAtivoRepository,
IRepository<Producao> ProducaoRepository,
IRepository<Produto> produtoRepository,
IRepository<Projeto> projetoRepository,
IRepository<ProjetoAtividade> projetoAtividadeRepository,
IRepository<Propriedade> propriedadeRepository,
IRepository<PropriedadeArea> propriedadeAreaRepository,
IRepository<PropriedadeAtividade> propriedadeAtividadeRepository,
IRepository<PropriedadeCulturaSecundaria> propriedadeCulturaSecundariaRepository,
IRepository<PropriedadeProjeto> propriedadeProjetoRepository,
IRepository<PropriedadeTecnico> propriedadeTecnicoRepository,
IRepository<PropriedadeUsuario> propriedadeUsuarioRepository,
IRepository<Raca> racaRepository,
IRepository<Rateio> rateioRepository,
IRepository<RateioItem> rateioItemRepository,
IRepository<RateioItemObservacao> rateioItemObservacaoRepository,
IRepository<RateioItemOnline> rateioItemOnlineRepository,
IRepository<Regional> regionalRepository,
IRepository<RelVisitaIndicador> relVisitaIndicadorRepository,
IRepository<RelVisitaRecomendacao> relVisitaRecomendacaoRepository,
IRepository<RelVisSituacaoRecomendacao> relVisSituacaoRecomendacaoRepository,
IRepository<Rendimento> RendimentoRepository,
IRepository<Safra> safraRepository,
IRepository<Secagem> SecagemRepository,
IRepository<Semen> SemenRepository,
IRepository<SituacaoCobertura> SituacaoCoberturaRepository,
IRepository<SituacaoPlanejamento> situacaoPlanejamentoRepository,
IRepository<SituacaoRelVisita> situacaoRelVisitaRepository,
IRepository<SituacaoVisita> situacaoVisitaRepository,
IRepository<SubGrupo> subGrupoRepository,
IRepository<Talhao> talhaoRepository,
IRepository<TalhaoCultura> talhaoCulturaRepository,
IRepository<Tanque> TanqueRepository,
IRepository<Telefone> telefoneRepository,
IRepository<TipoAcao> tipoAcaoRepository,
IRepository<TipoCafe> TipoCafeRepository,
IRepository<TipoCampo> tipoCampoRepository,
IRepository<TipoColheita> TipoColheitaRepository,
IRepository<TipoColuna> tipoColunaRepository,
IRepository<TipoEndereco> tipoEnderecoRepository,
IRepository<TipoEventoSanitario> TipoEventoSanitarioRepository,
IRepository<TipoFatorSwot> tipoFatorSwotRepository,
IRepository<TipoForrageira> tipoForrageiraRepository,
IRepository<TipoFuncao> tipoFuncaoRepository,
IRepository<TipoIrrigacao> tipoIrrigacaoRepository,
IRepository<TipoMovimentacao> TipoMovimentacaoRepository,
IRepository<TipoMovimentacaoTalhao> tipoMovimentacaoTalhaoRepository,
IRepository<TipoOperacaoMovimentacao> TipoOperacaoMovimentacaoRepository,
IRepository<TipoPoda> TipoPodaRepository,
IRepository<TipoPosColheita> TipoPosColheitaRepository,
IRepository<TipoTelefone> tipoTelefoneRepository,
IRepository<TipoUso> tipoUsoRepository,
IRepository<UnidadeFederacao> unidadeFederacaoRepository,
IRepository<UnidadeMedida> unidadeMedidaRepository,
IRepository<Usuario> usuarioRepository,
IRepository<UsuarioCategoria> usuarioCategoriaRepository,
IRepository<ValoresAnimais> ValoresAnimaisRepository,
IRepository<VersaoConfig> versaoConfigRepository,
IRepository<Visita> visitaRepository,
IRepository<VisitaCalendario> visitaCalendarioRepository,
IRepository<VisitaColuna> visitaColunaRepository,
IRepository<VisitaIndicadorApicultura> VisitaIndicadorApiculturaRepository,
IRepository<VisitaIndicadorCorte> VisitaIndicadorCorteRepository,
IRepository<VisitaIndicadorLeite> visitaIndicadorLeiteRepository,
IRepository<VisitaIndicadorOvCorte> VisitaIndicadorOvCorteRepository,
IRepository<VisitaIndicadorOvLeite> VisitaIndicadorOvLeiteRepository,
IRepository<VisitaIndicadorProducaoRenda> VisitaIndicadorProducaoRendaRepository,
IRepository<VisitaObservacao> visitaObservacaoRepository,


                UserManager<User> userManager,
        ILogger<SynchronizationService> logger
    )
    {
        // Each assignment only keeps a reference to an injected instance and does no other work,
        // so the order of these lines has no effect. Parameter names mix upper and lower initials,
        // while the fields always start with an underscore and a lowercase letter. When adding a
        // store, match the field name, not the parameter's casing.
        _acaoHisRepository = acaoHisRepository;
        // Each parameter has a distinct IRepository<T> type, so crossing two assignments, such as
        // giving acaoHisRepository to _acaoRepository, fails to compile. A forgotten assignment
        // still compiles and leaves the field at whatever its declaration gives it, which is null
        // without an initialiser. It then fails only when an import method first calls Entity or
        // Context on it. The Acao and AcaoHis stores are separate, so data written through one is
        // not visible through the other.
        _acaoRepository = acaoRepository;
        _gardatixResultadoAnoSafraRepository = GardatixResultadoAnoSafraRepository;
        _visitaIndicadorApiculturaRepository = VisitaIndicadorApiculturaRepository;
        _atividadeCulturaRepository = atividadeCulturaRepository;
        _atividadeIndicadorRepository = atividadeIndicadorRepository;
        _atividadeItemRepository = atividadeItemRepository;
        _atividadeRepository = atividadeRepository;
        _atividadeSubGrupoRepository = atividadeSubGrupoRepository;
        // The two Cms stores are assigned far apart, here and next to _subGrupoRepository. When
        // adding or removing one, search for both field names rather than relying on the grouping
        // of the lines.
        _cmsTipoMensagemRepository = CmsTipoMensagemRepository;
        _analiseConsistenciaRepository = analiseConsistenciaRepository;
        _categoriaRepository = categoriaRepository;
        _colunaRepository = colunaRepository;
        _conversaoRepository = conversaoRepository;
        _culturaRepository = culturaRepository;
        _empresaRepository = empresaRepository;
        _escolaridadeRepository = escolaridadeRepository;
        _formacaoAcademicaRepository = formacaoAcademicaRepository;
        _racaRepository = racaRepository;
        _telefoneRepository = telefoneRepository;
        _unidadeMedidaRepository = unidadeMedidaRepository;
        _versaoConfigRepository = versaoConfigRepository;
        // The five Dq stores are kept as separate fields. DqRegraRegional has its own store,
        // distinct from _regionalRepository, which is assigned after the hub context further down.
        _dqParamRegraRepository = DqParamRegraRepository;
        _dqParamRegraVincRepository = DqParamRegraVincRepository;
        _dqRegraAtividadeRepository = DqRegraAtividadeRepository;
        _dqRegraRepository = DqRegraRepository;
        _dqRegraRegionalRepository = DqRegraRegionalRepository;
        // Endereco, Municipio and UnidadeFederacao are assigned together, but each one is its own
        // store with its own Entity query and Context.
        _enderecoRepository = enderecoRepository;
        _municipioRepository = municipioRepository;
        _unidadeFederacaoRepository = unidadeFederacaoRepository;
        _estadoCivilRepository = estadoCivilRepository;
        // The Fip stores run through _fipTipoAtividadeRepository. FipPoligono and FipHisPoligono
        // are two distinct stores, so a value read from one is not found by a query on the other.
        _fipAreaEstrategiaRepository = fipAreaEstrategiaRepository;
        _fipAreaRepository = fipAreaRepository;
        _fipAtividadeRealizadaRepository = fipAtividadeRealizadaRepository;
        _fipClassificacaoRepository = fipClassificacaoRepository;
        _fipEstrategiaRepository = fipEstrategiaRepository;
        _fipGrupoRecomendacaoRepository = fipGrupoRecomendacaoRepository;
        _fipHisPoligonoRepository = fipHisPoligonoRepository;
        _fipPoligonoRepository = fipPoligonoRepository;
        _fipRecomendacaoRepository = fipRecomendacaoRepository;
        _fipStatusRecomendacaoRepository = fipStatusRecomendacaoRepository;
        _fipSubGrupoRecomendacaoRepository = fipSubGrupoRecomendacaoRepository;
        _fipTipoAtividadeRepository = fipTipoAtividadeRepository;
        // The Frut-prefixed stores are separate from the unprefixed stores of similar names
        // assigned further down, such as _adubacaoCorrecaoSoloRepository and _podaRepository.
        // Choosing the wrong one compiles only when the entity types match, which they do not, so
        // the compiler stops a mix-up between the two families.
        _frutAdubacaoCorrecaoSoloRepository = FrutAdubacaoCorrecaoSoloRepository;
        _frutColheitaProducaoRepository = FrutColheitaProducaoRepository;
        // FrutControlePluviometrico is a different entity from ControlePluviometrico. The
        // ControlePluviometrico import saves through _controlePluviometricoRepository and never
        // touches this field.
        _frutControlePluviometricoRepository = FrutControlePluviometricoRepository;
        _frutControlePragaRepository = FrutControlePragaRepository;
        // FrutErvaDaninha is a separate store. The ErvaDaninha import looks up, adds, updates and
        // saves through _ervaDaninhaRepository, so its rows never reach this one.
        _frutErvaDaninhaRepository = FrutErvaDaninhaRepository;
        // FrutFinalidadeFrutPoda and FrutFinalidadePoda on the next line are distinct types with
        // separate stores. Both also differ from the FinalidadePoda store that the FinalidadePoda
        // import writes to.
        _frutFinalidadeFrutPodaRepository = FrutFinalidadeFrutPodaRepository;
        _frutFinalidadePodaRepository = FrutFinalidadePodaRepository;
        _frutInsumoRepository = FrutInsumoRepository;
        _frutInsumoPosColheitaRepository = FrutInsumoPosColheitaRepository;
        // FrutIrrigacao is not the store used by the Irrigacao import. That import reads and saves
        // through _alterBaseRepository, which holds IrrigacaoRepository.
        _frutIrrigacaoRepository = FrutIrrigacaoRepository;
        _frutMetodoControlePragaRepository = FrutMetodoControlePragaRepository;
        _frutMetodoRepository = FrutMetodoRepository;
        _frutOperacaoAdubacaoRepository = FrutOperacaoAdubacaoRepository;
        _frutPodaRepository = FrutPodaRepository;
        _frutPosColheitaRepository = FrutPosColheitaRepository;
        _frutPragaRepository = FrutPragaRepository;
        _frutProcessoRepository = FrutProcessoRepository;
        _frutProcessoPosColheitaRepository = FrutProcessoPosColheitaRepository;
        _frutTipoPodaRepository = FrutTipoPodaRepository;
        _grupoRepository = grupoRepository;
        _grupoProdutosRepository = grupoProdutosRepository;
        _grupoRecomendacaoAtividadeRepository = grupoRecomendacaoAtividadeRepository;
        _grupoRecomendacaoRepository = grupoRecomendacaoRepository;
        _indicadorConfigRepository = indicadorConfigRepository;
        _indicadorRepository = indicadorRepository;
        // The three Ir stores are kept as three fields. Their entity types come from the _Ir
        // namespace listed in the using directives.
        _irColunaRepository = irColunaRepository;
        _irObservacaoRepository = irObservacaoRepository;
        _irRepository = irRepository;
        // The eight Isa stores are assigned as a block through _isaQuestionarioRepository. Each
        // keeps its own IRepository<T> reference, so a change to one does not affect the others.
        _isaRepository = IsaRepository;
        _isaGrupoPerguntaRepository = IsaGrupoPerguntaRepository;
        _isaGuiaRepository = IsaGuiaRepository;
        _isaItemRepository = IsaItemRepository;
        _isaPerguntaRepository = IsaPerguntaRepository;
        _isaQuestionarioGuiaRepository = IsaQuestionarioGuiaRepository;
        _isaQuestionarioItemRepository = IsaQuestionarioItemRepository;
        _isaQuestionarioRepository = IsaQuestionarioRepository;
        _itemDetalheRepository = itemDetalheRepository;
        _itemRepository = itemRepository;
        _motivoDesativacaoRepository = motivoDesativacaoRepository;
        // The Ole stores are assigned as one group of five fields. Each field keeps the exact
        // instance the container passed in.
        _oleHortalicaRepository = OleHortalicaRepository;
        _oleHorUndMedidaRepository = OleHorUndMedidaRepository;
        _oleTipoHortalicaRepository = OleTipoHortalicaRepository;
        _oleVendaRepository = OleVendaRepository;
        _oleVndVisColRepository = OleVndVisColRepository;
        // The Pisci stores include PisciProdutoComercializacao, which is separate from the
        // Comercializacao store used by the Comercializacao import.
        _pisciBiometriaRepository = PisciBiometriaRepository;
        _pisciDespescaRepository = PisciDespescaRepository;
        _pisciEspecieRepository = PisciEspecieRepository;
        _pisciLoteRepository = PisciLoteRepository;
        _pisciProdutoComercializacaoRepository = pisciProdutoComercializacaoRepository;
        _pisciSistemaProdRepository = pisciSistemaProdRepository;
        // AnaliseSwot and AnaliseSwotHis, like Meta with MetaHis and Planejamento with
        // PlanejamentoHis below, are paired as separate stores. Writing a main row through one
        // field adds nothing to its His store.
        _analiseSwotHisRepository = analiseSwotHisRepository;
        _analiseSwotRepository = analiseSwotRepository;
        _metaHisRepository = metaHisRepository;
        _metaRepository = metaRepository;
        _planejamentoHisRepository = planejamentoHisRepository;
        _planejamentoJustificativaRepository = planejamentoJustificativaRepository;
        _planejamentoRepository = planejamentoRepository;
        _planoAcaoRepository = planoAcaoRepository;
        _planoAcaoStatusRepository = planoAcaoStatusRepository;
        _situacaoPlanejamentoRepository = situacaoPlanejamentoRepository;
        _tipoAcaoRepository = tipoAcaoRepository;
        _tipoFatorSwotRepository = tipoFatorSwotRepository;
        _principioAtivoRepository = principioAtivoRepository;
        // The Corte stores sit next to OvCorte stores with the same suffix, such as
        // _corteLoteRepository and _ovCorteLoteRepository. They are distinct entity types, so each
        // pair stays apart at compile time.
        _corteAnimalCategoriaRepository = CorteAnimalCategoriaRepository;
        _corteAnimalMovimentacaoRepository = CorteAnimalMovimentacaoRepository;
        _corteAnimalServicoRepository = CorteAnimalServicoRepository;
        _corteCoberturaRepository = CorteCoberturaRepository;
        _corteDesmameRepository = CorteDesmameRepository;
        _corteEstacaoMontaRepository = CorteEstacaoMontaRepository;
        _corteFaseRepository = CorteFaseRepository;
        _corteHisValoresAnimaisRepository = CorteHisValoresAnimaisRepository;
        _corteLoteRepository = CorteLoteRepository;
        _corteManejoRepository = CorteManejoRepository;
        _corteMotivoMovimentacaoRepository = CorteMotivoMovimentacaoRepository;
        // CorteMovAnimalServicoMotivo and CorteMovAnimalServico are assigned in reverse order
        // relative to the parameter list. Order has no effect, but both names must still match
        // their own fields.
        _corteMovAnimalServicoMotivoRepository = CorteMovAnimalServicoMotivoRepository;
        _corteMovAnimalServicoRepository = CorteMovAnimalServicoRepository;
        _cortePesagemRepository = CortePesagemRepository;
        _corteTipoManejoRepository = CorteTipoManejoRepository;
        // CorteTipoMovimentacao and CorteTipoMovimento on the next line differ only in the ending.
        // They hold different entity types, so they are not interchangeable.
        _corteTipoMovimentacaoRepository = CorteTipoMovimentacaoRepository;
        _corteTipoMovimentoRepository = CorteTipoMovimentoRepository;
        _corteTransferenciaRepository = CorteTransferenciaRepository;
        _corteValoresAnimaisRepository = CorteValoresAnimaisRepository;
        _visitaIndicadorCorteRepository = VisitaIndicadorCorteRepository;
        // These unprefixed stores each have an OvLeite counterpart among the parameters, for
        // example _abortoRepository and _ovLeiteAbortoRepository. The shared suffixes keep the two
        // families easy to confuse, but the differing type arguments keep them apart.
        _abortoRepository = AbortoRepository;
        _analiseLeiteRepository = AnaliseLeiteRepository;
        _animalRepository = AnimalRepository;
        _categoriaAnimalRepository = CategoriaAnimalRepository;
        _cmtRepository = CmtRepository;
        _coberturaRepository = CoberturaRepository;
        _controleLeiteiroRepository = ControleLeiteiroRepository;
        _especieRepository = EspecieRepository;
        _eventoSanitarioRepository = EventoSanitarioRepository;
        _loteProducaoRepository = LoteProducaoRepository;
        // _motivoAbortoRepository here and _motivosAbortoRepository two lines down differ by one
        // letter and wrap different entity types. When searching for either, match the whole name.
        _motivoAbortoRepository = MotivoAbortoRepository;
        _motivoMovimentacaoRepository = MotivoMovimentacaoRepository;
        _motivosAbortoRepository = MotivosAbortoRepository;
        _movimentacaoAnimalMotivoRepository = MovimentacaoAnimalMotivoRepository;
        _movimentacaoAnimalRepository = MovimentacaoAnimalRepository;
        _partoRepository = PartoRepository;
        _pesagemRepository = PesagemRepository;
        _secagemRepository = SecagemRepository;
        _semenRepository = SemenRepository;
        _situacaoCoberturaRepository = SituacaoCoberturaRepository;
        _tanqueRepository = TanqueRepository;
        _tipoEventoSanitarioRepository = TipoEventoSanitarioRepository;
        _tipoMovimentacaoRepository = TipoMovimentacaoRepository;
        _tipoOperacaoMovimentacaoRepository = TipoOperacaoMovimentacaoRepository;
        _tipoUsoRepository = tipoUsoRepository;
        _hisValoresAnimaisRepository = HisValoresAnimaisRepository;
        _valoresAnimaisRepository = ValoresAnimaisRepository;
        // This block holds the coffee-related stores. Several of them are targets of the imports
        // in this partial class: Comercializacao, ControlePluviometrico, ErvaDaninha and
        // FinalidadePoda. _alterBaseRepository, also set here, holds the Irrigacao store.
        _adubacaoCorrecaoSoloRepository = AdubacaoCorrecaoSoloRepository;
        _cafeProcessamentoRepository = CafeProcessamentoRepository;
        _cafeSecagemRepository = CafeSecagemRepository;
        _colheitaRepository = ColheitaRepository;
        // The Comercializacao import finds an existing row by RowId through this store's Entity
        // query. It then calls Update or AddAsync on its Context and commits the whole batch with
        // one SaveChangesAsync on the same Context.
        _comercializacaoRepository = ComercializacaoRepository;
        // Target store of the ControlePluviometrico import. Rows are matched by RowId here, while
        // the property code is resolved through _propriedadeRepository.
        _controlePluviometricoRepository = ControlePluviometricoRepository;
        // Target store of the ErvaDaninha import, which reads with AsNoTracking and saves once per
        // batch. A RowId repeated in one batch reaches AddAsync twice on this store's Context.
        _ervaDaninhaRepository = ErvaDaninhaRepository;
        // Target store of the FinalidadePoda import. That import needs no code lookups, so this is
        // the one store it uses.
        _finalidadePodaRepository = FinalidadePodaRepository;
        // The Irrigacao store is kept in the field _alterBaseRepository, not in a field named
        // after Irrigacao. Any code that reads or writes Irrigacao records reaches them through
        // that field name.
        _alterBaseRepository = IrrigacaoRepository;
        // OperacaoAdubacao has its own store, separate from _frutOperacaoAdubacaoRepository
        // assigned in the Frut block above.
        _operacaoAdubacaoRepository = OperacaoAdubacaoRepository;
        _podaRepository = PodaRepository;
        _posColheitaRepository = PosColheitaRepository;
        _pragaDoencaRepository = PragaDoencaRepository;
        _producaoRepository = ProducaoRepository;
        _rendimentoRepository = RendimentoRepository;
        // The Comercializacao import matches TipoCafe.CodTipoCafe against the record's
        // CodTipoCafeInt through this store. If a match is found, its RowId replaces CodTipoCafe.
        // If device code 3 has no row, CodTipoCafe keeps the value Mapster produced.
        _tipoCafeRepository = TipoCafeRepository;
        _tipoColheitaRepository = TipoColheitaRepository;
        _tipoPodaRepository = TipoPodaRepository;
        _tipoPosColheitaRepository = TipoPosColheitaRepository;
        // The OvCorte stores run through _visitaIndicadorOvCorteRepository. The visit-indicator
        // store for OvCorte is grouped here, away from the other VisitaIndicador fields.
        _ovCorteAnimalCategoriaRepository = OvCorteAnimalCategoriaRepository;
        _ovCorteAnimalMovimentacaoRepository = OvCorteAnimalMovimentacaoRepository;
        _ovCorteAnimalServicoRepository = OvCorteAnimalServicoRepository;
        _ovCorteCoberturaRepository = OvCorteCoberturaRepository;
        _ovCorteDesmameRepository = OvCorteDesmameRepository;
        _ovCorteEstacaoMontaRepository = OvCorteEstacaoMontaRepository;
        _ovCorteFaseRepository = OvCorteFaseRepository;
        _ovCorteHisValoresAnimaisRepository = OvCorteHisValoresAnimaisRepository;
        _ovCorteLoteRepository = OvCorteLoteRepository;
        _ovCorteManejoRepository = OvCorteManejoRepository;
        _ovCortePesagemRepository = OvCortePesagemRepository;
        _ovCorteTipoCoberturaRepository = OvCorteTipoCoberturaRepository;
        _ovCorteTipoManejoRepository = OvCorteTipoManejoRepository;
        _ovCorteTipoMovimentoRepository = OvCorteTipoMovimentoRepository;
        _ovCorteTransferenciaRepository = OvCorteTransferenciaRepository;
        _ovCorteValoresAnimaisRepository = OvCorteValoresAnimaisRepository;
        _visitaIndicadorOvCorteRepository = VisitaIndicadorOvCorteRepository;
        // The OvLeite stores run through _visitaIndicadorOvLeiteRepository. Each one is a separate
        // IRepository<T>, distinct from the unprefixed store with the same suffix.
        _ovLeiteAbortoRepository = OvLeiteAbortoRepository;
        _ovLeiteAnaliseLeiteRepository = OvLeiteAnaliseLeiteRepository;
        _ovLeiteAnimalRepository = OvLeiteAnimalRepository;
        _ovLeiteCategoriaAnimalRepository = OvLeiteCategoriaAnimalRepository;
        _ovLeiteCmtRepository = OvLeiteCmtRepository;
        _ovLeiteCoberturaRepository = OvLeiteCoberturaRepository;
        _ovLeiteControleLeiteiroRepository = OvLeiteControleLeiteiroRepository;
        _ovLeiteEspecieRepository = OvLeiteEspecieRepository;
        _ovLeiteEventoSanitarioRepository = OvLeiteEventoSanitarioRepository;
        _ovLeiteHisValoresAnimaisRepository = OvLeiteHisValoresAnimaisRepository;
        _ovLeiteLoteProducaoRepository = OvLeiteLoteProducaoRepository;
        _ovLeiteMotivoAbortoRepository = OvLeiteMotivoAbortoRepository;
        _ovLeiteMotivoMovimentacaoRepository = OvLeiteMotivoMovimentacaoRepository;
        _ovLeiteMotivosAbortoRepository = OvLeiteMotivosAbortoRepository;
        _ovLeiteMovimentacaoAnimalMotivoRepository = OvLeiteMovimentacaoAnimalMotivoRepository;
        _ovLeiteMovimentacaoAnimalRepository = OvLeiteMovimentacaoAnimalRepository;
        _ovLeitePartoRepository = OvLeitePartoRepository;
        _ovLeitePesagemRepository = OvLeitePesagemRepository;
        _ovLeiteRacaRepository = OvLeiteRacaRepository;
        _ovLeiteSecagemRepository = OvLeiteSecagemRepository;
        _ovLeiteSemenRepository = OvLeiteSemenRepository;
        _ovLeiteSituacaoCoberturaRepository = OvLeiteSituacaoCoberturaRepository;
        _ovLeiteTipoEventoSanitarioRepository = OvLeiteTipoEventoSanitarioRepository;
        _ovLeiteTipoMovimentacaoRepository = OvLeiteTipoMovimentacaoRepository;
        _ovLeiteTipoOperacaoMovimentacaoRepository = OvLeiteTipoOperacaoMovimentacaoRepository;
        _ovLeiteTipoUsoRepository = OvLeiteTipoUsoRepository;
        _ovLeiteValoresAnimaisRepository = OvLeiteValoresAnimaisRepository;
        _visitaIndicadorOvLeiteRepository = VisitaIndicadorOvLeiteRepository;
        // ErvaDaninha matches Produto.CodProduto against CodProdutoInt through this store and
        // copies the found RowId into CodProduto. FirstOrDefaultAsync with no ordering returns an
        // arbitrary row if two products share a code.
        _produtoRepository = produtoRepository;
        _projetoAtividadeRepository = projetoAtividadeRepository;
        _projetoRepository = projetoRepository;
        _hisPropriedadeAreaRepository = hisPropriedadeAreaRepository;
        _propriedadeAreaRepository = propriedadeAreaRepository;
        _propriedadeAtividadeRepository = propriedadeAtividadeRepository;
        _propriedadeCulturaSecundariaRepository = propriedadeCulturaSecundariaRepository;
        // The ControlePluviometrico import resolves CodPropriedadeInt against
        // Propriedade.CodPropriedade here. A match replaces CodPropriedade with the property's
        // RowId, and no match leaves the mapped value.
        _propriedadeRepository = propriedadeRepository;
        _propriedadeProjetoRepository = propriedadeProjetoRepository;
        _propriedadeTecnicoRepository = propriedadeTecnicoRepository;
        _propriedadeUsuarioRepository = propriedadeUsuarioRepository;
        // ErvaDaninha, Irrigacao and Comercializacao all resolve CodSafraInt through this store.
        // For example, device code 7 matching a Safra with CodSafra 7 writes that Safra's RowId
        // into CodSafra. Each lookup is its own untracked query.
        _safraRepository = safraRepository;
        _cmsGrupoMensagemRepository = CmsGrupoMensagemRepository;
        _subGrupoRepository = subGrupoRepository;
        // The four Rateio stores are assigned together. RateioItemOnline is a distinct type from
        // RateioItem, so each has its own field.
        _rateioItemObservacaoRepository = rateioItemObservacaoRepository;
        _rateioItemOnlineRepository = rateioItemOnlineRepository;
        _rateioItemRepository = rateioItemRepository;
        _rateioRepository = rateioRepository;
        _estagioTalhaoRepository = estagioTalhaoRepository;
        _hisTalhaoRepository = hisTalhaoRepository;
        _motivoDesativacaoTalhaoRepository = motivoDesativacaoTalhaoRepository;
        _movimentacaoTalhaoItemRepository = movimentacaoTalhaoItemRepository;
        _movimentacaoTalhaoRepository = movimentacaoTalhaoRepository;
        _movimentacaoTalhaoStatusRepository = movimentacaoTalhaoStatusRepository;
        _talhaoCulturaRepository = talhaoCulturaRepository;
        // ErvaDaninha, Irrigacao and Comercializacao resolve CodTalhaoInt through this store with
        // AsNoTracking. The Talhao rows read this way are not tracked, so the target store's
        // SaveChangesAsync never writes them back.
        _talhaoRepository = talhaoRepository;
        _tipoCampoRepository = tipoCampoRepository;
        _tipoColunaRepository = tipoColunaRepository;
        _tipoEnderecoRepository = tipoEnderecoRepository;
        _tipoForrageiraRepository = tipoForrageiraRepository;
        _tipoFuncaoRepository = tipoFuncaoRepository;
        // The Irrigacao import matches TipoIrrigacao.CodTipoIrrigacao against CodTipoIrrigacaoInt
        // here and stores the found RowId in CodTipoIrrigacao.
        _tipoIrrigacaoRepository = tipoIrrigacaoRepository;
        _tipoMovimentacaoTalhaoRepository = tipoMovimentacaoTalhaoRepository;
        _tipoTelefoneRepository = tipoTelefoneRepository;
        _usuarioCategoriaRepository = usuarioCategoriaRepository;
        // The domain Usuario store is kept separately from _userManager. A change made through one
        // is not applied through the other.
        _usuarioRepository = usuarioRepository;
        _relVisitaIndicadorRepository = relVisitaIndicadorRepository;
        _relVisitaRecomendacaoRepository = relVisitaRecomendacaoRepository;
        _relVisSituacaoRecomendacaoRepository = relVisSituacaoRecomendacaoRepository;
        _situacaoRelVisitaRepository = situacaoRelVisitaRepository;
        _situacaoVisitaRepository = situacaoVisitaRepository;
        _visitaCalendarioRepository = visitaCalendarioRepository;
        _visitaColunaRepository = visitaColunaRepository;
        // VisitaIndicadorLeite and VisitaIndicadorProducaoRenda on the next line are assigned
        // here. The Apicultura, Corte, OvCorte and OvLeite visit-indicator fields are set in other
        // blocks.
        _visitaIndicadorLeiteRepository = visitaIndicadorLeiteRepository;
        _visitaIndicadorProducaoRendaRepository = VisitaIndicadorProducaoRendaRepository;
        _visitaObservacaoRepository = visitaObservacaoRepository;
        // _visitaRepository is the last store assigned before the sync stamp. The order has no
        // effect, because no line in this constructor reads a field it has already set.
        _visitaRepository = visitaRepository;
        // The sync time is read once, when the service is built, in Brasília local time rather
        // than UTC. Nothing in this constructor updates it later, so every use of
        // _dataSyncronization on this instance carries the same moment. That moment is
        // construction time, not the time each record is written. Comparing it with UTC values, or
        // with values from other time zones, needs an explicit conversion first.
        _dataSyncronization = BrasiliaTime.Now;
        // The hub context is strongly typed to ISignalRHub, so client notifications can only call
        // methods that interface declares.
        _hubContext = hubContext;
        // _regionalRepository is set apart from the other stores, between the hub context and the
        // user manager. Its place in the list changes nothing, but it is easy to miss when
        // scanning the store block.
        _regionalRepository = regionalRepository;
        // The Identity UserManager is kept alongside the Usuario store, which gives access to both
        // the Identity User and the domain Usuario entity.
        _userManager = userManager;
        // Configuration is kept as the raw IConfiguration, so any settings are read by key when
        // they are used, not bound when the service is built.
        _configuration = configuration;
        // With ILogger<SynchronizationService>, entries are logged under this class's full type
        // name as the category. Log filtering configured for that category applies to everything
        // this service writes through _logger.
        _logger = logger;
        // InfoSincronizacao is assigned last, after the sync timestamp has been set. Moving this
        // line has no effect, because nothing in this constructor reads either field.
        _infoSincronizacaoRepository = infoSincronizacaoRepository;
    }
}
