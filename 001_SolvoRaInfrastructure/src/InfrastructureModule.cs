/*
 * Registers the infrastructure layer in the host's dependency-injection container through one
 * extension method that runs at startup. It maps a long list of closed IRepository<T> types to
 * concrete repository classes. It then resolves a connection string and registers SolvoRaDbContext
 * with a save interceptor and either the SQLite or the SQL Server provider. ASP.NET Core Identity
 * is stored through that same context, and JWT bearer authentication is configured from the
 * Authentication section with a symmetric signing key. The connection string and the signing key
 * are read and checked during registration, so if either is missing, startup stops with an
 * InvalidOperationException before any request is served.
 */
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.AgriculturaAnual;
using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Formulario;
using SolvoRa.Domain.Entities.Olericultura;
using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Domain.Entities.Produtos;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Tipo;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Domain.Entities.Usuario;
using SolvoRa.Domain.Entities._Ir;
using SolvoRa.Infrastructure.Data.Contexts;
using SolvoRa.Infrastructure.Repositories;
using SolvoRa.Infrastructure.Repositories.Acao;
using SolvoRa.Infrastructure.Repositories.Analise;
using SolvoRa.Infrastructure.Repositories.Apicultura;
using SolvoRa.Infrastructure.Repositories.AgriculturaAnual;
using SolvoRa.Infrastructure.Repositories.Atividade;
using SolvoRa.Infrastructure.Repositories.CentralMensagens;
using SolvoRa.Infrastructure.Repositories.Common;
using SolvoRa.Infrastructure.Repositories.Common.Produtos;
using SolvoRa.Infrastructure.Repositories.DataQuality;
using SolvoRa.Infrastructure.Repositories.Endereco;
using SolvoRa.Infrastructure.Repositories.Fip;
using SolvoRa.Infrastructure.Repositories.Fruticultura;
using SolvoRa.Infrastructure.Repositories.Grupo;
using SolvoRa.Infrastructure.Repositories.Indicador;
using SolvoRa.Infrastructure.Repositories.Ir;
using SolvoRa.Infrastructure.Repositories.Isa;
using SolvoRa.Infrastructure.Repositories.Olericultura;
using SolvoRa.Infrastructure.Repositories.Pisicultura;
using SolvoRa.Infrastructure.Repositories.Planejamento;
using SolvoRa.Infrastructure.Repositories.ProdutivoBovinoCorte;
using SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite;
using SolvoRa.Infrastructure.Repositories.ProdutivoBovinoLeite.ValoresAnimais;
using SolvoRa.Infrastructure.Repositories.ProdutivoCafeicultura;
using SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Infrastructure.Repositories.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Infrastructure.Repositories.Propriedade;
using SolvoRa.Infrastructure.Repositories.Rateio;
using SolvoRa.Infrastructure.Repositories.Talhao;
using SolvoRa.Infrastructure.Repositories.Tipo;
using SolvoRa.Infrastructure.Repositories.Usuario;
using SolvoRa.Infrastructure.Repositories.Visita;
using SolvoRa.Infrastructure.Repositories.FluxoCaixaRepository;
using SolvoRa.Infrastructure.Data.Interceptors;
using SolvoRa.Domain.Entities.DataQuality;
using SolvoRa.Domain.Entities.FluxoCaixa;
using SolvoRa.Domain.Entities.Isa;
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Domain.Entities.PlanoAcao;
using SolvoRa.Domain.Entities.TabelasRateio;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.Tokens;
using System.Text;
using Microsoft.Extensions.Configuration;
using SolvoRa.Domain.Entities.Apicultura;
using System;

namespace SolvoRa.Infrastructure
{
    /// <summary>
    /// Static so that its single method can be an extension on IServiceCollection; it keeps no
    /// state of its own, and everything it sets up lives in the collection it returns.
    /// </summary>
    public static class InfrastructureModule
    {
        /// <summary>
        /// Reads configuration at two different moments. The connection string and the JWT signing
        /// key are read once, during this call. The DatabaseProvider key is read inside the
        /// DbContext options lambda each time options are built. Nothing is resolved from the
        /// container while registering, so the order of most lines is free. One place where order
        /// does matter is authentication: its default schemes are set after AddIdentity, so they
        /// override the defaults Identity sets.
        /// </summary>
        public static IServiceCollection AddInfrastructureDependencies(this IServiceCollection services, ConfigurationManager configuration)
        {
            //SERVICES
            services.AddScoped<BeforeSaveInterceptor>();

            //REPOSITORIES
            services.AddScoped<IRepository<Aborto>, AbortoRepository>();
            // Every repository is scoped, so one web request gets one instance. Each instance
            // shares that request's scoped SolvoRaDbContext, so changes made through several
            // repositories are saved together in one unit of work.
            services.AddScoped<IRepository<Acao>, AcaoRepository>();
            // Each line binds one closed generic service type to one class. The
            // AddScoped<TService, TImplementation> constraint requires the class to be assignable
            // to that exact IRepository<T>, so a mismatched pair such as IRepository<Acao> with a
            // repository for another entity fails to compile instead of failing at runtime.
            services.AddScoped<IRepository<AcaoHis>, AcaoHisRepository>();
            services.AddScoped<IRepository<AdubacaoCorrecaoSolo>, AdubacaoCorrecaoSoloRepository>();
            services.AddScoped<IRepository<GardatixResultadoAnoSafra>, GardatixResultadoAnoSafraRepository>();
            services.AddScoped<IRepository<AnaliseConsistencia>, AnaliseConsistenciaRepository>();
            services.AddScoped<IRepository<AnaliseLeite>, AnaliseLeiteRepository>();
            services.AddScoped<IRepository<AnaliseSwot>, AnaliseSwotRepository>();
            services.AddScoped<IRepository<AnaliseSwotHis>, AnaliseSwotHisRepository>();
            // This method adds no open-generic IRepository<> mapping. An entity that a consumer
            // injects as IRepository<T> is served by this method only if it has its own line in
            // this list; otherwise constructing that consumer throws when the container resolves
            // it.
            services.AddScoped<IRepository<Animal>, AnimalRepository>();
            services.AddScoped<IRepository<Atividade>, AtividadeRepository>();
            services.AddScoped<IRepository<AtividadeCultura>, AtividadeCulturaRepository>();
            services.AddScoped<IRepository<AtividadeIndicador>, AtividadeIndicadorRepository>();
            services.AddScoped<IRepository<AtividadeItem>, AtividadeItemRepository>();
            services.AddScoped<IRepository<AtividadeSubGrupo>, AtividadeSubGrupoRepository>();
            services.AddScoped<IRepository<CafeProcessamento>, CafeProcessamentoRepository>();
            services.AddScoped<IRepository<CafeSecagem>, CafeSecagemRepository>();
            services.AddScoped<IRepository<Categoria>, CategoriaRepository>();
            services.AddScoped<IRepository<CategoriaAnimal>, CategoriaAnimalRepository>();
            services.AddScoped<IRepository<CmsDestinatario>, CmsDestinatarioRepository>();
            services.AddScoped<IRepository<CmsGrupoMensagem>, CmsGrupoMensagemRepository>();
            services.AddScoped<IRepository<CmsMensagem>, CmsMensagemRepository>();
            services.AddScoped<IRepository<CmsTipoMensagem>, CmsTipoMensagemRepository>();
            services.AddScoped<IRepository<CmsVerificacaoDataquality>, CmsVerificacaoDataqualityRepository>();
            services.AddScoped<IRepository<Cmt>, CmtRepository>();
            services.AddScoped<IRepository<Cobertura>, CoberturaRepository>();
            services.AddScoped<IRepository<Colheita>, ColheitaRepository>();
            services.AddScoped<IRepository<Coluna>, ColunaRepository>();
            services.AddScoped<IRepository<Comercializacao>, ComercializacaoRepository>();
            services.AddScoped<IRepository<ControleLeiteiro>, ControleLeiteiroRepository>();
            services.AddScoped<IRepository<ControlePluviometrico>, ControlePluviometricoRepository>();
            services.AddScoped<IRepository<Conversao>, ConversaoRepository>();
            // The Corte entries here and the OvCorte entries further down are unrelated closed
            // types to the container. For example, IRepository<CorteLote> and
            // IRepository<OvCorteLote> are different services, so each needs its own registration
            // even where the names run in parallel.
            services.AddScoped<IRepository<CorteAnimalCategoria>, CorteAnimalCategoriaRepository>();
            services.AddScoped<IRepository<CorteAnimalMovimentacao>, CorteAnimalMovimentacaoRepository>();
            services.AddScoped<IRepository<CorteAnimalServico>, CorteAnimalServicoRepository>();
            services.AddScoped<IRepository<CorteCobertura>, CorteCoberturaRepository>();
            services.AddScoped<IRepository<CorteDesmame>, CorteDesmameRepository>();
            services.AddScoped<IRepository<CorteEstacaoMonta>, CorteEstacaoMontaRepository>();
            services.AddScoped<IRepository<CorteFase>, CorteFaseRepository>();
            services.AddScoped<IRepository<CorteHisValoresAnimais>, CorteHisValoresAnimaisRepository>();
            services.AddScoped<IRepository<CorteLote>, CorteLoteRepository>();
            services.AddScoped<IRepository<CorteManejo>, CorteManejoRepository>();
            services.AddScoped<IRepository<CorteMotivoMovimentacao>, CorteMotivoMovimentacaoRepository>();
            services.AddScoped<IRepository<CorteMovAnimalServico>, CorteMovAnimalServicoRepository>();
            services.AddScoped<IRepository<CorteMovAnimalServicoMotivo>, CorteMovAnimalServicoMotivoRepository>();
            services.AddScoped<IRepository<CortePesagem>, CortePesagemRepository>();
            services.AddScoped<IRepository<CorteTipoManejo>, CorteTipoManejoRepository>();
            services.AddScoped<IRepository<CorteTipoMovimentacao>, CorteTipoMovimentacaoRepository>();
            services.AddScoped<IRepository<CorteTipoMovimento>, CorteTipoMovimentoRepository>();
            services.AddScoped<IRepository<CorteTransferencia>, CorteTransferenciaRepository>();
            services.AddScoped<IRepository<CorteValoresAnimais>, CorteValoresAnimaisRepository>();
            services.AddScoped<IRepository<Cultura>, CulturaRepository>();
            services.AddScoped<IRepository<DataBase>, DataBaseRepository>();
            services.AddScoped<IRepository<DqParamRegra>, DqParamRegraRepository>();
            services.AddScoped<IRepository<DqParamRegraVinc>, DqParamRegraVincRepository>();
            services.AddScoped<IRepository<DqRegra>, DqRegraRepository>();
            services.AddScoped<IRepository<DqRegraAtividade>, DqRegraAtividadeRepository>();
            services.AddScoped<IRepository<DqRegraRegional>, DqRegraRegionalRepository>();
            services.AddScoped<IRepository<Empresa>, EmpresaRepository>();
            services.AddScoped<IRepository<Endereco>, EnderecoRepository>();
            // EntityBaseRepository is registered here under the interface and again at the end
            // under the Repository<EntityBase> class. These are two separate scoped registrations,
            // so a request that resolves both gets two distinct instances rather than one shared
            // object.
            services.AddScoped<IRepository<EntityBase>, EntityBaseRepository>();
            services.AddScoped<IRepository<ErvaDaninha>, ErvaDaninhaRepository>();
            services.AddScoped<IRepository<Escolaridade>, EscolaridadeRepository>();
            services.AddScoped<IRepository<Especie>, EspecieRepository>();
            services.AddScoped<IRepository<EstadoCivil>, EstadoCivilRepository>();
            services.AddScoped<IRepository<EstagioTalhao>, EstagioTalhaoRepository>();
            services.AddScoped<IRepository<EventoSanitario>, EventoSanitarioRepository>();
            services.AddScoped<IRepository<FinalidadePoda>, FinalidadePodaRepository>();
            // Registrations are keyed only by service type. If a later line repeated one of these
            // types, consumers asking for a single IRepository<T> would receive the implementation
            // registered last, while consumers asking for IEnumerable<IRepository<T>> would
            // receive both.
            services.AddScoped<IRepository<FipArea>, FipAreaRepository>();
            services.AddScoped<IRepository<FipAreaEstrategia>, FipAreaEstrategiaRepository>();
            services.AddScoped<IRepository<FipAtividadeRealizada>, FipAtividadeRealizadaRepository>();
            services.AddScoped<IRepository<FipClassificacao>, FipClassificacaoRepository>();
            services.AddScoped<IRepository<FipEstrategia>, FipEstrategiaRepository>();
            services.AddScoped<IRepository<FipGrupoRecomendacao>, FipGrupoRecomendacaoRepository>();
            services.AddScoped<IRepository<FipHisPoligono>, FipHisPoligonoRepository>();
            services.AddScoped<IRepository<FipPoligono>, FipPoligonoRepository>();
            services.AddScoped<IRepository<FipRecomendacao>, FipRecomendacaoRepository>();
            services.AddScoped<IRepository<FipStatusRecomendacao>, FipStatusRecomendacaoRepository>();
            services.AddScoped<IRepository<FipSubGrupoRecomendacao>, FipSubGrupoRecomendacaoRepository>();
            services.AddScoped<IRepository<FipTipoAtividade>, FipTipoAtividadeRepository>();
            services.AddScoped<IRepository<FluxoCaixa>, FluxoCaixaRepository>();
            services.AddScoped<IRepository<FormacaoAcademica>, FormacaoAcademicaRepository>();
            services.AddScoped<IRepository<Formulario>, FormularioRepository>();
            services.AddScoped<IRepository<FrutAdubacaoCorrecaoSolo>, FrutAdubacaoCorrecaoSoloRepository>();
            services.AddScoped<IRepository<FrutColheitaProducao>, FrutColheitaProducaoRepository>();
            services.AddScoped<IRepository<FrutControlePluviometrico>, FrutControlePluviometricoRepository>();
            services.AddScoped<IRepository<FrutControlePraga>, FrutControlePragaRepository>();
            services.AddScoped<IRepository<FrutErvaDaninha>, FrutErvaDaninhaRepository>();
            services.AddScoped<IRepository<FrutFinalidadeFrutPoda>, FrutFinalidadeFrutPodaRepository>();
            services.AddScoped<IRepository<FrutFinalidadePoda>, FrutFinalidadePodaRepository>();
            services.AddScoped<IRepository<FrutInsumo>, FrutInsumoRepository>();
            services.AddScoped<IRepository<FrutInsumoPosColheita>, FrutInsumoPosColheitaRepository>();
            services.AddScoped<IRepository<FrutIrrigacao>, FrutIrrigacaoRepository>();
            services.AddScoped<IRepository<FrutMetodo>, FrutMetodoRepository>();
            services.AddScoped<IRepository<FrutMetodoControlePraga>, FrutMetodoControlePragaRepository>();
            services.AddScoped<IRepository<FrutOperacaoAdubacao>, FrutOperacaoAdubacaoRepository>();
            services.AddScoped<IRepository<FrutPoda>, FrutPodaRepository>();
            services.AddScoped<IRepository<FrutPosColheita>, FrutPosColheitaRepository>();
            services.AddScoped<IRepository<FrutPraga>, FrutPragaRepository>();
            services.AddScoped<IRepository<FrutProcesso>, FrutProcessoRepository>();
            services.AddScoped<IRepository<FrutProcessoPosColheita>, FrutProcessoPosColheitaRepository>();
            services.AddScoped<IRepository<FrutTipoPoda>, FrutTipoPodaRepository>();
            services.AddScoped<IRepository<Grupo>, GrupoRepository>();
            services.AddScoped<IRepository<GrupoProdutos>, GrupoProdutosRepository>();
            services.AddScoped<IRepository<GrupoRecomendacao>, GrupoRecomendacaoRepository>();
            services.AddScoped<IRepository<GrupoRecomendacaoAtividade>, GrupoRecomendacaoAtividadeRepository>();
            services.AddScoped<IRepository<HisPropriedadeArea>, HisPropriedadeAreaRepository>();
            services.AddScoped<IRepository<HisTalhao>, HisTalhaoRepository>();
            services.AddScoped<IRepository<HisValoresAnimais>, HisValoresAnimaisRepository>();
            services.AddScoped<IRepository<Indicador>, IndicadorRepository>();
            services.AddScoped<IRepository<IndicadorConfig>, IndicadorConfigRepository>();
            services.AddScoped<IRepository<InfoSincronizacao>, InfoSincronizacaoRepository>();
            services.AddScoped<IRepository<Ir>, IrRepository>();
            services.AddScoped<IRepository<IrColuna>, IrColunaRepository>();
            services.AddScoped<IRepository<IrObservacao>, IrObservacaoRepository>();
            services.AddScoped<IRepository<Irrigacao>, IrrigacaoRepository>();
            services.AddScoped<IRepository<Isa>, IsaRepository>();
            services.AddScoped<IRepository<IsaGrupoPergunta>, IsaGrupoPerguntaRepository>();
            services.AddScoped<IRepository<IsaGuia>, IsaGuiaRepository>();
            services.AddScoped<IRepository<IsaItem>, IsaItemRepository>();
            services.AddScoped<IRepository<IsaPergunta>, IsaPerguntaRepository>();
            services.AddScoped<IRepository<IsaQuestionario>, IsaQuestionarioRepository>();
            services.AddScoped<IRepository<IsaQuestionarioGuia>, IsaQuestionarioGuiaRepository>();
            services.AddScoped<IRepository<IsaQuestionarioItem>, IsaQuestionarioItemRepository>();
            services.AddScoped<IRepository<Item>, ItemRepository>();
            services.AddScoped<IRepository<ItemDetalhe>, ItemDetalheRepository>();
            services.AddScoped<IRepository<LoteProducao>, LoteProducaoRepository>();
            services.AddScoped<IRepository<Meta>, MetaRepository>();
            services.AddScoped<IRepository<MetaHis>, MetaHisRepository>();
            services.AddScoped<IRepository<MotivoAborto>, MotivoAbortoRepository>();
            services.AddScoped<IRepository<MotivoDesativacao>, MotivoDesativacaoRepository>();
            services.AddScoped<IRepository<MotivoDesativacaoTalhao>, MotivoDesativacaoTalhaoRepository>();
            services.AddScoped<IRepository<MotivoMovimentacao>, MotivoMovimentacaoRepository>();
            services.AddScoped<IRepository<MotivosAborto>, MotivosAbortoRepository>();
            services.AddScoped<IRepository<MovimentacaoAnimal>, MovimentacaoAnimalRepository>();
            services.AddScoped<IRepository<MovimentacaoAnimalMotivo>, MovimentacaoAnimalMotivoRepository>();
            services.AddScoped<IRepository<MovimentacaoTalhao>, MovimentacaoTalhaoRepository>();
            services.AddScoped<IRepository<MovimentacaoTalhaoItem>, MovimentacaoTalhaoItemRepository>();
            services.AddScoped<IRepository<MovimentacaoTalhaoStatus>, MovimentacaoTalhaoStatusRepository>();
            services.AddScoped<IRepository<Municipio>, MunicipioRepository>();
            services.AddScoped<IRepository<OleHortalica>, OleHortalicaRepository>();
            services.AddScoped<IRepository<OleHorUndMedida>, OleHorUndMedidaRepository>();
            services.AddScoped<IRepository<OleTipoHortalica>, OleTipoHortalicaRepository>();
            services.AddScoped<IRepository<OleVenda>, OleVendaRepository>();
            services.AddScoped<IRepository<OleVndVisCol>, OleVndVisColRepository>();
            services.AddScoped<IRepository<OperacaoAdubacao>, OperacaoAdubacaoRepository>();
            services.AddScoped<IRepository<OvCorteAnimalCategoria>, OvCorteAnimalCategoriaRepository>();
            services.AddScoped<IRepository<OvCorteAnimalMovimentacao>, OvCorteAnimalMovimentacaoRepository>();
            services.AddScoped<IRepository<OvCorteAnimalServico>, OvCorteAnimalServicoRepository>();
            services.AddScoped<IRepository<OvCorteCobertura>, OvCorteCoberturaRepository>();
            services.AddScoped<IRepository<OvCorteDesmame>, OvCorteDesmameRepository>();
            services.AddScoped<IRepository<OvCorteEstacaoMonta>, OvCorteEstacaoMontaRepository>();
            services.AddScoped<IRepository<OvCorteFase>, OvCorteFaseRepository>();
            services.AddScoped<IRepository<OvCorteHisValoresAnimais>, OvCorteHisValoresAnimaisRepository>();
            services.AddScoped<IRepository<OvCorteLote>, OvCorteLoteRepository>();
            services.AddScoped<IRepository<OvCorteManejo>, OvCorteManejoRepository>();
            services.AddScoped<IRepository<OvCortePesagem>, OvCortePesagemRepository>();
            services.AddScoped<IRepository<OvCorteTipoCobertura>, OvCorteTipoCoberturaRepository>();
            services.AddScoped<IRepository<OvCorteTipoManejo>, OvCorteTipoManejoRepository>();
            services.AddScoped<IRepository<OvCorteTipoMovimento>, OvCorteTipoMovimentoRepository>();
            services.AddScoped<IRepository<OvCorteTransferencia>, OvCorteTransferenciaRepository>();
            services.AddScoped<IRepository<OvCorteValoresAnimais>, OvCorteValoresAnimaisRepository>();
            // Consumers of these registrations must themselves be scoped or transient. A singleton
            // that takes one of these repositories in its constructor would keep it, and its
            // request's context, beyond the request; in development the container's scope
            // validation rejects that.
            services.AddScoped<IRepository<OvLeiteAborto>, OvLeiteAbortoRepository>();
            services.AddScoped<IRepository<OvLeiteAnaliseLeite>, OvLeiteAnaliseLeiteRepository>();
            services.AddScoped<IRepository<OvLeiteAnimal>, OvLeiteAnimalRepository>();
            services.AddScoped<IRepository<OvLeiteCategoriaAnimal>, OvLeiteCategoriaAnimalRepository>();
            services.AddScoped<IRepository<OvLeiteCmt>, OvLeiteCmtRepository>();
            services.AddScoped<IRepository<OvLeiteCobertura>, OvLeiteCoberturaRepository>();
            services.AddScoped<IRepository<OvLeiteControleLeiteiro>, OvLeiteControleLeiteiroRepository>();
            services.AddScoped<IRepository<OvLeiteEspecie>, OvLeiteEspecieRepository>();
            services.AddScoped<IRepository<OvLeiteEventoSanitario>, OvLeiteEventoSanitarioRepository>();
            services.AddScoped<IRepository<OvLeiteHisValoresAnimais>, OvLeiteHisValoresAnimaisRepository>();
            services.AddScoped<IRepository<OvLeiteLoteProducao>, OvLeiteLoteProducaoRepository>();
            services.AddScoped<IRepository<OvLeiteMotivoAborto>, OvLeiteMotivoAbortoRepository>();
            services.AddScoped<IRepository<OvLeiteMotivoMovimentacao>, OvLeiteMotivoMovimentacaoRepository>();
            services.AddScoped<IRepository<OvLeiteMotivosAborto>, OvLeiteMotivosAbortoRepository>();
            services.AddScoped<IRepository<OvLeiteMovimentacaoAnimal>, OvLeiteMovimentacaoAnimalRepository>();
            services.AddScoped<IRepository<OvLeiteMovimentacaoAnimalMotivo>, OvLeiteMovimentacaoAnimalMotivoRepository>();
            services.AddScoped<IRepository<OvLeiteParto>, OvLeitePartoRepository>();
            services.AddScoped<IRepository<OvLeitePesagem>, OvLeitePesagemRepository>();
            services.AddScoped<IRepository<OvLeiteRaca>, OvLeiteRacaRepository>();
            services.AddScoped<IRepository<OvLeiteSecagem>, OvLeiteSecagemRepository>();
            services.AddScoped<IRepository<OvLeiteSemen>, OvLeiteSemenRepository>();
            services.AddScoped<IRepository<OvLeiteSituacaoCobertura>, OvLeiteSituacaoCoberturaRepository>();
            services.AddScoped<IRepository<OvLeiteTipoEventoSanitario>, OvLeiteTipoEventoSanitarioRepository>();
            services.AddScoped<IRepository<OvLeiteTipoMovimentacao>, OvLeiteTipoMovimentacaoRepository>();
            services.AddScoped<IRepository<OvLeiteTipoOperacaoMovimentacao>, OvLeiteTipoOperacaoMovimentacaoRepository>();
            services.AddScoped<IRepository<OvLeiteTipoUso>, OvLeiteTipoUsoRepository>();
            services.AddScoped<IRepository<OvLeiteValoresAnimais>, OvLeiteValoresAnimaisRepository>();
            services.AddScoped<IRepository<Parto>, PartoRepository>();
            services.AddScoped<IRepository<Pesagem>, PesagemRepository>();
            services.AddScoped<IRepository<PisciBiometria>, PisciBiometriaRepository>();
            services.AddScoped<IRepository<PisciDespesca>, PisciDespescaRepository>();
            services.AddScoped<IRepository<PisciEspecie>, PisciEspecieRepository>();
            services.AddScoped<IRepository<PisciLote>, PisciLoteRepository>();
            services.AddScoped<IRepository<PisciProdutoComercializacao>, PisciProdutoComercializacaoRepository>();
            services.AddScoped<IRepository<PisciSistemaProd>, PisciSistemaProdRepository>();
            services.AddScoped<IRepository<Planejamento>, PlanejamentoRepository>();
            services.AddScoped<IRepository<PlanejamentoHis>, PlanejamentoHisRepository>();
            services.AddScoped<IRepository<PlanejamentoJustificativa>, PlanejamentoJustificativaRepository>();
            services.AddScoped<IRepository<PlanoAcao>, PlanoAcaoRepository>();
            services.AddScoped<IRepository<PlanoAcaoStatus>, PlanoAcaoStatusRepository>();
            services.AddScoped<IRepository<Poda>, PodaRepository>();
            services.AddScoped<IRepository<PosColheita>, PosColheitaRepository>();
            services.AddScoped<IRepository<PragaDoenca>, PragaDoencaRepository>();
            services.AddScoped<IRepository<PrincipioAtivo>, PrincipioAtivoRepository>();
            services.AddScoped<IRepository<Producao>, ProducaoRepository>();
            services.AddScoped<IRepository<Produto>, ProdutoRepository>();
            services.AddScoped<IRepository<Projeto>, ProjetoRepository>();
            services.AddScoped<IRepository<ProjetoAtividade>, ProjetoAtividadeRepository>();
            services.AddScoped<IRepository<Propriedade>, PropriedadeRepository>();
            services.AddScoped<IRepository<PropriedadeArea>, PropriedadeAreaRepository>();
            services.AddScoped<IRepository<PropriedadeAtividade>, PropriedadeAtividadeRepository>();
            services.AddScoped<IRepository<PropriedadeCulturaSecundaria>, PropriedadeCulturaSecundariaRepository>();
            services.AddScoped<IRepository<PropriedadeProjeto>, PropriedadeProjetoRepository>();
            services.AddScoped<IRepository<PropriedadeTecnico>, PropriedadeTecnicoRepository>();
            services.AddScoped<IRepository<PropriedadeUsuario>, PropriedadeUsuarioRepository>();
            services.AddScoped<IRepository<Raca>, RacaRepository>();
            services.AddScoped<IRepository<Rateio>, RateioRepository>();
            services.AddScoped<IRepository<RateioItem>, RateioItemRepository>();
            services.AddScoped<IRepository<RateioItemObservacao>, RateioItemObservacaoRepository>();
            services.AddScoped<IRepository<RateioItemOnline>, RateioItemOnlineRepository>();
            services.AddScoped<IRepository<Regional>, RegionalRepository>();
            services.AddScoped<IRepository<RelVisitaIndicador>, RelVisitaIndicadorRepository>();
            services.AddScoped<IRepository<RelVisitaRecomendacao>, RelVisitaRecomendacaoRepository>();
            services.AddScoped<IRepository<RelVisSituacaoRecomendacao>, RelVisSituacaoRecomendacaoRepository>();
            services.AddScoped<IRepository<Rendimento>, RendimentoRepository>();
            services.AddScoped<IRepository<Safra>, SafraRepository>();
            services.AddScoped<IRepository<Secagem>, SecagemRepository>();
            services.AddScoped<IRepository<Semen>, SemenRepository>();
            services.AddScoped<IRepository<SituacaoCobertura>, SituacaoCoberturaRepository>();
            services.AddScoped<IRepository<SituacaoPlanejamento>, SituacaoPlanejamentoRepository>();
            services.AddScoped<IRepository<SituacaoRelVisita>, SituacaoRelVisitaRepository>();
            services.AddScoped<IRepository<SituacaoVisita>, SituacaoVisitaRepository>();
            services.AddScoped<IRepository<SubGrupo>, SubGrupoRepository>();
            services.AddScoped<IRepository<Talhao>, TalhaoRepository>();
            services.AddScoped<IRepository<TalhaoCultura>, TalhaoCulturaRepository>();
            services.AddScoped<IRepository<Tanque>, TanqueRepository>();
            services.AddScoped<IRepository<Telefone>, TelefoneRepository>();
            services.AddScoped<IRepository<TipoAcao>, TipoAcaoRepository>();
            services.AddScoped<IRepository<TipoCafe>, TipoCafeRepository>();
            services.AddScoped<IRepository<TipoCampo>, TipoCampoRepository>();
            services.AddScoped<IRepository<TipoColheita>, TipoColheitaRepository>();
            services.AddScoped<IRepository<TipoColuna>, TipoColunaRepository>();
            services.AddScoped<IRepository<TipoEndereco>, TipoEnderecoRepository>();
            services.AddScoped<IRepository<TipoEventoSanitario>, TipoEventoSanitarioRepository>();
            services.AddScoped<IRepository<TipoFatorSwot>, TipoFatorSwotRepository>();
            services.AddScoped<IRepository<TipoForrageira>, TipoForrageiraRepository>();
            services.AddScoped<IRepository<TipoFuncao>, TipoFuncaoRepository>();
            services.AddScoped<IRepository<TipoIrrigacao>, TipoIrrigacaoRepository>();
            services.AddScoped<IRepository<TipoMovimentacao>, TipoMovimentacaoRepository>();
            services.AddScoped<IRepository<TipoMovimentacaoTalhao>, TipoMovimentacaoTalhaoRepository>();
            services.AddScoped<IRepository<TipoOperacaoMovimentacao>, TipoOperacaoMovimentacaoRepository>();
            services.AddScoped<IRepository<TipoPoda>, TipoPodaRepository>();
            services.AddScoped<IRepository<TipoPosColheita>, TipoPosColheitaRepository>();
            services.AddScoped<IRepository<TipoTelefone>, TipoTelefoneRepository>();
            services.AddScoped<IRepository<TipoUso>, TipoUsoRepository>();
            services.AddScoped<IRepository<UnidadeFederacao>, UnidadeFederacaoRepository>();
            services.AddScoped<IRepository<UnidadeMedida>, UnidadeMedidaRepository>();
            services.AddScoped<IRepository<Usuario>, UsuarioRepository>();
            services.AddScoped<IRepository<Usuario1>, Usuario1Repository>();
            services.AddScoped<IRepository<UsuarioCategoria>, UsuarioCategoriaRepository>();
            services.AddScoped<IRepository<ValoresAnimais>, ValoresAnimaisRepository>();
            services.AddScoped<IRepository<VersaoConfig>, VersaoConfigRepository>();
            services.AddScoped<IRepository<Visita>, VisitaRepository>();
            services.AddScoped<IRepository<VisitaCalendario>, VisitaCalendarioRepository>();
            services.AddScoped<IRepository<VisitaColuna>, VisitaColunaRepository>();
            services.AddScoped<IRepository<VisitaIndicadorApicultura>, VisitaIndicadorApiculturaRepository>();
            services.AddScoped<IRepository<VisitaIndicadorCorte>, VisitaIndicadorCorteRepository>();
            services.AddScoped<IRepository<VisitaIndicadorLeite>, VisitaIndicadorLeiteRepository>();
            services.AddScoped<IRepository<VisitaIndicadorOvCorte>, VisitaIndicadorOvCorteRepository>();
            services.AddScoped<IRepository<VisitaIndicadorOvLeite>, VisitaIndicadorOvLeiteRepository>();
            services.AddScoped<IRepository<VisitaIndicadorProducaoRenda>, VisitaIndicadorProducaoRendaRepository>();
            services.AddScoped<IRepository<VisitaObservacao>, VisitaObservacaoRepository>();
            // Lets a consumer depend on the Repository<EntityBase> class itself rather than the
            // interface. The generic constraint on AddScoped means this line compiles only if
            // EntityBaseRepository is or derives from Repository<EntityBase>.
            services.AddScoped<Repository<EntityBase>, EntityBaseRepository>();

            // SQL SERVER EF
            var connectionString = Environment.GetEnvironmentVariable("ASPNETCORE_ConnectionStrings__DatabaseConnection") ?? configuration.GetConnectionString("DatabaseConnection");
            // The raw environment variable ASPNETCORE_ConnectionStrings__DatabaseConnection is
            // checked first and wins whenever it is present. Only when it is absent does the
            // lookup fall back to ConnectionStrings:DatabaseConnection in configuration. The
            // result is captured once here, so every context built later uses this same string.
            if (connectionString == null)
            {
                // Thrown while services are still being registered, before the host is built. A
                // deployment that provides neither source therefore fails at startup, not on its
                // first database call.
                throw new InvalidOperationException("Connection string 'DatabaseConnection' not found.");
            }

            // Passing Scoped for both the context and its options makes the options lambda run
            // again for each scope, not once for the whole application. That is what lets it
            // resolve the scoped interceptor, and it is why DatabaseProvider is re-read from
            // configuration every time the options are built.
            services.AddDbContext<SolvoRaDbContext>((serviceProvider, options) =>
            {
                // Attached before the provider branch, so the interceptor runs on saves under both
                // SQLite and SQL Server. It is resolved from the provider passed to the lambda;
                // with scoped options that is the current scope's provider, so each context and
                // its interceptor come from the same scope.
                options.AddInterceptors(serviceProvider.GetRequiredService<BeforeSaveInterceptor>());
                // DatabaseProvider=Sqlite selects the SQLite stand-in; SQL Server stays the default.
                if (string.Equals(configuration["DatabaseProvider"], "Sqlite", StringComparison.OrdinalIgnoreCase))
                {
                    // The comparison ignores case, so Sqlite, sqlite and SQLITE all take this
                    // branch; any other value, or a missing key, falls through to SQL Server. The
                    // return stops UseSqlServer from also running, since EF Core rejects options
                    // that configure two providers. It also skips the timeout and batch settings
                    // below, which belong to the SQL Server options only.
                    options.UseSqlite(connectionString);
                    return;
                }
                // Set only when the CI environment variable equals lowercase true exactly, because
                // == is an ordinal comparison. CI=true yields 50. CI=True, CI=1 or an unset CI
                // yield null, which leaves the provider's own default batch size in place.
                int? maxBatch = Environment.GetEnvironmentVariable("CI") == "true" ? 50 : null;
                options.UseSqlServer(connectionString, sqlOptions =>
                {
                    // CommandTimeout is in seconds, so 2400 lets each SQL command run for 40
                    // minutes before it fails with a timeout exception. It applies to every
                    // command this context sends, queries and SaveChanges alike.
                    sqlOptions.CommandTimeout(2400);
                    if (maxBatch.HasValue)
                    {
                        // MaxBatchSize caps how many statements SaveChanges packs into one round
                        // trip. With 50, saving 120 new rows is sent as three batches of 50, 50
                        // and 20 statements.
                        sqlOptions.MaxBatchSize(maxBatch.Value);
                    }
                });
            }, Microsoft.Extensions.DependencyInjection.ServiceLifetime.Scoped, Microsoft.Extensions.DependencyInjection.ServiceLifetime.Scoped);
            // Identity uses Guid keys for users and roles. Its tables are stored through the same
            // SolvoRaDbContext, so that context must map the Identity schema.
            services.AddIdentity<User, IdentityRole<Guid>>(options =>
            {
                // Together with the settings below, length is the only rule with effect. A
                // RequiredUniqueChars of 1 is met by any password long enough, so aaaaaa (six
                // characters, one distinct) passes, while any five-character password is rejected.
                options.Password.RequiredLength = 6; // Minimum length, e.g., 6
                // Each of these flags switches off one character-class requirement: digit,
                // lowercase, uppercase or symbol. Turning any of them back on applies to passwords
                // set or changed afterwards; hashes already stored are not checked again.
                options.Password.RequireDigit = false;
                options.Password.RequiredUniqueChars = 1;
                options.Password.RequireLowercase = false;
                options.Password.RequireUppercase = false;
                options.Password.RequireNonAlphanumeric = false;
            }).AddEntityFrameworkStores<SolvoRaDbContext>();

            //SECURITY
            var authentication = configuration.GetSection("Authentication");
            // Read here and checked with a throw expression, so a missing
            // Authentication:JWT:IssuerSigningKey stops startup the same way a missing connection
            // string does. Configuration keys are case-insensitive, so this JWT segment and the
            // Jwt keys used below address the same subsection.
            var issuerSigningKey = authentication.GetSection("JWT:IssuerSigningKey").Value ?? throw new InvalidOperationException("JWT 'IssuerSigningKey' not found.");
            services.AddAuthentication(options =>
            {
                // AddIdentity has already set its cookie scheme as the default. Option
                // configurations apply in the order they are registered, so these later
                // assignments win. Requests are then authenticated from a bearer token, and an
                // unauthenticated call to a protected endpoint gets the JWT challenge, a 401,
                // instead of a cookie login redirect.
                options.DefaultChallengeScheme = JwtBearerDefaults.AuthenticationScheme;
                options.DefaultAuthenticateScheme = JwtBearerDefaults.AuthenticationScheme;
            }).AddJwtBearer(options =>
            {
                // A token is accepted only if all four checks pass: its iss and aud claims match
                // the configured Issuer and Audience, its signature verifies, and it is inside its
                // validity window. Lifetime checking allows the library's default five-minute
                // clock skew, so a token whose exp is 10:00 is still accepted at 10:04. The
                // signing key is the UTF-8 bytes of the configured string, so whatever issues
                // tokens must sign with exactly those bytes. Changing the setting makes every
                // token issued before the change fail validation.
                options.TokenValidationParameters = new TokenValidationParameters
                {
                    ValidateIssuer = true,
                    ValidateAudience = true,
                    ValidateLifetime = true,
                    ValidateIssuerSigningKey = true,
                    ValidIssuer = authentication["Jwt:Issuer"],
                    ValidAudience = authentication["Jwt:Audience"],
                    IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(issuerSigningKey))
                };
            });

            // A singleton, so one instance serves every request for the life of the application.
            // It must not take scoped dependencies such as SolvoRaDbContext or the repositories
            // above in its constructor, or it would keep one request's objects alive for all later
            // requests.
            services.AddSingleton<JwtService>();
            // Scoped like the repositories, so each request gets its own instance, created in the
            // same scope as that request's context.
            services.AddScoped<DataBaseService>();

            // Returns the same collection it was given, so the call can be chained with other
            // registrations at startup.
            return services;
        }
    }
}
