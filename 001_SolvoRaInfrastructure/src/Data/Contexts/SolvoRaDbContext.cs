/*
 * Maps the domain model to Entity Framework Core. It is an Identity context with Guid keys that
 * exposes one set per entity and takes its table mappings from the configuration classes in its
 * own assembly. On SQLite it prefixes each index name with its table. A save takes one of two
 * paths, chosen on every call by a static switch: the normal batched save, or a one-by-one mode.
 * That mode snapshots the pending changes, empties the change tracker and writes each entity in
 * its own save call, placing new principal rows before the new rows that point to them. Callers
 * supply the provider and connection through the options. Pending-model-change warnings are logged
 * rather than left to their default handling.
 */
using SolvoRa.Application.Dtos.Usuario;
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
using SolvoRa.Domain.Entities.Formulario;
using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Domain.Entities.Initial;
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
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.TabelasRateio;
using SolvoRa.Domain.Entities.Tipo;
using SolvoRa.Domain.Entities.Usuario;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata;
using System.Reflection;

namespace SolvoRa.Infrastructure.Data.Contexts
{
    /// <summary>
    /// Inheriting from IdentityDbContext with User, IdentityRole&lt;Guid&gt; and Guid brings in the
    /// Identity tables (users, roles, claims, logins, tokens) keyed by Guid. Their mapping is set
    /// up by the base OnModelCreating, which is why the override below calls it first.
    /// </summary>
    public class SolvoRaDbContext : IdentityDbContext<User, IdentityRole<Guid>, Guid>
    {
        /// <summary>
        /// The typed options carry the database provider and connection chosen where the context is
        /// registered. Database.IsSqlite in OnModelCreating reads the provider from these options,
        /// so the same class adapts to whichever provider the caller picked.
        /// </summary>
        public SolvoRaDbContext(DbContextOptions<SolvoRaDbContext> options) : base(options)
        {
        }

        /// <summary>
        /// DbContext assigns every public settable DbSet property when an instance is constructed,
        /// so these sets are non-null at runtime whether or not they carry an initializer. The
        /// virtual modifier only lets a derived or mocked context replace a set.
        /// </summary>
        public virtual DbSet<Forms> Forms { get; set; }
        public virtual DbSet<Options> Options { get; set; }
        /// <summary>
        /// The type is fully qualified because, inside SolvoRa.Infrastructure.Data.Contexts, a bare
        /// Data would bind to the enclosing SolvoRa.Infrastructure.Data namespace rather than to
        /// the entity class.
        /// </summary>
        public virtual DbSet<Domain.Entities.Formulario.Data> Data { get; set; }
        public virtual DbSet<DependsOn> DependsOn { get; set; }
        public virtual DbSet<InputProp> InputProp { get; set; }
        public virtual DbSet<Questions> Questions { get; set; }
        public virtual DbSet<Formulario> Formulario { get; set; }
        /// <summary>
        /// The null! initializers only quiet the compiler's nullable warnings; the base constructor
        /// replaces them. By convention EF Core uses the DbSet property name as the table name
        /// unless an entity configuration sets one. So renaming one of these properties can change
        /// the mapped table when its configuration class does not name the table.
        /// </summary>
        public virtual DbSet<Aborto> Abortos { get; set; } = null!;
        public virtual DbSet<Acao> Acaos { get; set; } = null!;
        public virtual DbSet<AcaoHis> AcaoHis { get; set; } = null!;
        public virtual DbSet<AdubacaoCorrecaoSolo> AdubacaoCorrecaoSolos { get; set; } = null!;
        public virtual DbSet<GardatixResultadoAnoSafra> GardatixResultadoAnoSafras { get; set; } = null!;
        public virtual DbSet<AnaliseConsistencia> AnaliseConsistencia { get; set; } = null!;
        public virtual DbSet<AnaliseLeite> AnaliseLeites { get; set; } = null!;
        public virtual DbSet<AnaliseSwot> AnaliseSwots { get; set; } = null!;
        public virtual DbSet<AnaliseSwotHis> AnaliseSwotHis { get; set; } = null!;
        public virtual DbSet<Animal> Animals { get; set; } = null!;
        public virtual DbSet<Atividade> Atividades { get; set; } = null!;
        public virtual DbSet<AtividadeCultura> AtividadeCulturas { get; set; } = null!;
        public virtual DbSet<AtividadeIndicador> AtividadeIndicadors { get; set; } = null!;
        public virtual DbSet<AtividadeItem> AtividadeItems { get; set; } = null!;
        public virtual DbSet<AtividadeSubGrupo> AtividadeSubgrupos { get; set; } = null!;
        public virtual DbSet<CafeProcessamento> CafeProcessamentos { get; set; } = null!;
        public virtual DbSet<CafeSecagem> CafeSecagems { get; set; } = null!;
        public virtual DbSet<CategoriaAnimal> CategoriaAnimals { get; set; } = null!;
        public virtual DbSet<Categoria> Categoria { get; set; } = null!;
        public virtual DbSet<CmsDestinatario> CmsDestinatarios { get; set; } = null!;
        public virtual DbSet<CmsGrupoMensagem> CmsGrupoMensagems { get; set; } = null!;
        public virtual DbSet<CmsMensagem> CmsMensagems { get; set; } = null!;
        public virtual DbSet<CmsTipoMensagem> CmsTipoMensagems { get; set; } = null!;
        public virtual DbSet<CmsVerificacaoDataquality> CmsVerificacaoDataqualities { get; set; } = null!;
        public virtual DbSet<Cmt> Cmts { get; set; } = null!;
        public virtual DbSet<Cobertura> Coberturas { get; set; } = null!;
        public virtual DbSet<Colheita> Colheita { get; set; } = null!;
        public virtual DbSet<Coluna> Colunas { get; set; } = null!;
        public virtual DbSet<Comercializacao> Comercializacaos { get; set; } = null!;
        public virtual DbSet<ControleLeiteiro> ControleLeiteiros { get; set; } = null!;
        public virtual DbSet<ControlePluviometrico> ControlePluviometricos { get; set; } = null!;
        public virtual DbSet<Conversao> Conversaos { get; set; } = null!;
        public virtual DbSet<CorteAnimalCategoria> CorteAnimalCategoria { get; set; } = null!;
        public virtual DbSet<CorteAnimalMovimentacao> CorteAnimalMovimentacaos { get; set; } = null!;
        public virtual DbSet<CorteAnimalServico> CorteAnimalServicos { get; set; } = null!;
        public virtual DbSet<CorteCobertura> CorteCoberturas { get; set; } = null!;
        public virtual DbSet<CorteDesmame> CorteDesmames { get; set; } = null!;
        public virtual DbSet<CorteEstacaoMonta> CorteEstacaoMonta { get; set; } = null!;
        public virtual DbSet<CorteFase> CorteFases { get; set; } = null!;
        public virtual DbSet<CorteHisValoresAnimais> CorteHisValoresAnimais { get; set; } = null!;
        public virtual DbSet<CorteLote> CorteLotes { get; set; } = null!;
        public virtual DbSet<CorteManejo> CorteManejos { get; set; } = null!;
        public virtual DbSet<CorteMotivoMovimentacao> CorteMotivoMovimentacaos { get; set; } = null!;
        public virtual DbSet<CorteMovAnimalServico> CorteMovAnimalServicos { get; set; } = null!;
        public virtual DbSet<CorteMovAnimalServicoMotivo> CorteMovAnimalServicoMotivos { get; set; } = null!;
        public virtual DbSet<CortePesagem> CortePesagems { get; set; } = null!;
        public virtual DbSet<CorteTipoManejo> CorteTipoManejos { get; set; } = null!;
        public virtual DbSet<CorteTipoMovimentacao> CorteTipoMovimentacaos { get; set; } = null!;
        public virtual DbSet<CorteTipoMovimento> CorteTipoMovimentos { get; set; } = null!;
        public virtual DbSet<CorteTransferencia> CorteTransferencia { get; set; } = null!;
        public virtual DbSet<CorteValoresAnimais> CorteValoresAnimais { get; set; } = null!;
        public virtual DbSet<Cultura> Culturas { get; set; } = null!;
        /// <summary>
        /// Like the rest of this list, the property is only a query and change entry point; keys,
        /// relationships and column mappings come from the configuration classes applied in
        /// OnModelCreating.
        /// </summary>
        public virtual DbSet<UsuarioCategoria> UsuarioCategoria { get; set; } = null!;
        public virtual DbSet<DqParamRegra> DqParamRegras { get; set; } = null!;
        public virtual DbSet<DqParamRegraVinc> DqParamRegraVincs { get; set; } = null!;
        public virtual DbSet<DqRegra> DqRegras { get; set; } = null!;
        public virtual DbSet<DqRegraAtividade> DqRegraAtividades { get; set; } = null!;
        public virtual DbSet<DqRegraRegional> DqRegraRegionals { get; set; } = null!;
        public virtual DbSet<Empresa> Empresas { get; set; } = null!;
        public virtual DbSet<Endereco> Enderecos { get; set; } = null!;
        public virtual DbSet<ErvaDaninha> ErvaDaninhas { get; set; } = null!;
        public virtual DbSet<Escolaridade> Escolaridades { get; set; } = null!;
        public virtual DbSet<Especie> Especies { get; set; } = null!;
        public virtual DbSet<EstadoCivil> EstadoCivils { get; set; } = null!;
        public virtual DbSet<EstagioTalhao> EstagioTalhaos { get; set; } = null!;
        public virtual DbSet<EventoSanitario> EventoSanitarios { get; set; } = null!;
        public virtual DbSet<FinalidadePoda> FinalidadePoda { get; set; } = null!;
        public virtual DbSet<FipArea> FipAreas { get; set; } = null!;
        public virtual DbSet<FipAreaEstrategia> FipAreaEstrategia { get; set; } = null!;
        public virtual DbSet<FipAtividadeRealizada> FipAtividadeRealizada { get; set; } = null!;
        public virtual DbSet<FipClassificacao> FipClassificacaos { get; set; } = null!;
        public virtual DbSet<FipEstrategia> FipEstrategia { get; set; } = null!;
        public virtual DbSet<FipGrupoRecomendacao> FipGrupoRecomendacaos { get; set; } = null!;
        public virtual DbSet<FipHisPoligono> FipHisPoligonos { get; set; } = null!;
        public virtual DbSet<FipPoligono> FipPoligonos { get; set; } = null!;
        public virtual DbSet<FipRecomendacao> FipRecomendacaos { get; set; } = null!;
        public virtual DbSet<FipStatusRecomendacao> FipStatusRecomendacaos { get; set; } = null!;
        public virtual DbSet<FipSubGrupoRecomendacao> FipSubgrupoRecomendacaos { get; set; } = null!;
        public virtual DbSet<FipTipoAtividade> FipTipoAtividades { get; set; } = null!;
        public virtual DbSet<FormacaoAcademica> FormacaoAcademicas { get; set; } = null!;
        public virtual DbSet<FrutAdubacaoCorrecaoSolo> FrutAdubacaoCorrecaoSolos { get; set; } = null!;
        public virtual DbSet<FrutColheitaProducao> FrutColheitaProducaos { get; set; } = null!;
        public virtual DbSet<FrutControlePluviometrico> FrutControlePluviometricos { get; set; } = null!;
        public virtual DbSet<FrutControlePraga> FrutControlePragas { get; set; } = null!;
        public virtual DbSet<FrutErvaDaninha> FrutErvaDaninhas { get; set; } = null!;
        public virtual DbSet<FrutFinalidadeFrutPoda> FrutFinalidadeFrutPoda { get; set; } = null!;
        public virtual DbSet<FrutFinalidadePoda> FrutFinalidadePoda { get; set; } = null!;
        public virtual DbSet<FrutInsumo> FrutInsumos { get; set; } = null!;
        public virtual DbSet<FrutInsumoPosColheita> FrutInsumoPosColheita { get; set; } = null!;
        public virtual DbSet<FrutIrrigacao> FrutIrrigacaos { get; set; } = null!;
        public virtual DbSet<FrutMetodo> FrutMetodos { get; set; } = null!;
        public virtual DbSet<FrutMetodoControlePraga> FrutMetodoControlePragas { get; set; } = null!;
        public virtual DbSet<FrutOperacaoAdubacao> FrutOperacaoAdubacaos { get; set; } = null!;
        public virtual DbSet<FrutPoda> FrutPoda { get; set; } = null!;
        public virtual DbSet<FrutPosColheita> FrutPosColheita { get; set; } = null!;
        public virtual DbSet<FrutPraga> FrutPragas { get; set; } = null!;
        public virtual DbSet<FrutProcesso> FrutProcessos { get; set; } = null!;
        public virtual DbSet<FrutProcessoPosColheita> FrutProcessoPosColheita { get; set; } = null!;
        public virtual DbSet<FrutTipoPoda> FrutTipoPoda { get; set; } = null!;
        public virtual DbSet<Grupo> Grupos { get; set; } = null!;
        public virtual DbSet<GrupoProdutos> GrupoProdutos { get; set; } = null!;
        public virtual DbSet<GrupoRecomendacao> GrupoRecomendacaos { get; set; } = null!;
        public virtual DbSet<GrupoRecomendacaoAtividade> GrupoRecomendacaoAtividades { get; set; } = null!;
        public virtual DbSet<HisPropriedadeArea> HisPropriedadeAreas { get; set; } = null!;
        public virtual DbSet<HisTalhao> HisTalhaos { get; set; } = null!;
        public virtual DbSet<HisValoresAnimais> HisValoresAnimais { get; set; } = null!;
        public virtual DbSet<Indicador> Indicadors { get; set; } = null!;
        public virtual DbSet<IndicadorConfig> IndicadorConfigs { get; set; } = null!;
        public virtual DbSet<Ir> Irs { get; set; } = null!;
        public virtual DbSet<IrColuna> IrColunas { get; set; } = null!;
        public virtual DbSet<IrObservacao> IrObservacaos { get; set; } = null!;
        public virtual DbSet<Irrigacao> Irrigacaos { get; set; } = null!;
        public virtual DbSet<Isa> Isas { get; set; } = null!;
        public virtual DbSet<IsaGrupoPergunta> IsaGrupoPergunta { get; set; } = null!;
        public virtual DbSet<IsaGuia> IsaGuia { get; set; } = null!;
        public virtual DbSet<IsaItem> IsaItems { get; set; } = null!;
        public virtual DbSet<IsaPergunta> IsaPergunta { get; set; } = null!;
        public virtual DbSet<IsaQuestionario> IsaQuestionarios { get; set; } = null!;
        public virtual DbSet<IsaQuestionarioGuia> IsaQuestionarioGuia { get; set; } = null!;
        public virtual DbSet<IsaQuestionarioItem> IsaQuestionarioItems { get; set; } = null!;
        public virtual DbSet<Item> Items { get; set; } = null!;
        public virtual DbSet<ItemDetalhe> ItemDetalhes { get; set; } = null!;
        public virtual DbSet<LoteProducao> LoteProducaos { get; set; } = null!;
        public virtual DbSet<MetaHis> MetaHis { get; set; } = null!;
        public virtual DbSet<Meta> Meta { get; set; } = null!;
        public virtual DbSet<MotivoAborto> MotivoAbortos { get; set; } = null!;
        public virtual DbSet<MotivoAlteracao> MotivoAlteracaos { get; set; } = null!;
        public virtual DbSet<MotivoDesativacao> MotivoDesativacaos { get; set; } = null!;
        public virtual DbSet<MotivoDesativacaoTalhao> MotivoDesativacaoTalhaos { get; set; } = null!;
        public virtual DbSet<MotivoMovimentacao> MotivoMovimentacaos { get; set; } = null!;
        public virtual DbSet<MotivosAborto> MotivosAbortos { get; set; } = null!;
        public virtual DbSet<MovimentacaoAnimal> MovimentacaoAnimals { get; set; } = null!;
        public virtual DbSet<MovimentacaoAnimalMotivo> MovimentacaoAnimalMotivos { get; set; } = null!;
        public virtual DbSet<MovimentacaoTalhao> MovimentacaoTalhaos { get; set; } = null!;
        public virtual DbSet<MovimentacaoTalhaoItem> MovimentacaoTalhaoItems { get; set; } = null!;
        public virtual DbSet<MovimentacaoTalhaoStatus> MovimentacaoTalhaoStatuses { get; set; } = null!;
        public virtual DbSet<Municipio> Municipios { get; set; } = null!;
        public virtual DbSet<OleHorUndMedida> OleHorUndMedida { get; set; } = null!;
        public virtual DbSet<OleHortalica> OleHortalicas { get; set; } = null!;
        public virtual DbSet<OleTipoHortalica> OleTipoHortalicas { get; set; } = null!;
        public virtual DbSet<OleVenda> OleVenda { get; set; } = null!;
        public virtual DbSet<OleVndVisCol> OleVndVisCols { get; set; } = null!;
        public virtual DbSet<OperacaoAdubacao> OperacaoAdubacaos { get; set; } = null!;
        public virtual DbSet<OvCorteAnimalCategoria> OvCorteAnimalCategoria { get; set; } = null!;
        public virtual DbSet<OvCorteAnimalMovimentacao> OvCorteAnimalMovimentacaos { get; set; } = null!;
        public virtual DbSet<OvCorteAnimalServico> OvCorteAnimalServicos { get; set; } = null!;
        public virtual DbSet<OvCorteCobertura> OvCorteCoberturas { get; set; } = null!;
        public virtual DbSet<OvCorteDesmame> OvCorteDesmames { get; set; } = null!;
        public virtual DbSet<OvCorteEstacaoMonta> OvCorteEstacaoMonta { get; set; } = null!;
        public virtual DbSet<OvCorteFase> OvCorteFases { get; set; } = null!;
        public virtual DbSet<OvCorteHisValoresAnimais> OvCorteHisValoresAnimais { get; set; } = null!;
        public virtual DbSet<OvCorteLote> OvCorteLotes { get; set; } = null!;
        public virtual DbSet<OvCorteManejo> OvCorteManejos { get; set; } = null!;
        public virtual DbSet<OvCortePesagem> OvCortePesagems { get; set; } = null!;
        public virtual DbSet<OvCorteTipoCobertura> OvCorteTipoCoberturas { get; set; } = null!;
        public virtual DbSet<OvCorteTipoManejo> OvCorteTipoManejos { get; set; } = null!;
        public virtual DbSet<OvCorteTipoMovimento> OvCorteTipoMovimentos { get; set; } = null!;
        public virtual DbSet<OvCorteTransferencia> OvCorteTransferencia { get; set; } = null!;
        public virtual DbSet<OvCorteValoresAnimais> OvCorteValoresAnimais { get; set; } = null!;
        public virtual DbSet<OvLeiteAborto> OvLeiteAbortos { get; set; } = null!;
        public virtual DbSet<OvLeiteAnaliseLeite> OvLeiteAnaliseLeites { get; set; } = null!;
        public virtual DbSet<OvLeiteAnimal> OvLeiteAnimals { get; set; } = null!;
        public virtual DbSet<OvLeiteCategoriaAnimal> OvLeiteCategoriaAnimals { get; set; } = null!;
        public virtual DbSet<OvLeiteCmt> OvLeiteCmts { get; set; } = null!;
        public virtual DbSet<OvLeiteCobertura> OvLeiteCoberturas { get; set; } = null!;
        public virtual DbSet<OvLeiteControleLeiteiro> OvLeiteControleLeiteiros { get; set; } = null!;
        public virtual DbSet<OvLeiteEspecie> OvLeiteEspecies { get; set; } = null!;
        public virtual DbSet<OvLeiteEventoSanitario> OvLeiteEventoSanitarios { get; set; } = null!;
        public virtual DbSet<OvLeiteHisValoresAnimais> OvLeiteHisValoresAnimais { get; set; } = null!;
        public virtual DbSet<OvLeiteLoteProducao> OvLeiteLoteProducaos { get; set; } = null!;
        public virtual DbSet<OvLeiteMotivoAborto> OvLeiteMotivoAbortos { get; set; } = null!;
        public virtual DbSet<OvLeiteMotivoMovimentacao> OvLeiteMotivoMovimentacaos { get; set; } = null!;
        public virtual DbSet<OvLeiteMotivosAborto> OvLeiteMotivosAbortos { get; set; } = null!;
        public virtual DbSet<OvLeiteMovimentacaoAnimal> OvLeiteMovimentacaoAnimals { get; set; } = null!;
        public virtual DbSet<OvLeiteMovimentacaoAnimalMotivo> OvLeiteMovimentacaoAnimalMotivos { get; set; } = null!;
        public virtual DbSet<OvLeiteParto> OvLeitePartos { get; set; } = null!;
        public virtual DbSet<OvLeitePesagem> OvLeitePesagems { get; set; } = null!;
        public virtual DbSet<OvLeiteRaca> OvLeiteRacas { get; set; } = null!;
        public virtual DbSet<OvLeiteSecagem> OvLeiteSecagems { get; set; } = null!;
        public virtual DbSet<OvLeiteSemen> OvLeiteSemen { get; set; } = null!;
        public virtual DbSet<OvLeiteSituacaoCobertura> OvLeiteSituacaoCoberturas { get; set; } = null!;
        public virtual DbSet<OvLeiteTipoEventoSanitario> OvLeiteTipoEventoSanitarios { get; set; } = null!;
        public virtual DbSet<OvLeiteTipoMovimentacao> OvLeiteTipoMovimentacaos { get; set; } = null!;
        public virtual DbSet<OvLeiteTipoOperacaoMovimentacao> OvLeiteTipoOperacaoMovimentacaos { get; set; } = null!;
        public virtual DbSet<OvLeiteTipoUso> OvLeiteTipoUsos { get; set; } = null!;
        public virtual DbSet<OvLeiteValoresAnimais> OvLeiteValoresAnimais { get; set; } = null!;
        public virtual DbSet<Parto> Partos { get; set; } = null!;
        public virtual DbSet<Pesagem> Pesagems { get; set; } = null!;
        public virtual DbSet<PisciBiometria> PisciBiometria { get; set; } = null!;
        public virtual DbSet<PisciDespesca> PisciDespescas { get; set; } = null!;
        public virtual DbSet<PisciEspecie> PisciEspecies { get; set; } = null!;
        public virtual DbSet<PisciLote> PisciLotes { get; set; } = null!;
        public virtual DbSet<PisciProdutoComercializacao> PisciProdutoComercializacaos { get; set; } = null!;
        public virtual DbSet<PisciSistemaProd> PisciSistemaProds { get; set; } = null!;
        public virtual DbSet<Planejamento> Planejamentos { get; set; } = null!;
        public virtual DbSet<PlanejamentoHis> PlanejamentoHis { get; set; } = null!;
        public virtual DbSet<PlanejamentoJustificativa> PlanejamentoJustificativas { get; set; } = null!;
        public virtual DbSet<PlanoAcao> PlanoAcaos { get; set; } = null!;
        public virtual DbSet<PlanoAcaoStatus> PlanoAcaoStatuses { get; set; } = null!;
        public virtual DbSet<Poda> Poda { get; set; } = null!;
        public virtual DbSet<PosColheita> PosColheita { get; set; } = null!;
        public virtual DbSet<PragaDoenca> PragaDoencas { get; set; } = null!;
        public virtual DbSet<PrincipioAtivo> PrincipioAtivos { get; set; } = null!;
        public virtual DbSet<Producao> Producaos { get; set; } = null!;
        public virtual DbSet<Produto> Produtos { get; set; } = null!;
        public virtual DbSet<Projeto> Projetos { get; set; } = null!;
        public virtual DbSet<ProjetoAtividade> ProjetoAtividades { get; set; } = null!;
        public virtual DbSet<Propriedade> Propriedades { get; set; } = null!;
        public virtual DbSet<PropriedadeArea> PropriedadeAreas { get; set; } = null!;
        public virtual DbSet<PropriedadeAtividade> PropriedadeAtividades { get; set; } = null!;
        public virtual DbSet<PropriedadeCulturaSecundaria> PropriedadeCulturaSecundaria { get; set; } = null!;
        public virtual DbSet<PropriedadeProjeto> PropriedadeProjetos { get; set; } = null!;
        public virtual DbSet<PropriedadeTecnico> PropriedadeTecnicos { get; set; } = null!;
        public virtual DbSet<PropriedadeUsuario> PropriedadeUsuarios { get; set; } = null!;
        public virtual DbSet<Raca> Racas { get; set; } = null!;
        public virtual DbSet<Rateio> Rateios { get; set; } = null!;
        public virtual DbSet<RateioItem> RateioItems { get; set; } = null!;
        public virtual DbSet<RateioItemObservacao> RateioItemObservacaos { get; set; } = null!;
        public virtual DbSet<RateioItemOnline> RateioItemOnlines { get; set; } = null!;
        public virtual DbSet<Recomendacao> Recomendacaos { get; set; } = null!;
        public virtual DbSet<Regional> Regionals { get; set; } = null!;
        public virtual DbSet<RelVisSituacaoRecomendacao> RelVisSituacaoRecomendacaos { get; set; } = null!;
        public virtual DbSet<RelVisitaIndicador> RelVisitaIndicadors { get; set; } = null!;
        public virtual DbSet<RelVisitaRecomendacao> RelVisitaRecomendacaos { get; set; } = null!;
        public virtual DbSet<Rendimento> Rendimentos { get; set; } = null!;
        public virtual DbSet<Safra> Safras { get; set; } = null!;
        public virtual DbSet<Secagem> Secagems { get; set; } = null!;
        public virtual DbSet<Semen> Semen { get; set; } = null!;
        public virtual DbSet<SituacaoCobertura> SituacaoCoberturas { get; set; } = null!;
        public virtual DbSet<SituacaoPlanejamento> SituacaoPlanejamentos { get; set; } = null!;
        public virtual DbSet<SituacaoRelVisita> SituacaoRelVisita { get; set; } = null!;
        public virtual DbSet<SituacaoVisita> SituacaoVisita { get; set; } = null!;
        public virtual DbSet<SubGrupo> Subgrupos { get; set; } = null!;
        public virtual DbSet<Talhao> Talhaos { get; set; } = null!;
        public virtual DbSet<TalhaoCultura> TalhaoCulturas { get; set; } = null!;
        public virtual DbSet<Tanque> Tanques { get; set; } = null!;
        public virtual DbSet<Telefone> Telefones { get; set; } = null!;
        public virtual DbSet<TipoAcao> TipoAcaos { get; set; } = null!;
        public virtual DbSet<TipoCafe> TipoCaves { get; set; } = null!;
        public virtual DbSet<TipoCampo> TipoCampos { get; set; } = null!;
        public virtual DbSet<TipoColheita> TipoColheita { get; set; } = null!;
        public virtual DbSet<TipoColuna> TipoColunas { get; set; } = null!;
        public virtual DbSet<TipoEndereco> TipoEnderecos { get; set; } = null!;
        public virtual DbSet<TipoEventoSanitario> TipoEventoSanitarios { get; set; } = null!;
        public virtual DbSet<TipoFatorSwot> TipoFatorSwots { get; set; } = null!;
        public virtual DbSet<TipoForrageira> TipoForrageiras { get; set; } = null!;
        public virtual DbSet<TipoFuncao> TipoFuncaos { get; set; } = null!;
        public virtual DbSet<TipoIrrigacao> TipoIrrigacaos { get; set; } = null!;
        public virtual DbSet<TipoMovimentacao> TipoMovimentacaos { get; set; } = null!;
        public virtual DbSet<TipoMovimentacaoTalhao> TipoMovimentacaoTalhaos { get; set; } = null!;
        public virtual DbSet<TipoOperacaoMovimentacao> TipoOperacaoMovimentacaos { get; set; } = null!;
        public virtual DbSet<TipoPoda> TipoPoda { get; set; } = null!;
        public virtual DbSet<TipoPosColheita> TipoPosColheita { get; set; } = null!;
        public virtual DbSet<TipoTelefone> TipoTelefones { get; set; } = null!;
        public virtual DbSet<TipoUso> TipoUsos { get; set; } = null!;
        public virtual DbSet<UnidadeFederacao> UnidadeFederacaos { get; set; } = null!;
        public virtual DbSet<UnidadeMedida> UnidadeMedida { get; set; } = null!;
        public virtual DbSet<Usuario> Usuarios { get; set; } = null!;
        public virtual DbSet<Usuario1> Usuario1s { get; set; } = null!;
        public virtual DbSet<ValoresAnimais> ValoresAnimais { get; set; } = null!;
        public virtual DbSet<VersaoConfig> VersaoConfigs { get; set; } = null!;
        public virtual DbSet<VisitaCalendario> VisitaCalendarios { get; set; } = null!;
        public virtual DbSet<VisitaColuna> VisitaColunas { get; set; } = null!;
        public virtual DbSet<VisitaIndicadorApicultura> VisitaIndicadorApiculturas { get; set; } = null!;
        public virtual DbSet<VisitaIndicadorCorte> VisitaIndicadorCortes { get; set; } = null!;
        public virtual DbSet<VisitaIndicadorLeite> VisitaIndicadorLeites { get; set; } = null!;
        public virtual DbSet<VisitaIndicadorOvCorte> VisitaIndicadorOvCortes { get; set; } = null!;
        public virtual DbSet<VisitaIndicadorOvLeite> VisitaIndicadorOvLeites { get; set; } = null!;
        public virtual DbSet<VisitaIndicadorProducaoRenda> VisitaIndicadorProducaoRendas { get; set; } = null!;
        public virtual DbSet<VisitaObservacao> VisitaObservacaos { get; set; } = null!;
        public virtual DbSet<Visita> Visita { get; set; } = null!;

        /// <summary>
        /// Registered as a set like the entities above, so queries and inserts on it go through the
        /// same SaveChangesAsync override and follow the same one-by-one rules when that mode is
        /// on.
        /// </summary>
        public virtual DbSet<InfoSincronizacao> InfoSincronizacoes { get; set; } = null!;


        /// <summary>
        /// Runs after the constructor options are in place, so the warning setting below is layered
        /// on top of whatever the registration configured rather than replacing it.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // ConfigureWarnings changes how named EF Core events are handled for this context.
            // Events not mentioned here keep their default handling.
            optionsBuilder.ConfigureWarnings(warnings =>
            {
                // Logging this event means a model that differs from the latest migration snapshot
                // is written to the log as a warning. It no longer depends on the event's default
                // action, which can stop the operation that detected the difference.
                warnings.Log(RelationalEventId.PendingModelChangesWarning);
            });

            // The base implementation is called last, so the warning configuration above is
            // already in the builder whatever the base adds.
            base.OnConfiguring(optionsBuilder);
        }

        /// <summary>
        /// Model building happens once per context type and provider, and the result is cached. The
        /// SQLite index renaming is therefore baked into that cached model and does not run per
        /// instance.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // This must come first because it maps the Identity tables and keys. Configurations
            // applied afterwards can then override Identity mappings, since later configuration of
            // the same property or table wins.
            base.OnModelCreating(modelBuilder);

            // This scans the assembly containing this context for IEntityTypeConfiguration classes
            // and applies each one; keys, relationships, indexes and table names come from there.
            // It has to run before the SQLite step that follows, because that step renames the
            // indexes these configurations declare. For example, an index named IX_Codigo on table
            // Talhao becomes Talhao_IX_Codigo.
            modelBuilder.ApplyConfigurationsFromAssembly(Assembly.GetExecutingAssembly());

            // SQLite index names are database-wide, while the mapped names repeat per table as SQL
            // Server allows: on the SQLite stand-in each index name is prefixed with its table.
            if (Database.IsSqlite())
                foreach (var index in modelBuilder.Model.GetEntityTypes().SelectMany(e => e.GetDeclaredIndexes()))
                    index.SetDatabaseName(index.DeclaringEntityType.GetTableName() + "_" + index.GetDatabaseName());
        }

        /// <summary>
        /// Replaces the batched save when the one-by-one switch is on; otherwise it defers to the
        /// base save unchanged. In one-by-one mode the snapshot is sorted by AddedPrincipalDepth.
        /// That function counts how many new rows stand above a new entry through reference
        /// navigations declared on the dependent side, so new rows reached only through a
        /// principal's collection or a bare foreign key count as 0. Modified and deleted entries
        /// score 0, and self references are ignored. Example: a new Propriedade P, a new Talhao T
        /// referring to P and a new HisTalhao H referring to T score 0, 1 and 2, so they save as P,
        /// T, H. Entries with equal scores keep tracker order because OrderBy is stable. In a ring
        /// of new rows each member scores 33, since recursion stops once depth passes 32.
        /// </summary>
        public override async Task<int> SaveChangesAsync(CancellationToken cancellationToken = default)
        {
            // When the switch is off, nothing below runs: the base save writes all changes in one
            // batch and leaves the entities tracked as Unchanged afterwards.
            if (!Application.Services.Synchronization.SyncInsertMode.OneByOne.Value)
                return await base.SaveChangesAsync(cancellationToken);

            // The snapshot records each entity with its state before the tracker is cleared,
            // because clearing drops those states. Unchanged entries are left out, so with no
            // pending changes the loop never runs and the result is 0. A new row is put after the
            // new rows its foreign keys point to, as a batched save orders them.
            var records = this.ChangeTracker.Entries()
                .Where(e => e.State is EntityState.Added or EntityState.Modified or EntityState.Deleted)
                .OrderBy(e => AddedPrincipalDepth(e, 0))
                .Select(e => (Entity: e.Entity, State: e.State))
                .ToList();

            // Clearing detaches every tracked entity, so each later pass starts with an empty
            // tracker and writes only the one entity it attaches. The entity objects themselves
            // stay in the snapshot list, so clearing loses nothing that the loop needs.
            this.ChangeTracker.Clear();

            // Sums the counts the passes return. For example, three records that each write one
            // row add up to 3, matching what the batched save would report for the same changes.
            var totalAffected = 0;

            // Records are saved in the order the change tracker listed them, except that a new
            // dependent row waits for its new principal rows.
            foreach (var (entity, state) in records)
            {
                // Each pass re-attaches a single entity with its recorded state, so only that one
                // row is written. Setting the state does not attach the entities its navigations
                // reach; each of those is written by its own pass.
                this.Entry(entity).State = state;
                // This calls the DbContext base save, not this override, so there is no recursion,
                // and each pass is its own save with its own implicit transaction unless the
                // caller opened one. If a pass throws, the exception leaves the method. Rows from
                // earlier passes are already written unless an enclosing transaction rolls them
                // back, and later records are not attempted.
                totalAffected += await base.SaveChangesAsync(cancellationToken);
                // Clearing after every pass keeps the next Entry call from meeting an instance
                // already tracked with the same key. It also leaves the tracker empty when the
                // method returns, so in this mode callers see their saved entities detached rather
                // than Unchanged as in the batched path.
                this.ChangeTracker.Clear();
            }

            // This is the sum across all passes, and it is 0 when the snapshot held no added,
            // modified or deleted entries.
            return totalAffected;

            // How many new principal rows stand above a new row through its references; the count
            // stops at 32 so that new rows referring to each other in a ring do not recurse forever.
            static int AddedPrincipalDepth(EntityEntry e, int depth) => e.State != EntityState.Added || depth > 32 ? 0
                : e.References.Where(r => r.Metadata is INavigation { IsOnDependent: true } && r.TargetEntry is { State: EntityState.Added } t && t.Entity != e.Entity)
                    .Select(r => 1 + AddedPrincipalDepth(r.TargetEntry!, depth + 1)).DefaultIfEmpty(0).Max();
        }
    }
}
