/*
 * Sets up the application layer and registers its services in the dependency-injection container,
 * through an extension method on IServiceCollection. First it runs a fixed sequence of static,
 * parameterless Configure calls on per-area configurator classes. Because they take no arguments,
 * they never receive the service collection. Then it maps each service interface to its concrete
 * class with scoped lifetime. Finally it returns the same collection so the host's setup code can
 * chain further registrations.
 */
using SolvoRa.Application.Configurations;
using SolvoRa.Application.Configurations.AgriculturaAnual;
using SolvoRa.Application.Configurations.Apicultura;
using SolvoRa.Application.Configurations.AnimalMovimentacaoCorte;
using SolvoRa.Application.Configurations.Cms;
using SolvoRa.Application.Configurations.Common;
using SolvoRa.Application.Configurations.CorteTransferencia;
using SolvoRa.Application.Configurations.DataQuality;
using SolvoRa.Application.Configurations.Endereco;
using SolvoRa.Application.Configurations.Fip;
using SolvoRa.Application.Configurations.Fruticultura;
using SolvoRa.Application.Configurations.Irs;
using SolvoRa.Application.Configurations.Isa;
using SolvoRa.Application.Configurations.Meta;
using SolvoRa.Application.Configurations.Olericultura;
using SolvoRa.Application.Configurations.Pisicultura;
using SolvoRa.Application.Configurations.Planejamento;
using SolvoRa.Application.Configurations.PlanoAcao;
using SolvoRa.Application.Configurations.ProdutivoBovinoCorte;
using SolvoRa.Application.Configurations.ProdutivoBovinoLeite;
using SolvoRa.Application.Configurations.ProdutivoCafeicultura;
using SolvoRa.Application.Configurations.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Application.Configurations.Produtos;
using SolvoRa.Application.Configurations.Propriedade;
using SolvoRa.Application.Configurations.TabelasRateio;
using SolvoRa.Application.Configurations.Talhao;
using SolvoRa.Application.Configurations.Terras;
using SolvoRa.Application.Configurations.Tipo;
using SolvoRa.Application.Configurations.Usuario;
using SolvoRa.Application.Configurations.Visitas;
using SolvoRa.Application.Interfaces;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Services;
using SolvoRa.Application.Services.Synchronization;

using Microsoft.Extensions.DependencyInjection;

namespace SolvoRa.Application
{
    /// <summary>
    /// Represents an application module for configuring dependencies.
    /// </summary>
    public static class ApplicationModule
    {
        /// <summary>
        /// Adds application dependencies to the service collection.
        /// </summary>
        /// <param name="services">The service collection to add dependencies to.</param>
        /// <returns>The updated service collection.</returns>
        public static IServiceCollection AddApplicationDependencies(this IServiceCollection services)
        {
            // These calls run before any registration and run again every time this method is
            // invoked, because nothing here guards against repeat calls. Calling
            // AddApplicationDependencies twice therefore repeats every Configure call as well as
            // every AddScoped call. The list sets the only order in which the configurators run. A
            // new configurator must be added to this list, and its namespace must be imported
            // above or the call will not compile.
            AdapterConfigurator.Configure();
            AgriculturaAnualConfigurator.Configure();
            AnaliseSwotConfigurator.Configure();
            AnimalMovimentacaoCorteConfigurator.Configure();
            ApiculturaConfigurator.Configure();
            AtividadeConfigurator.Configure();
            CmsConfigurator.Configure();
            // CommonConfigurator runs partway through the list rather than first. If a new
            // configurator relies on whatever it sets up, place the new call after this line.
            CommonConfigurator.Configure();
            CorteTransferenciaConfigurator.Configure();
            CulturaConfigurator.Configure();
            DataQualityConfigurator.Configure();
            EnderecoConfigurator.Configure();
            FipConfigurator.Configure();
            FruticulturaConfigurator.Configure();
            IrsConfigurator.Configure();
            IsaConfigurator.Configure();
            MetaConfigurator.Configure();
            OlericulturaConfigurator.Configure();
            PisiculturaConfigurator.Configure();
            PlanejamentoConfigurator.Configure();
            PlanoAcaoConfigurator.Configure();
            ProdutivoBovinoCorteConfigurator.Configure();
            ProdutivoBovinoLeiteConfigurator.Configure();
            ProdutivoCafeiculturaConfigurator.Configure();
            ProdutivoOvinoCaprinoculturaCorteConfigurator.Configure();
            ProdutivoOvinoCaprinoculturaLeiteConfigurator.Configure();
            ProdutosConfigurator.Configure();
            PropriedadeConfigurator.Configure();
            SafraConfigurator.Configure();
            TabelasRateioConfigurator.Configure();
            TalhaoConfigurator.Configure();
            TerrasConfigurator.Configure();
            TipoConfigurator.Configure();
            UsuarioConfigurator.Configure();
            // This is the last configuration step. Everything after it only adds descriptors to
            // the collection; nothing is constructed until the provider later resolves a service.
            VisitasConfigurator.Configure();

            // AddScoped gives one instance per DI scope, such as one per request in ASP.NET Core,
            // and shares that instance with every consumer inside the scope. Resolving one of
            // these services from the root provider fails when scope validation is on. A singleton
            // that needs one of them must create its own scope rather than take it in its
            // constructor. Otherwise it would hold a single scoped instance for the life of the
            // application.
            services.AddScoped<ICurrentUserService, CurrentUserService>();
            services.AddScoped<ICmsDestinatarioService, CmsDestinatarioService>();
            services.AddScoped<ITalhaoCulturaService, TalhaoCulturaService>();
            services.AddScoped<IMovimentacaoTalhaoService, MovimentacaoTalhaoService>();
            services.AddScoped<IPisciDespescaService, PisciDespescaService>();
            services.AddScoped<IPisciLoteService, PisciLoteService>();
            services.AddScoped<IPisciSistemaProdService, PisciSistemaProdService>();
            services.AddScoped<IPisciEspecieService, PisciEspecieService>();
            services.AddScoped<IControlePluviometricoService, ControlePluviometricoService>();
            // The ovine beef-cattle services from here to the value registration form one group.
            // Each is registered once, so the order within the group does not affect which class
            // is resolved.
            services.AddScoped<ICoberturaOvinoCorteService, CoberturaOvinoCorteService>();
            services.AddScoped<ITipoCoberturaOvinoCorteService, TipoCoberturaOvinoCorteService>();
            services.AddScoped<ICoberturaCorteService, CoberturaCorteService>();
            services.AddScoped<IEstacaoMontaOvinoCorteService, EstacaoMontaOvinoCorteService>();
            services.AddScoped<IPesagemOvinoCorteService, PesagemOvinoCorteService>();
            services.AddScoped<IManejoOvinoCorteService, ManejoOvinoCorteService>();
            services.AddScoped<ITipoManejoOvinoCorteService, TipoManejoOvinoCorteService>();
            services.AddScoped<IAnimalServicoOvinoCorteService, AnimalServicoOvinoCorteService>();
            services.AddScoped<IOvCorteTransferenciaService, OvCorteTransferenciaService>();
            services.AddScoped<ILoteOvinoCorteService, LoteOvinoCorteService>();
            services.AddScoped<IAnimalCategoriaOvinoCorteService, AnimalCategoriaOvinoCorteService>();
            services.AddScoped<IValorAnimaisOvinoCorteService, ValorAnimaisOvinoCorteService>();
            // Each implementation is built by the container, so every type its constructor asks
            // for must also be registered, here or elsewhere. If one is missing, resolution throws
            // when that service is first requested. With ValidateOnBuild enabled, the error
            // appears instead when the provider is built.
            services.AddScoped<IAccountService, AccountService>();
            services.AddScoped<IAnaliseSwotService, AnaliseSwotService>();
            services.AddScoped<IAnimalCategoriaCorteService, AnimalCategoriaCorteService>();
            services.AddScoped<IAnimalMovimentacaoCorteService, AnimalMovimentacaoCorteService>();
            services.AddScoped<IAnimalMovimentacaoOvinoCorteService, AnimalMovimentacaoOvinoCorteService>();
            services.AddScoped<IAnimalServicoCorteService, AnimalServicoCorteService>();
            // IBaseService is registered like any other entry. A class that implements it and is
            // resolved through its own interface does not also become an IBaseService, because
            // each line maps only the one interface named.
            services.AddScoped<IBaseService, BaseService>();
            services.AddScoped<IBovinoCorteService, BovinoCorteService>();
            services.AddScoped<IBovinoLeiteService, BovinoLeiteService>();
            services.AddScoped<ICafeiculturaService, CafeiculturaService>();
            services.AddScoped<ICmsService, CmsService>();
            services.AddScoped<IColunaPorItemService, ColunaPorItemService>();
            services.AddScoped<ICommonService, CommonService>();
            services.AddScoped<IConfigurationService, ConfigurationService>();
            services.AddScoped<ICorteTransferenciaService, CorteTransferenciaService>();
            services.AddScoped<ICulturaService, CulturaService>();
            services.AddScoped<IEnderecoService, EnderecoService>();
            services.AddScoped<IEstacaoMontaCorteService, EstacaoMontaCorteService>();
            services.AddScoped<IFipService, FipService>();
            services.AddScoped<IFluxoCaixaService, FluxoCaixaService>();
            services.AddScoped<IFormacaoAcademicaService, FormacaoAcademicaService>();
            services.AddScoped<IFormService, FormService>();
            services.AddScoped<IFruticulturaService, FruticulturaService>();
            // Registering an interface a second time, here or in another module, does not remove
            // this entry. A plain GetService call returns the last registration, while
            // IEnumerable<T> injection returns all of them. Duplicates therefore change behaviour
            // silently rather than failing.
            services.AddScoped<IIRsService, IRsService>();
            services.AddScoped<ILoteCorteService, LoteCorteService>();
            services.AddScoped<IManejoCorteService, ManejoCorteService>();
            services.AddScoped<IMetaService, MetaService>();
            services.AddScoped<IMotivoMovimentacaoCorteService, MotivoMovimentacaoCorteService>();
            services.AddScoped<IMovimentacaoAnimalCorteService, MovimentacaoAnimalCorteService>();
            services.AddScoped<IOlericulturaService, OlericulturaService>();
            services.AddScoped<IOvCorteMovimentacaoAnimalService, OvCorteMovimentacaoAnimalService>();
            // The ovine dairy services run in alphabetical order from here to the values
            // registration. The rest of the list follows no strict order, so new entries can go
            // anywhere without changing how services resolve.
            services.AddScoped<IOvLeiteAnaliseLeiteService, OvLeiteAnaliseLeiteService>();
            services.AddScoped<IOvLeiteAnimalService, OvLeiteAnimalService>();
            services.AddScoped<IOvLeiteBrincoService, OvLeiteBrincoService>();
            services.AddScoped<IOvLeiteCategoriaAnimalService, OvLeiteCategoriaAnimalService>();
            services.AddScoped<IOvLeiteCoberturaService, OvLeiteCoberturaService>();
            services.AddScoped<IOvLeiteControleLeiteiroService, OvLeiteControleLeiteiroService>();
            services.AddScoped<IOvLeiteEspecieService, OvLeiteEspecieService>();
            services.AddScoped<IOvLeiteEventoSanitarioService, OvLeiteEventoSanitarioService>();
            services.AddScoped<IOvLeiteLoteProducaoService, OvLeiteLoteProducaoService>();
            services.AddScoped<IOvLeiteMotivoAbortoService, OvLeiteMotivoAbortoService>();
            services.AddScoped<IOvLeiteMotivoMovimentacaoService, OvLeiteMotivoMovimentacaoService>();
            services.AddScoped<IOvLeiteMovimentacaoAnimalService, OvLeiteMovimentacaoAnimalService>();
            services.AddScoped<IOvLeitePesagemService, OvLeitePesagemService>();
            services.AddScoped<IOvLeiteRacaService, OvLeiteRacaService>();
            services.AddScoped<IOvLeiteSemenService, OvLeiteSemenService>();
            services.AddScoped<IOvLeiteSituacaoCoberturaService, OvLeiteSituacaoCoberturaService>();
            services.AddScoped<IOvLeiteTipoEventoSanitarioService, OvLeiteTipoEventoSanitarioService>();
            services.AddScoped<IOvLeiteValoresAnimaisService, OvLeiteValoresAnimaisService>();
            services.AddScoped<IPesagemCorteService, PesagemCorteService>();
            services.AddScoped<IPisciBiometriaService, PisciBiometriaService>();
            services.AddScoped<IPlanejamentoService, PlanejamentoService>();
            services.AddScoped<IPlanoAcaoService, PlanoAcaoService>();
            services.AddScoped<IPlanoContasService, PlanoContasService>();
            services.AddScoped<IProdutosService, ProdutosService>();
            services.AddScoped<IPropriedadeService, PropriedadeService>();
            services.AddScoped<IRateioService, RateioService>();
            services.AddScoped<IReferenciaService, ReferenciaService>();
            services.AddScoped<IRelatoriosService, RelatoriosService>();
            services.AddScoped<ISafraService, SafraService>();
            services.AddScoped<IStatisticCardService, StatisticCardService>();
            // The synchronization service lives in its own namespace, imported above. It is scoped
            // like the others, so a long-running background caller needs its own scope to resolve
            // it.
            services.AddScoped<ISynchronizationService, SynchronizationService>();
            services.AddScoped<ITabelasRateioService, TabelasRateioService>();
            services.AddScoped<ITalhaoService, TalhaoService>();
            services.AddScoped<ITipoManejoCorteService, TipoManejoCorteService>();
            services.AddScoped<ITipoService, TipoService>();
            services.AddScoped<IUsuarioService, UsuarioService>();
            services.AddScoped<IVisitaService, VisitaService>();
            // Entries below this point were added after the alphabetical block. They behave
            // identically, since the position of a registration does not matter as long as its
            // interface is registered once.
            services.AddScoped<IPisciProdutoComercializacaoService, PisciProdutoComercializacaoService>();
            services.AddScoped<IDqRegraService, DqRegraService>();

            // The same collection instance passed in is returned, not a copy. Any later
            // registrations chained from this call land in the same collection and can override
            // the ones made here.
            return services;
        }
    }
}
