/*
 * Holds the URL path templates of a web API as named string constants, so each endpoint's path is
 * written once and referred to by name wherever it is needed. Most paths start with "api/" and a
 * resource segment, and many resources come in pairs: a bare path for the collection and a path
 * ending in an {id:Guid} placeholder for one record. Placeholders use ASP.NET Core route-template
 * syntax, where the text after a colon is a constraint the segment must satisfy and a trailing
 * question mark makes the segment optional. The class has no methods or state. Each name must be
 * unique, while the values of different constants can overlap in which URLs they match.
 */
namespace SolvoRa.Domain.Consts;

/// <summary>
/// Every member is const, so the compiler copies each value into any assembly that reads it; a
/// changed path reaches other compiled projects only after they are rebuilt against this one. Const
/// strings can also be passed as attribute arguments, which static readonly fields cannot. Names
/// are plain identifiers: nothing derives the number from the position of the line, and declaration
/// order has no effect on the values.
/// </summary>
public static class RoutesConsts
{
    /// <summary>
    /// Bare synchronisation path; ROUTE_805 adds one {idGuid:Guid} segment to the same prefix, so
    /// the two templates differ in segment count and never match the same URL.
    /// </summary>
    public const string ROUTE_001 = "api/Sincroniza";
    /// <summary>
    /// Unlike most entries, this path has no "api/" prefix, so code that prepends or filters on
    /// "api/" will not produce it. The account paths ROUTE_377 and ROUTE_378 share this trait.
    /// </summary>
    public const string ROUTE_002 = "Version/GetVersionApi";
    public const string ROUTE_003 = "api/Atividade";
    /// <summary>
    /// The guid constraint accepts only a segment that parses as a GUID, so a request to
    /// api/Atividade/getByAtividade/abc does not match this template at all. Constraint names are
    /// case-insensitive in ASP.NET Core, which is why both Guid and guid appear in this class with
    /// the same effect.
    /// </summary>
    public const string ROUTE_004 = "api/Atividade/getByAtividade/{id:Guid}";
    /// <summary>
    /// This and ROUTE_004 never compete: api/Atividade/&lt;guid&gt; has three segments and only
    /// fits this template, while ROUTE_004 needs four because of its literal getByAtividade
    /// segment.
    /// </summary>
    public const string ROUTE_005 = "api/Atividade/{id:Guid}";
    public const string ROUTE_006 = "api/Atividade/Propriedade/{id:Guid}";
    /// <summary>
    /// getBiometriaLancDates is a literal segment. ROUTE_626 (api/PisciBiometria/{id:Guid}) shares
    /// the prefix and segment count, and its guid constraint is what keeps this literal from being
    /// read as an id there.
    /// </summary>
    public const string ROUTE_007 = "api/PisciBiometria/getBiometriaLancDates";
    public const string ROUTE_008 = "api/PisciBiometria";
    public const string ROUTE_009 = "api/PisciBiometria/getPesagemLote";
    public const string ROUTE_010 = "api/EstadoCivil/{id:Guid}";
    public const string ROUTE_011 = "api/EstadoCivil";
    public const string ROUTE_012 = "api/Cultura/GetByAtividades";
    /// <summary>
    /// ROUTE_013 is not declared and the numbering continues at ROUTE_014. Because nothing computes
    /// these names, a new constant should take a number confirmed free by searching the whole
    /// class, not the number after the last line.
    /// </summary>
    public const string ROUTE_014 = "api/EstagioTalhao";
    public const string ROUTE_015 = "api/EstagioTalhao/{id:Guid}";
    /// <summary>
    /// {categoria} has no constraint, so any non-empty segment matches and conversion is left to
    /// whatever binds it; only the first segment is held to GUID format. ROUTE_419 shares the
    /// api/FluxoCaixa prefix but begins with the literal Relatorio, which cannot pass the guid
    /// constraint here.
    /// </summary>
    public const string ROUTE_016 = "api/FluxoCaixa/{id:Guid}/{categoria}";
    public const string ROUTE_017 = "api/FormacaoAcademica";
    public const string ROUTE_018 = "api/FormacaoAcademica/{id:Guid}";
    public const string ROUTE_019 = "api/Item/GetNumItens";
    public const string ROUTE_020 = "api/MotivoDesativacao";
    public const string ROUTE_021 = "api/MotivoDesativacao/{id:Guid}";
    public const string ROUTE_022 = "api/MovimentacaoTalhaoStatus/GetStatusMovimentacaoTalhao";
    public const string ROUTE_023 = "api/Municipio";
    public const string ROUTE_024 = "api/Produtor";
    public const string ROUTE_025 = "api/Propriedade";
    public const string ROUTE_026 = "api/Propriedade/{id:Guid}";
    public const string ROUTE_027 = "api/TipoUso";
    public const string ROUTE_028 = "api/TipoUso/{id:Guid}";
    public const string ROUTE_029 = "api/TipoOperacaoMovimentacao";
    public const string ROUTE_030 = "api/TipoOperacaoMovimentacao/{id:Guid}";
    public const string ROUTE_031 = "api/TipoMovimentacao";
    public const string ROUTE_032 = "api/TipoMovimentacao/{id:Guid}";
    public const string ROUTE_033 = "api/LoteProducao";
    public const string ROUTE_034 = "api/LoteProducao/{id:Guid}";
    public const string ROUTE_035 = "api/Especie";
    public const string ROUTE_036 = "api/Especie/{id:Guid}";
    public const string ROUTE_037 = "api/CategoriaAnimal";
    public const string ROUTE_038 = "api/CategoriaAnimal/{id:Guid}";
    public const string ROUTE_039 = "api/ValorAnimais";
    public const string ROUTE_040 = "api/ValorAnimais/{id:Guid}";
    public const string ROUTE_041 = "api/HisValorAnimais";
    public const string ROUTE_042 = "api/HisValorAnimais/{id:Guid}";
    public const string ROUTE_043 = "api/Animal";
    public const string ROUTE_044 = "api/Animal/{id:Guid}";
    /// <summary>
    /// Declared among the Animal routes although its number is far from its neighbours.
    /// DesfazerExclusao cannot be captured by ROUTE_044, because that template requires a GUID
    /// right after api/Animal.
    /// </summary>
    public const string ROUTE_806 = "api/Animal/DesfazerExclusao";
    public const string ROUTE_045 = "api/Semen";
    public const string ROUTE_046 = "api/Semen/{id:Guid}";
    public const string ROUTE_047 = "api/SituacaoCobertura";
    public const string ROUTE_048 = "api/SituacaoCobertura/{id:Guid}";
    public const string ROUTE_049 = "api/Cobertura";
    public const string ROUTE_050 = "api/Cobertura/{id:Guid}";
    public const string ROUTE_051 = "api/Parto";
    public const string ROUTE_052 = "api/Parto/{id:Guid}";
    public const string ROUTE_053 = "api/Tanque";
    public const string ROUTE_054 = "api/Tanque/{id:Guid}";
    public const string ROUTE_055 = "api/ControleLeiteiro";
    public const string ROUTE_056 = "api/ControleLeiteiro/{id:Guid}";
    public const string ROUTE_057 = "api/AnaliseLeite";
    public const string ROUTE_058 = "api/AnaliseLeite/{id:Guid}";
    public const string ROUTE_059 = "api/Cmt";
    public const string ROUTE_060 = "api/Cmt/{id:Guid}";
    public const string ROUTE_061 = "api/Secagem";
    /// <summary>
    /// The single-record path carries an explicit Get segment instead of putting {id:Guid} directly
    /// after the resource, and ROUTE_656 uses a Delete segment in the same place. A URL built by
    /// the usual resource/id pattern, api/Secagem/&lt;guid&gt;, matches neither.
    /// </summary>
    public const string ROUTE_062 = "api/Secagem/Get/{id:Guid}";
    public const string ROUTE_063 = "api/TipoEventoSanitario";
    public const string ROUTE_064 = "api/TipoEventoSanitario/{id:Guid}";
    public const string ROUTE_065 = "api/EventoSanitario";
    public const string ROUTE_066 = "api/EventoSanitario/{id:Guid}";
    public const string ROUTE_067 = "api/Pesagem";
    public const string ROUTE_068 = "api/Pesagem/{id:Guid}";
    public const string ROUTE_069 = "api/MotivoMovimentacao";
    public const string ROUTE_070 = "api/MotivoMovimentacao/{id:Guid}";
    public const string ROUTE_071 = "api/MovimentacaoAnimal";
    public const string ROUTE_072 = "api/MovimentacaoAnimal/{id:Guid}";
    public const string ROUTE_073 = "api/MovimentacaoAnimalMotivo";
    public const string ROUTE_074 = "api/MovimentacaoAnimalMotivo/{id:Guid}";
    public const string ROUTE_075 = "api/MotivoAborto";
    public const string ROUTE_076 = "api/MotivoAborto/{id:Guid}";
    public const string ROUTE_077 = "api/Aborto";
    public const string ROUTE_078 = "api/Aborto/{id:Guid}";
    public const string ROUTE_079 = "api/MotivosAborto";
    public const string ROUTE_080 = "api/MotivosAborto/{id:Guid}";
    public const string ROUTE_081 = "api/TipoColheita";
    public const string ROUTE_082 = "api/TipoColheita/{id:Guid}";
    public const string ROUTE_083 = "api/TipoCafe";
    public const string ROUTE_084 = "api/TipoCafe/{id:Guid}";
    public const string ROUTE_085 = "api/TipoPoda";
    public const string ROUTE_086 = "api/TipoPoda/{id:Guid}";
    public const string ROUTE_087 = "api/TipoPosColheita";
    public const string ROUTE_088 = "api/TipoPosColheita/{id:Guid}";
    public const string ROUTE_089 = "api/CafeProcessamento";
    public const string ROUTE_090 = "api/CafeProcessamento/{id:Guid}";
    public const string ROUTE_091 = "api/CafeSecagem";
    public const string ROUTE_092 = "api/CafeSecagem/{id:Guid}";
    public const string ROUTE_093 = "api/OperacaoAdubacao";
    public const string ROUTE_094 = "api/OperacaoAdubacao/{id:Guid}";
    public const string ROUTE_095 = "api/FinalidadePoda";
    public const string ROUTE_096 = "api/FinalidadePoda/{id:Guid}";
    public const string ROUTE_097 = "api/AdubacaoCorrecaoSolo";
    public const string ROUTE_098 = "api/AdubacaoCorrecaoSolo/{id:Guid}";
    public const string ROUTE_099 = "api/ErvaDaninha";
    public const string ROUTE_100 = "api/ErvaDaninha/{id:Guid}";
    public const string ROUTE_101 = "api/PragaDoenca";
    public const string ROUTE_102 = "api/PragaDoenca/{id:Guid}";
    public const string ROUTE_103 = "api/Irrigacao";
    public const string ROUTE_104 = "api/Irrigacao/{id:Guid}";
    public const string ROUTE_105 = "api/Poda";
    public const string ROUTE_106 = "api/Poda/{id:Guid}";
    public const string ROUTE_107 = "api/Colheita";
    public const string ROUTE_108 = "api/Colheita/{id:Guid}";
    public const string ROUTE_109 = "api/PosColheita";
    public const string ROUTE_110 = "api/PosColheita/{id:Guid}";
    public const string ROUTE_111 = "api/Producao";
    public const string ROUTE_112 = "api/Producao/{id:Guid}";
    public const string ROUTE_113 = "api/Rendimento";
    public const string ROUTE_114 = "api/Rendimento/{id:Guid}";
    public const string ROUTE_115 = "api/Comercializacao";
    public const string ROUTE_116 = "api/Comercializacao/{id:Guid}";
    public const string ROUTE_117 = "api/ControlePluviometrico";
    public const string ROUTE_118 = "api/ControlePluviometrico/{id:Guid}";
    public const string ROUTE_119 = "api/CmsGrupoMensagem";
    public const string ROUTE_120 = "api/CmsGrupoMensagem/{id:Guid}";
    public const string ROUTE_121 = "api/TipoMensagem";
    public const string ROUTE_122 = "api/TipoMensagem/{id:Guid}";
    public const string ROUTE_123 = "api/ColunaPorItem/{id:Guid}";
    public const string ROUTE_124 = "api/Cultura";
    public const string ROUTE_125 = "api/Cultura/{id:Guid}";
    public const string ROUTE_126 = "api/VersaoConfig";
    public const string ROUTE_127 = "api/VersaoConfig/{id:Guid}";
    public const string ROUTE_128 = "api/Safra";
    public const string ROUTE_129 = "api/Safra/{id:Guid}";
    /// <summary>
    /// The placeholder is named codAtividade, not id. Where ASP.NET Core binds a template, route
    /// values reach action parameters by name, so renaming a placeholder here also means renaming
    /// the parameter that receives it.
    /// </summary>
    public const string ROUTE_130 = "api/Safra/SafraPorAtividadeArea/{codAtividade:Guid}";
    public const string ROUTE_131 = "api/AtividadeCultura";
    public const string ROUTE_132 = "api/AtividadeCultura/{id:Guid}";
    public const string ROUTE_133 = "api/TipoIrrigacao";
    public const string ROUTE_134 = "api/TipoIrrigacao/{id:Guid}";
    public const string ROUTE_135 = "api/Raca";
    public const string ROUTE_136 = "api/Raca/{id:Guid}";
    public const string ROUTE_137 = "api/Categoria";
    public const string ROUTE_138 = "api/Categoria/{id:Guid}";
    public const string ROUTE_139 = "api/TipoTelefone";
    public const string ROUTE_140 = "api/TipoTelefone/{id:Guid}";
    public const string ROUTE_141 = "api/TipoFuncao";
    public const string ROUTE_142 = "api/TipoFuncao/{id:Guid}";
    public const string ROUTE_143 = "api/Empresa";
    public const string ROUTE_144 = "api/Empresa/{id:Guid}";
    public const string ROUTE_145 = "api/Telefone";
    public const string ROUTE_146 = "api/Telefone/{id:Guid}";
    public const string ROUTE_147 = "api/UsuarioCategoria";
    public const string ROUTE_148 = "api/UsuarioCategoria/{id:Guid}";
    public const string ROUTE_149 = "api/UnidadeMedida";
    public const string ROUTE_150 = "api/UnidadeMedida/{id:Guid}";
    public const string ROUTE_151 = "api/Indicador";
    public const string ROUTE_152 = "api/Indicador/{id:Guid}";
    public const string ROUTE_153 = "api/Conversao";
    public const string ROUTE_154 = "api/Conversao/{id:Guid}";
    public const string ROUTE_155 = "api/TipoCampo";
    public const string ROUTE_156 = "api/TipoCampo/{id:Guid}";
    public const string ROUTE_157 = "api/TipoColuna";
    public const string ROUTE_158 = "api/TipoColuna/{id:Guid}";
    public const string ROUTE_159 = "api/Grupo";
    public const string ROUTE_160 = "api/Grupo/{id:Guid}";
    public const string ROUTE_161 = "api/Subgrupo";
    public const string ROUTE_162 = "api/Subgrupo/{id:Guid}";
    public const string ROUTE_163 = "api/Coluna";
    public const string ROUTE_164 = "api/Coluna/{id:Guid}";
    public const string ROUTE_165 = "api/Item";
    public const string ROUTE_166 = "api/Item/{id:Guid}";
    public const string ROUTE_167 = "api/ItemDetalhe";
    public const string ROUTE_168 = "api/ItemDetalhe/{id:Guid}";
    public const string ROUTE_169 = "api/IndicadorConfig";
    public const string ROUTE_170 = "api/IndicadorConfig/{id:Guid}";
    public const string ROUTE_171 = "api/Projeto";
    public const string ROUTE_172 = "api/Projeto/{id:Guid}";
    public const string ROUTE_173 = "api/AtividadeSubgrupo";
    public const string ROUTE_174 = "api/AtividadeSubgrupo/{id:Guid}";
    public const string ROUTE_175 = "api/AtividadeItem";
    public const string ROUTE_176 = "api/AtividadeItem/{id:Guid}";
    public const string ROUTE_177 = "api/AnaliseConsistencia";
    public const string ROUTE_178 = "api/AnaliseConsistencia/{id:Guid}";
    public const string ROUTE_179 = "api/AtividadeIndicador";
    public const string ROUTE_180 = "api/AtividadeIndicador/{id:Guid}";
    public const string ROUTE_181 = "api/GetConnectionString";
    public const string ROUTE_182 = "api/UnidadeFederacao";
    public const string ROUTE_183 = "api/Regional";
    public const string ROUTE_184 = "api/TipoEndereco";
    public const string ROUTE_185 = "api/TipoEndereco/{id:Guid}";
    public const string ROUTE_186 = "api/Endereco";
    public const string ROUTE_187 = "api/Endereco/{id:Guid}";
    public const string ROUTE_188 = "api/FipGrupoRecomendacao";
    public const string ROUTE_189 = "api/FipGrupoRecomendacao/{id:Guid}";
    public const string ROUTE_190 = "api/FipSubgrupoRecomendacao";
    public const string ROUTE_191 = "api/FipSubgrupoRecomendacao/{id:Guid}";
    public const string ROUTE_192 = "api/FipClassificacao";
    public const string ROUTE_193 = "api/FipClassificacao/{id:Guid}";
    public const string ROUTE_194 = "api/FipEstrategia";
    public const string ROUTE_195 = "api/FipEstrategia/{id:Guid}";
    public const string ROUTE_196 = "api/FipArea";
    public const string ROUTE_197 = "api/FipArea/{id:Guid}";
    public const string ROUTE_198 = "api/FipAreaEstrategia";
    public const string ROUTE_199 = "api/FipAreaEstrategia/{id:Guid}";
    public const string ROUTE_200 = "api/FipStatusRecomendacao";
    public const string ROUTE_201 = "api/FipStatusRecomendacao/{id:Guid}";
    public const string ROUTE_202 = "api/FipRecomendacao";
    public const string ROUTE_203 = "api/FipRecomendacao/{id:Guid}";
    public const string ROUTE_204 = "api/FipPoligono";
    public const string ROUTE_205 = "api/FipPoligono/{id:Guid}";
    public const string ROUTE_206 = "api/FipHisPoligono";
    public const string ROUTE_207 = "api/FipHisPoligono/{id:Guid}";
    public const string ROUTE_208 = "api/FipTipoAtividade";
    public const string ROUTE_209 = "api/FipTipoAtividade/{id:Guid}";
    public const string ROUTE_210 = "api/FipAtividadeRealizada";
    /// <summary>
    /// The literal ByArea comes before the id, so this template has one more segment than ROUTE_398
    /// (api/FipAtividadeRealizada/{id:Guid}) and the two never match the same URL.
    /// </summary>
    public const string ROUTE_211 = "api/FipAtividadeRealizada/ByArea/{id:Guid}";
    public const string ROUTE_212 = "api/Escolaridade";
    public const string ROUTE_213 = "api/Escolaridade/{id:Guid}";
    public const string ROUTE_214 = "api/PostQuestBuilder";
    public const string ROUTE_215 = "api/PostQuestBuilderFile";
    public const string ROUTE_216 = "api/FrutPraga";
    public const string ROUTE_217 = "api/FrutPraga/{id:Guid}";
    public const string ROUTE_218 = "api/FrutFinalidadePoda";
    public const string ROUTE_219 = "api/FrutFinalidadePoda/{id:Guid}";
    public const string ROUTE_220 = "api/FrutTipoPoda";
    public const string ROUTE_221 = "api/FrutTipoPoda/{id:Guid}";
    public const string ROUTE_222 = "api/FrutInsumo";
    public const string ROUTE_223 = "api/FrutInsumo/{id:Guid}";
    public const string ROUTE_224 = "api/FrutProcesso";
    public const string ROUTE_225 = "api/FrutProcesso/{id:Guid}";
    public const string ROUTE_226 = "api/FrutMetodo";
    public const string ROUTE_227 = "api/FrutMetodo/{id:Guid}";
    public const string ROUTE_228 = "api/FrutOperacaoAdubacao";
    public const string ROUTE_229 = "api/FrutOperacaoAdubacao/{id:Guid}";
    public const string ROUTE_230 = "api/FrutAdubacaoCorrecaoSolo";
    public const string ROUTE_231 = "api/FrutAdubacaoCorrecaoSolo/{id:Guid}";
    public const string ROUTE_232 = "api/FrutColheitaProducao";
    public const string ROUTE_233 = "api/FrutColheitaProducao/{id:Guid}";
    public const string ROUTE_234 = "api/FrutControlePraga";
    public const string ROUTE_235 = "api/FrutControlePraga/{id:Guid}";
    public const string ROUTE_236 = "api/FrutErvaDaninha";
    public const string ROUTE_237 = "api/FrutErvaDaninha/{id:Guid}";
    public const string ROUTE_238 = "api/FrutPoda";
    public const string ROUTE_239 = "api/FrutPoda/{id:Guid}";
    public const string ROUTE_240 = "api/FrutPosColheita";
    public const string ROUTE_241 = "api/FrutPosColheita/{id:Guid}";
    public const string ROUTE_242 = "api/FrutIrrigacao";
    public const string ROUTE_243 = "api/FrutIrrigacao/{id:Guid}";
    public const string ROUTE_244 = "api/FrutInsumoPosColheita";
    public const string ROUTE_245 = "api/FrutInsumoPosColheita/{id:Guid}";
    public const string ROUTE_246 = "api/FrutProcessoPosColheita";
    public const string ROUTE_247 = "api/FrutProcessoPosColheita/{id:Guid}";
    public const string ROUTE_248 = "api/FrutMetodoControlePraga";
    public const string ROUTE_249 = "api/FrutMetodoControlePraga/{id:Guid}";
    public const string ROUTE_250 = "api/FrutFinalidadeFrutPoda";
    public const string ROUTE_251 = "api/FrutFinalidadeFrutPoda/{id:Guid}";
    public const string ROUTE_252 = "api/FrutControlePluviometrico";
    public const string ROUTE_253 = "api/FrutControlePluviometrico/{id:Guid}";
    public const string ROUTE_254 = "api/Ir";
    public const string ROUTE_255 = "api/Ir/{id:Guid}";
    public const string ROUTE_256 = "api/IrColuna";
    public const string ROUTE_257 = "api/IrColuna/{id:Guid}";
    public const string ROUTE_258 = "api/IrObservacao";
    /// <summary>
    /// The per-column lookup puts the literal coluna before the GUID. ROUTE_410 is the direct id
    /// path under the same resource and has one segment fewer.
    /// </summary>
    public const string ROUTE_259 = "api/IrObservacao/coluna/{id:Guid}";
    public const string ROUTE_260 = "api/SituacaoPlanejamento";
    public const string ROUTE_261 = "api/SituacaoPlanejamento/{id:Guid}";
    public const string ROUTE_262 = "api/Planejamento";
    public const string ROUTE_263 = "api/Planejamento/{id:Guid}";
    public const string ROUTE_264 = "api/PlanejamentoJustificativa";
    public const string ROUTE_265 = "api/PlanejamentoJustificativa/{id:Guid}";
    public const string ROUTE_266 = "api/TipoFatorSwot";
    public const string ROUTE_267 = "api/TipoFatorSwot/{id:Guid}";
    public const string ROUTE_268 = "api/TipoAcao";
    public const string ROUTE_269 = "api/TipoAcao/{id:Guid}";
    public const string ROUTE_270 = "api/AnaliseSwot";
    public const string ROUTE_271 = "api/AnaliseSwot/{id:Guid}";
    public const string ROUTE_272 = "api/AnaliseSwotHis";
    public const string ROUTE_273 = "api/AnaliseSwotHis/{id:Guid}";
    public const string ROUTE_274 = "api/PlanejamentoHis";
    public const string ROUTE_275 = "api/PlanejamentoHis/{id:Guid}";
    public const string ROUTE_276 = "api/Meta";
    public const string ROUTE_277 = "api/Meta/{id:Guid}";
    public const string ROUTE_278 = "api/MetaHis";
    public const string ROUTE_279 = "api/MetaHis/{id:Guid}";
    public const string ROUTE_280 = "api/Acao";
    public const string ROUTE_281 = "api/Acao/{id:Guid}";
    public const string ROUTE_282 = "api/AcaoHis";
    public const string ROUTE_283 = "api/AcaoHis/{id:Guid}";
    public const string ROUTE_284 = "api/PlanoAcaoStatus";
    public const string ROUTE_285 = "api/PlanoAcaoStatus/{id:Guid}";
    public const string ROUTE_286 = "api/PlanoAcao";
    public const string ROUTE_287 = "api/PlanoAcao/{id:Guid}";
    public const string ROUTE_288 = "api/PlanoContas";
    public const string ROUTE_289 = "api/PlanoContas/GetLancamentosAllItems";
    public const string ROUTE_290 = "api/GrupoProdutos";
    public const string ROUTE_291 = "api/GrupoProdutos/{id:Guid}";
    public const string ROUTE_292 = "api/PrincipioAtivo";
    public const string ROUTE_293 = "api/PrincipioAtivo/{id:Guid}";
    public const string ROUTE_294 = "api/Produto";
    public const string ROUTE_295 = "api/Produto/{id:Guid}";
    /// <summary>
    /// FinalizarVinculo is a literal. ROUTE_026 (api/Propriedade/{id:Guid}) has the same segment
    /// count, but its guid constraint rejects this text, so the two stay apart.
    /// </summary>
    public const string ROUTE_296 = "api/Propriedade/FinalizarVinculo";
    public const string ROUTE_297 = "";
    public const string ROUTE_298 = "";
    public const string ROUTE_299 = "";
    public const string ROUTE_300 = "api/PropriedadeUsuario";
    public const string ROUTE_301 = "api/PropriedadeUsuario/{id:Guid}";
    public const string ROUTE_302 = "api/PropriedadeAtividade";
    public const string ROUTE_303 = "api/PropriedadeAtividade/{id:Guid}";
    public const string ROUTE_304 = "api/PropriedadeProjeto";
    public const string ROUTE_305 = "api/PropriedadeProjeto/{id:Guid}";
    public const string ROUTE_306 = "api/PropriedadeTecnico";
    public const string ROUTE_307 = "api/PropriedadeTecnico/{id:Guid}";
    public const string ROUTE_308 = "api/PropriedadeCulturaSecundaria";
    public const string ROUTE_309 = "api/PropriedadeCulturaSecundaria/{id:Guid}";
    public const string ROUTE_310 = "api/PropriedadeArea";
    public const string ROUTE_311 = "api/PropriedadeArea/{id:Guid}";
    public const string ROUTE_312 = "api/HisPropriedadeArea";
    public const string ROUTE_313 = "api/HisPropriedadeArea/{id:Guid}";
    /// <summary>
    /// Three GUID placeholders, all using the lowercase guid constraint. A URL must supply all
    /// three segments, in this order and each a valid GUID, or the template does not match.
    /// Example: a request with only two GUIDs after getRateio has one segment too few and is
    /// rejected.
    /// </summary>
    public const string ROUTE_314 = "api/Rateio/getRateio/{codVisita:guid}/{codItem:guid}/{rowidRateio:guid}";
    /// <summary>
    /// The ambiental literal keeps this template apart from ROUTE_316. Both have the same number of
    /// segments, but ROUTE_316 needs a GUID directly after getByVisitaItem, and ambiental is not
    /// one.
    /// </summary>
    public const string ROUTE_315 = "api/Rateio/getByVisitaItem/ambiental/{codVisita:guid}/{codItem:guid}";
    public const string ROUTE_316 = "api/Rateio/getByVisitaItem/{codVisita:guid}/{codItem:guid}";
    public const string ROUTE_317 = "api/Rateio/Volumoso/{codVisita:guid}/{codItem:guid}";
    /// <summary>
    /// PorItemRateio is a literal, so this path does not collide with ROUTE_325
    /// (api/Rateio/{id:Guid}), which has one segment fewer.
    /// </summary>
    public const string ROUTE_318 = "api/Rateio/PorItemRateio/{id:guid}";
    public const string ROUTE_319 = "api/Referencia/ReferenciasPlanejamento";
    public const string ROUTE_320 = "api/StatisticCard1";
    public const string ROUTE_321 = "api/StatisticCard2";
    public const string ROUTE_322 = "api/StatisticCard3";
    public const string ROUTE_323 = "api/StatisticCard4";
    public const string ROUTE_324 = "api/Rateio";
    public const string ROUTE_325 = "api/Rateio/{id:Guid}";
    public const string ROUTE_326 = "api/RateioItems";
    public const string ROUTE_327 = "api/RateioItems/{id:Guid}";
    public const string ROUTE_328 = "api/RateioItemOnline";
    public const string ROUTE_329 = "api/RateioItemOnline/{id:Guid}";
    public const string ROUTE_330 = "api/RateioItemObservacao";
    public const string ROUTE_331 = "api/RateioItemObservacao/{id:Guid}";
    /// <summary>
    /// api/talhao is lowercase while every other Talhao route capitalises the segment. ASP.NET Core
    /// matches literal segments case-insensitively, so both spellings reach the same place in
    /// routing. Code that compares these strings with ordinal equality treats them as different.
    /// </summary>
    public const string ROUTE_332 = "api/talhao";
    public const string ROUTE_333 = "api/Talhao/{id:Guid}";
    public const string ROUTE_334 = "api/Talhao/GetDesativados/{codArea:Guid}";
    /// <summary>
    /// Four placeholders ending in a bool constraint, which accepts only text that bool.TryParse
    /// reads, such as true or False; 1 or yes fails. Example:
    /// api/Talhao/&lt;g1&gt;/&lt;g2&gt;/&lt;g3&gt;/true matches with incluirInativos true.
    /// ROUTE_674 (api/Talhao/BySafra/...) has the same six segments, but BySafra fails this
    /// template's first guid constraint, so the two are never confused.
    /// </summary>
    public const string ROUTE_335 = "api/Talhao/{codPropriedade:Guid}/{codAtividade:Guid}/{codArea:Guid}/{incluirInativos:bool}";
    public const string ROUTE_336 = "api/HisTalhao";
    public const string ROUTE_337 = "api/HisTalhao/{id:Guid}";
    public const string ROUTE_338 = "api/TipoMovimentacaoTalhao";
    public const string ROUTE_339 = "api/TipoMovimentacaoTalhao/{id:Guid}";
    public const string ROUTE_340 = "api/MovimentacaoTalhao";
    public const string ROUTE_341 = "api/MovimentacaoTalhao/{id:Guid}";
    public const string ROUTE_342 = "api/MovimentacaoTalhaoStatus";
    public const string ROUTE_343 = "api/MovimentacaoTalhaoStatus/{id:Guid}";
    public const string ROUTE_344 = "api/MovimentacaoTalhaoItem";
    public const string ROUTE_345 = "api/MovimentacaoTalhaoItem/{id:Guid}";
    public const string ROUTE_346 = "api/TalhaoCultura";
    public const string ROUTE_347 = "api/TalhaoCultura/{id:Guid}";
    public const string ROUTE_348 = "api/MotivoDesativacaoTalhao";
    public const string ROUTE_349 = "api/MotivoDesativacaoTalhao/{id:Guid}";
    public const string ROUTE_350 = "api/TipoForrageira";
    public const string ROUTE_351 = "api/TipoForrageira/{id:Guid}";
    public const string ROUTE_352 = "api/VisitaCalendario";
    public const string ROUTE_353 = "api/VisitaCalendario/{id:Guid}";
    public const string ROUTE_354 = "api/SituacaoRelVisita";
    public const string ROUTE_355 = "api/SituacaoRelVisita/{id:Guid}";
    public const string ROUTE_356 = "api/SituacaoVisita";
    public const string ROUTE_357 = "api/SituacaoVisita/{id:Guid}";
    public const string ROUTE_358 = "api/Visita";
    public const string ROUTE_359 = "api/Visita/{id:Guid}";
    public const string ROUTE_360 = "api/VisitaColuna";
    public const string ROUTE_361 = "api/VisitaColuna/{id:Guid}";
    /// <summary>
    /// The resource segment here is VisitaIndicadorLeite, which is a different literal from
    /// VisitaIndicadoresLeite in ROUTE_412, ROUTE_439 and ROUTE_442. A URL built from one family
    /// does not reach the other.
    /// </summary>
    public const string ROUTE_362 = "api/VisitaIndicadorLeite";
    public const string ROUTE_363 = "api/VisitaIndicadorLeite/{id:Guid}";
    public const string ROUTE_364 = "api/VisitaObservacao";
    public const string ROUTE_365 = "api/VisitaObservacao/{id:Guid}";
    public const string ROUTE_366 = "api/GrupoRecomendacao";
    public const string ROUTE_367 = "api/GrupoRecomendacao/{id:Guid}";
    public const string ROUTE_368 = "api/GrupoRecomendacaoAtividade";
    public const string ROUTE_369 = "api/GrupoRecomendacaoAtividade/{id:Guid}";
    public const string ROUTE_370 = "api/RelVisSituacaoRecomendacao";
    public const string ROUTE_371 = "api/RelVisSituacaoRecomendacao/{id:Guid}";
    public const string ROUTE_372 = "api/RelVisitaRecomendacao";
    public const string ROUTE_373 = "api/RelVisitaRecomendacao/{id:Guid}";
    public const string ROUTE_374 = "api/RelVisitaIndicador";
    public const string ROUTE_375 = "api/RelVisitaIndicador/{id:Guid}";
    /// <summary>
    /// The datetime constraint parses the segment with the invariant culture. A format written with
    /// slashes would split into several segments and fail to match, while a dash-separated
    /// ISO-style date stays one segment and passes.
    /// </summary>
    public const string ROUTE_376 = "api/Visita/Mes/{date:DateTime}";
    /// <summary>
    /// Like ROUTE_002, both account paths start without "api/". Anything that adds or expects that
    /// prefix must treat them separately.
    /// </summary>
    public const string ROUTE_377 = "account/authentication";
    public const string ROUTE_378 = "account/me";
    public const string ROUTE_379 = "api/Usuario";
    public const string ROUTE_380 = "api/Usuario/{id:Guid}";
    public const string ROUTE_381 = "api/Safra/SafraPorAtividadeReferencia/{codAtividade:Guid}/{codVisita:Guid}";
    public const string ROUTE_382 = "api/Cultura/GetByAtividadesVolumoso";
    public const string ROUTE_383 = "api/UnidadeFederacao/{id:Guid}";
    /// <summary>
    /// ROUTE_385 extends this template with a second GUID, codFipArea. The segment count decides
    /// which one a URL fits: one GUID after ArquivoMapas selects this one, and two select
    /// ROUTE_385.
    /// </summary>
    public const string ROUTE_384 = "api/FipPoligono/ArquivoMapas/{codPropriedade:Guid}";
    public const string ROUTE_385 = "api/FipPoligono/ArquivoMapas/{codPropriedade:Guid}/{codFipArea:Guid}";
    public const string ROUTE_386 = "api/OleHortalica";
    public const string ROUTE_387 = "api/OleHorUndMedida";
    public const string ROUTE_388 = "api/OleVenda";
    public const string ROUTE_389 = "api/OleVndVisCol";
    public const string ROUTE_390 = "api/OleTipoHortalica";
    /// <summary>
    /// Neither placeholder is constrained, so any two non-empty segments match, including a pair of
    /// GUIDs. ROUTE_361 (api/VisitaColuna/{id:Guid}) has one segment fewer, which keeps the two
    /// apart.
    /// </summary>
    public const string ROUTE_391 = "api/VisitaColuna/{codPropriedadeTecnico}/{codItem}";
    /// <summary>
    /// Two GUIDs after the resource. ROUTE_319 and ROUTE_617 share the api/Referencia prefix with
    /// literal segments and one segment fewer, so they never match the same URL as this one.
    /// </summary>
    public const string ROUTE_392 = "api/Referencia/{id:Guid}/{visita:Guid}";
    public const string ROUTE_393 = "api/TalhaoCultura/AgriculturaAnual/getSafraCulturaGardatixPlanejamento";
    public const string ROUTE_394 = "api/AnaliseSwot/Planejamento/{id:Guid}";
    public const string ROUTE_395 = "api/AnaliseSwotHis/Planejamento/{id:Guid}";
    /// <summary>
    /// {periodo:int} accepts only text that parses as a 32-bit integer in the invariant culture. A
    /// value beyond Int32 range, or a decimal such as 1.5, fails to match.
    /// </summary>
    public const string ROUTE_396 = "api/Indicador/GetIndicadoresPorPeriodo/{periodo:int}";
    public const string ROUTE_397 = "api/Meta/Planejamento/{id:Guid}";
    public const string ROUTE_398 = "api/FipAtividadeRealizada/{id:Guid}";
    public const string ROUTE_399 = "api/MetaHis/Planejamento/{id:Guid}";
    public const string ROUTE_400 = "api/PlanejamentoHis/GetByPlanejamento/{id:Guid}";
    public const string ROUTE_401 = "api/PlanoAcao/getByMeta/{id:Guid}";
    public const string ROUTE_402 = "api/VisitaObservacao/marcarObservacoes";
    public const string ROUTE_403 = "api/VisitaObservacao/coluna/{id:Guid}";
    public const string ROUTE_404 = "api/FipArea/Classificacao/{id:Guid}";
    public const string ROUTE_405 = "api/FipRecomendacao/GetByArea/{id:Guid}";
    public const string ROUTE_406 = "api/FipArea/ArquivoWebAmbiente/{id:Guid}";
    public const string ROUTE_407 = "api/FipRecomendacao/Save/{id:Guid}";
    public const string ROUTE_408 = "api/OleVenda/GetByVisitasColunas";
    public const string ROUTE_409 = "api/OleVenda/Save";
    public const string ROUTE_410 = "api/IrObservacao/{id:Guid}";
    public const string ROUTE_411 = "api/RelatorioVisitaRecomendacaoAmbiental";
    /// <summary>
    /// VisitaIndicadoresLeite here, unlike VisitaIndicadorLeite in ROUTE_362.
    /// getIncadoresLeiteByVisita is spelled as shown and must be typed exactly that way, although
    /// routing ignores case.
    /// </summary>
    public const string ROUTE_412 = "api/VisitaIndicadoresLeite/getIncadoresLeiteByVisita/{id:Guid}";
    /// <summary>
    /// {num:int?} is optional. Example: .../Visita/&lt;guid&gt; matches with num absent,
    /// .../Visita/&lt;guid&gt;/3 matches with num 3, and .../Visita/&lt;guid&gt;/x matches neither
    /// form. ASP.NET Core allows an optional parameter only as the last segment, so nothing can be
    /// appended after it.
    /// </summary>
    public const string ROUTE_413 = "api/RelatorioVisitaIndicador/Visita/{id:Guid}/{num:int?}";
    public const string ROUTE_414 = "api/RelatorioVisitaSituacaoRecomendacao";
    public const string ROUTE_415 = "api/Indicador/GetIndicadorRecomendado/{id:Guid}";
    /// <summary>
    /// The placeholder is cod_femea, while the OvLeite counterpart ROUTE_516 names it id. Each name
    /// has to follow the parameter its own endpoint binds, so the two cannot be aligned here alone.
    /// </summary>
    public const string ROUTE_416 = "api/Animal/getTemPartoFemea/{cod_femea:Guid}";
    /// <summary>
    /// {id} has no constraint, so any non-empty text fits; only rowId must be a GUID. The literal
    /// Animal between them is required, so the URL needs all four segments after api.
    /// </summary>
    public const string ROUTE_417 = "api/Brinco/{id}/Animal/{rowId:Guid}";
    public const string ROUTE_418 = "api/TalhaoCultura/ProducaoVolumoso/Safras";
    /// <summary>
    /// Four placeholders: a GUID, an unconstrained categoria, and two DateTime values. Both dates
    /// go through the invariant-culture datetime constraint, so each must be written without
    /// slashes to stay a single segment.
    /// </summary>
    public const string ROUTE_419 = "api/FluxoCaixa/Relatorio/{id:Guid}/{categoria}/{dataInicio:DateTime}/{dataFim:DateTime}";
    public const string ROUTE_420 = "api/RelatorioIR/PropArea";
    public const string ROUTE_421 = "api/RelatorioIR/talhao";
    public const string ROUTE_422 = "api/RelatorioIR/valorRebanhoProducao";
    public const string ROUTE_423 = "api/RelatorioIR/valorRebanhoServico";
    public const string ROUTE_424 = "api/RelatorioIR/AreaProd";
    public const string ROUTE_425 = "api/RelIndicadores";
    public const string ROUTE_426 = "api/RelatorioVisitaRecomendacao/getRecomendacoesVisita";
    /// <summary>
    /// AParir, Paridas and DesfazerCobertura are literals. ROUTE_050 (api/Cobertura/{id:Guid}) has
    /// the same number of segments, but its guid constraint rejects these words, so each request
    /// reaches only one template.
    /// </summary>
    public const string ROUTE_427 = "api/Cobertura/AParir";
    public const string ROUTE_428 = "api/Cobertura/Paridas";
    public const string ROUTE_429 = "api/Cobertura/DesfazerCobertura";
    public const string ROUTE_430 = "api/ControleLeiteiro/getControleLeiteiroLancDates";
    public const string ROUTE_431 = "api/Animal/getAll";
    public const string ROUTE_432 = "api/EventoSanitario/getEvSanitarioLancDates";
    public const string ROUTE_433 = "api/EventoSanitario/getByDatEventoSanitario";
    public const string ROUTE_434 = "api/Animal/getEnableByCategoria";
    public const string ROUTE_435 = "api/AnaliseLeite/Tanque";
    public const string ROUTE_436 = "api/AnaliseLeite/Individual";
    public const string ROUTE_437 = "api/Cmt/ByAnaliseLeite/{id:Guid}";
    public const string ROUTE_438 = "api/Talhao/Volumoso/{codPropriedade:Guid}/{codAtividade:Guid}";
    public const string ROUTE_439 = "api/VisitaIndicadoresLeite/{id:Guid}";
    public const string ROUTE_440 = "api/QtdeLancPorPeriodo/ValidaAnual";
    public const string ROUTE_441 = "api/RelatorioVisitaIndicador";
    public const string ROUTE_442 = "api/VisitaIndicadoresLeite";
    public const string ROUTE_443 = "api/RelatorioVisitaIndicador/{id:Guid}";
    public const string ROUTE_444 = "api/RelatorioVisitaRecomendacao";
    public const string ROUTE_445 = "api/RelatorioVisitaRecomendacao/{id:Guid}";
    public const string ROUTE_446 = "api/VisitaIndicadoresOvLeite/getIncadoresLeiteByVisita/{id:Guid}";
    public const string ROUTE_447 = "api/VisitaIndicadoresOvLeite/getFemeasByCategory/{id:Guid}";
    public const string ROUTE_448 = "api/VisitaIndicadoresOvCorte/getIncadoresByVisita/{id:Guid}";
    public const string ROUTE_449 = "api/VisitaIndicadoresCorte/getFemeasByCategory/{id:Guid}";
    public const string ROUTE_450 = "api/ComposicaoCustos";
    public const string ROUTE_451 = "api/QtdeLancPorPeriodo";
    public const string ROUTE_452 = "api/QtdeLancPorPeriodo/getMesesLancamentos";
    public const string ROUTE_453 = "api/VisitaIndicadoresOvLeite";
    public const string ROUTE_454 = "api/VisitaIndicadoresOvLeite/{id:Guid}";
    public const string ROUTE_455 = "api/PisciProdutoComercializacao";
    public const string ROUTE_456 = "api/PisciProdutoComercializacao/{id:Guid}";
    public const string ROUTE_457 = "api/Usuario/ExisteCpf";
    public const string ROUTE_458 = "api/MovimentacaoTalhao/GetByTipoMovimentacao";
    /// <summary>
    /// This has the same shape as ROUTE_639, but codAtividade is unconstrained here, so any URL
    /// that fits ROUTE_639 also fits this template. In ASP.NET Core route precedence, a constrained
    /// parameter segment ranks above an unconstrained one, so ROUTE_639 wins for GUID values where
    /// both are mapped to the same verb.
    /// </summary>
    public const string ROUTE_459 = "api/Cultura/{codAtividade}/{tipoCultura}";
    /// <summary>
    /// Numbering jumps to ROUTE_500 for the OvLeite group. Most of these entries repeat an earlier
    /// resource under an OvLeite-prefixed name, for example api/OvLeiteAnimal alongside ROUTE_043
    /// api/Animal. They are distinct literals, so changing one family does not change the other.
    /// </summary>
    public const string ROUTE_500 = "api/OvLeiteLoteProducao";
    public const string ROUTE_501 = "api/OvLeiteLoteProducao/{id:Guid}";
    public const string ROUTE_502 = "api/OvLeiteValorAnimais";
    public const string ROUTE_503 = "api/OvLeiteValorAnimais/{id:Guid}";
    public const string ROUTE_504 = "api/OvLeiteCategoriaAnimal";
    public const string ROUTE_505 = "api/OvLeiteCategoriaAnimal/{id:Guid}";
    public const string ROUTE_506 = "api/OvLeiteRaca";
    public const string ROUTE_507 = "api/OvLeiteRaca/{id:Guid}";
    public const string ROUTE_508 = "api/OvLeiteEspecie";
    public const string ROUTE_509 = "api/OvLeiteEspecie/{id:Guid}";
    public const string ROUTE_510 = "api/OvLeiteMotivoMovimentacao";
    public const string ROUTE_511 = "api/OvLeiteMotivoMovimentacao/{id:Guid}";
    public const string ROUTE_512 = "api/OvLeiteAnimal";
    public const string ROUTE_513 = "api/OvLeiteAnimal/{id:Guid}";
    /// <summary>
    /// Same shape as ROUTE_417: an unconstrained {id}, the literal Animal, then a GUID rowId.
    /// </summary>
    public const string ROUTE_514 = "api/OvLeiteBrinco/{id}/Animal/{rowId:Guid}";
    public const string ROUTE_515 = "api/OvLeiteMovimentacaoAnimal";
    public const string ROUTE_516 = "api/OvLeiteAnimal/getTemPartoFemea/{id:Guid}";
    public const string ROUTE_517 = "api/OvLeiteSemen";
    public const string ROUTE_518 = "api/OvLeiteSemen/{id:Guid}";
    public const string ROUTE_519 = "api/OvLeiteCobertura";
    public const string ROUTE_520 = "api/OvLeiteCobertura/{id:Guid}";
    public const string ROUTE_521 = "api/OvLeiteControleLeiteiro";
    public const string ROUTE_522 = "api/OvLeiteControleLeiteiro/{id:Guid}";
    public const string ROUTE_523 = "api/OvLeitePesagem/getPesagemLancDates";
    public const string ROUTE_524 = "api/OvLeiteTipoEventoSanitario";
    public const string ROUTE_525 = "api/OvLeiteTipoEventoSanitario/{id:Guid}";
    public const string ROUTE_526 = "api/OvLeiteEventoSanitario/getByDatEventoSanitario";
    public const string ROUTE_527 = "api/OvLeiteAnimal/getEnableByCategoria";
    public const string ROUTE_528 = "api/OvLeiteAnaliseLeite/Individual";
    public const string ROUTE_529 = "api/OvLeiteAnaliseLeite/Tanque";
    public const string ROUTE_530 = "api/OvLeiteSituacaoCobertura";
    public const string ROUTE_531 = "api/OvLeiteMotivoAborto";
    public const string ROUTE_532 = "api/OvLeiteCobertura/AParir";
    public const string ROUTE_533 = "api/OvLeiteCobertura/Paridas";
    public const string ROUTE_534 = "api/OvLeitePesagem";
    public const string ROUTE_535 = "api/OvLeitePesagem/{id:Guid}";
    public const string ROUTE_536 = "api/OvLeiteAnimal/getAll";
    public const string ROUTE_537 = "api/OvLeiteEventoSanitario";
    public const string ROUTE_538 = "api/OvLeiteAnaliseLeite";
    public const string ROUTE_539 = "api/OvLeiteAnaliseLeite/{id:Guid}";
    public const string ROUTE_540 = "api/AnimalCategoriaCorte/VerificaLotes";
    public const string ROUTE_541 = "api/AnimalCategoriaCorte";
    public const string ROUTE_542 = "api/AnimalCategoriaCorte/{id:Guid}";
    public const string ROUTE_544 = "api/LoteCorte";
    public const string ROUTE_545 = "api/LoteCorte/{id:Guid}";
    public const string ROUTE_546 = "api/AnimalMovimentacaoCorte";
    public const string ROUTE_547 = "api/AnimalMovimentacaoCorte/{id:Guid}";
    /// <summary>
    /// {unidade} is unconstrained text, so any value passes routing and checking it is left to the
    /// receiving code.
    /// </summary>
    public const string ROUTE_548 = "api/AnimalMovimentacaoCorte/EvolucaoRebanho/{unidade}";
    public const string ROUTE_549 = "api/CorteTransferencia";
    public const string ROUTE_550 = "api/CorteTransferencia/{id:Guid}";
    /// <summary>
    /// {apenasExcluidos} has no bool constraint, unlike ROUTE_335, so a value such as yes still
    /// matches the template and binding decides whether it converts. ROUTE_593 has the same shape
    /// for OvCorteTransferencia.
    /// </summary>
    public const string ROUTE_551 = "api/CorteTransferencia/ApenasExcluidos/{apenasExcluidos}";
    public const string ROUTE_552 = "api/EstacaoMontaCorte";
    public const string ROUTE_553 = "api/EstacaoMontaCorte/{id:Guid}";
    /// <summary>
    /// {referencia} is free text. ROUTE_595 repeats this shape under AnimalMovimentacaoOvinoCorte.
    /// </summary>
    public const string ROUTE_554 = "api/AnimalMovimentacaoCorte/AtualizarLotes/{referencia}";
    public const string ROUTE_556 = "api/MotivoMovimentacaoCorte";
    public const string ROUTE_557 = "api/MotivoMovimentacaoCorte/{id:Guid}";
    public const string ROUTE_558 = "api/AnimalServicoCorte";
    public const string ROUTE_559 = "api/AnimalServicoCorte/{id:Guid}";
    public const string ROUTE_560 = "api/AnimalServicoCorte/GetAnimalServico/{filtroAnimais}";
    public const string ROUTE_561 = "api/MovimentacaoAnimalCorte";
    public const string ROUTE_562 = "api/TipoManejoCorte";
    public const string ROUTE_563 = "api/TipoManejoCorte/{id:Guid}";
    public const string ROUTE_564 = "api/ManejoCorte";
    public const string ROUTE_565 = "api/ManejoCorte/{id:Guid}";
    public const string ROUTE_566 = "api/ManejoCorte/getManejoLancDates";
    /// <summary>
    /// Both segments are free text. The date is not routed through the datetime constraint, so its
    /// accepted format is whatever the receiving code parses. ROUTE_604, ROUTE_569 and ROUTE_608
    /// follow the same pattern.
    /// </summary>
    public const string ROUTE_567 = "api/ManejoCorte/PorDatManejo/{datManejo}/{codTipoManejo}";
    public const string ROUTE_568 = "api/PesagemCorte/getPesagemLancDates";
    public const string ROUTE_569 = "api/PesagemCorte/PorDatPesagem/{datPesagem}";
    public const string ROUTE_570 = "api/RelatorioDeLotes";
    public const string ROUTE_571 = "api/RelatorioListagemNascimentos";
    public const string ROUTE_572 = "api/RelatorioControleManejo";
    public const string ROUTE_573 = "api/RelatorioDiagnosticoGestacao";
    public const string ROUTE_574 = "api/RelatorioCategoriasAnimais";
    public const string ROUTE_575 = "api/RelatorioNascimentosPeriodo";
    public const string ROUTE_576 = "api/RelatorioListagemAquisicoes";
    public const string ROUTE_577 = "api/RelatorioListagemBaixas";
    public const string ROUTE_578 = "api/RelatorioEstacaoMonta";
    public const string ROUTE_579 = "api/RelatorioEvolucaoRebanho";
    public const string ROUTE_580 = "api/AnimalMovimentacaoOvinoCorte/EvolucaoRebanho";
    public const string ROUTE_581 = "api/AnimalMovimentacaoOvinoCorte";
    public const string ROUTE_582 = "api/AnimalMovimentacaoOvinoCorte/{id:Guid}";
    public const string ROUTE_583 = "api/RelatorioEvolucaoRebanhoOvCorte";
    public const string ROUTE_584 = "api/AnimalCategoriaOvinoCorte";
    public const string ROUTE_585 = "api/AnimalCategoriaOvinoCorte/{id:Guid}";
    public const string ROUTE_586 = "api/AnimalCategoriaOvinoCorte/VerificaLotes";
    public const string ROUTE_587 = "api/ValorAnimaisOvinoCorte";
    public const string ROUTE_588 = "api/ValorAnimaisOvinoCorte/{id:Guid}";
    /// <summary>
    /// The list path for LoteOvinoCorte goes through a GetAll literal, while ROUTE_611 is the bare
    /// path. ROUTE_590's guid constraint keeps GetAll from being taken as an id.
    /// </summary>
    public const string ROUTE_589 = "api/LoteOvinoCorte/GetAll";
    public const string ROUTE_590 = "api/LoteOvinoCorte/{id:Guid}";
    public const string ROUTE_591 = "api/OvCorteTransferencia";
    public const string ROUTE_592 = "api/OvCorteTransferencia/{id:Guid}";
    public const string ROUTE_593 = "api/OvCorteTransferencia/ApenasExcluidos/{apenasExcluidos}";
    public const string ROUTE_594 = "api/OvCorteTransferencia/DesfazerExclusao";
    public const string ROUTE_595 = "api/AnimalMovimentacaoOvinoCorte/AtualizarLotes/{referencia}";
    public const string ROUTE_596 = "api/AnimalServicoOvinoCorte";
    public const string ROUTE_597 = "api/AnimalServicoOvinoCorte/{id:Guid}";
    /// <summary>
    /// {datMovimentacao} has no datetime constraint, so any single segment matches and parsing the
    /// date is left to the receiving code.
    /// </summary>
    public const string ROUTE_598 = "api/AnimalServicoOvinoCorte/MovimentarAnimal/{datMovimentacao}";
    public const string ROUTE_599 = "api/TipoManejoOvinoCorte";
    public const string ROUTE_600 = "api/TipoManejoOvinoCorte/{id:Guid}";
    public const string ROUTE_601 = "api/ManejoOvinoCorte";
    public const string ROUTE_602 = "api/ManejoOvinoCorte/{id:Guid}";
    public const string ROUTE_603 = "api/ManejoOvinoCorte/getManejoLancDates";
    public const string ROUTE_604 = "api/ManejoOvinoCorte/PorDatManejo/{datManejo}/{codTipoManejo}";
    public const string ROUTE_605 = "api/PesagemOvinoCorte";
    public const string ROUTE_606 = "api/PesagemOvinoCorte/{id:Guid}";
    public const string ROUTE_607 = "api/PesagemOvinoCorte/getPesagemLancDates";
    public const string ROUTE_608 = "api/PesagemOvinoCorte/PorDatPesagem/{datPesagem}";
    public const string ROUTE_609 = "api/EstacaoMontaOvinoCorte";
    public const string ROUTE_610 = "api/EstacaoMontaOvinoCorte/{id:Guid}";
    public const string ROUTE_611 = "api/LoteOvinoCorte";
    public const string ROUTE_612 = "api/TipoCoberturaOvinoCorte";
    public const string ROUTE_613 = "api/TipoCoberturaOvinoCorte/{id:Guid}";
    public const string ROUTE_614 = "api/CoberturaOvinoCorte";
    public const string ROUTE_615 = "api/CoberturaOvinoCorte/{id:Guid}";
    /// <summary>
    /// Two free-text placeholders. isDiagnostico has no bool constraint, so routing matches any
    /// value and binding decides whether it converts. ROUTE_800 uses the same shape under
    /// CoberturaCorte.
    /// </summary>
    public const string ROUTE_616 = "api/CoberturaOvinoCorte/CoberturasPorEstacaoMonta/{estacaoMontaRowId}/{isDiagnostico}";
    public const string ROUTE_617 = "api/Referencia/Agendadas";
    public const string ROUTE_618 = "api/ControlePluviometrico/PorReferencia/{datReferencia}";
    public const string ROUTE_619 = "api/Produtos";
    public const string ROUTE_620 = "api/PisciEspecie";
    public const string ROUTE_621 = "api/PisciEspecie/{id:Guid}";
    public const string ROUTE_622 = "api/PisciSistemaProd";
    public const string ROUTE_623 = "api/PisciSistemaProd/{id:Guid}";
    public const string ROUTE_624 = "api/PisciLote";
    public const string ROUTE_625 = "api/PisciLote/{id:Guid}";
    public const string ROUTE_626 = "api/PisciBiometria/{id:Guid}";
    public const string ROUTE_627 = "api/PisciDespesca";
    public const string ROUTE_628 = "api/PisciDespesca/{id:Guid}";
    public const string ROUTE_629 = "api/RelatorioPesagemAnimais";
    public const string ROUTE_630 = "api/PisciDespesca/getDespescasLotesFinalizado";
    public const string ROUTE_631 = "api/PisciDespesca/getInfoLote/{cod_lote:Guid}";
    public const string ROUTE_632 = "api/RelatorioGanhoMedioDiario";
    public const string ROUTE_633 = "api/RelatorioMortalidade";
    public const string ROUTE_634 = "api/PisciLote/getInfoLote";
    public const string ROUTE_635 = "api/PisciBiometria/getGmdLote";
    public const string ROUTE_636 = "api/PisciBiometria/getMortalidadeLote";
    public const string ROUTE_637 = "api/PisciDespesca/getInfoDespesca";
    /// <summary>
    /// Gardatix and ByPropriedade are both literals. ROUTE_438 also has two segments plus one more
    /// after api/Talhao, but its first literal is Volumoso, so the two never match the same URL.
    /// </summary>
    public const string ROUTE_638 = "api/Talhao/Gardatix/ByPropriedade/{codPropriedade:Guid}";
    public const string ROUTE_639 = "api/Cultura/{codAtividade:Guid}/{tipoCultura}";
    /// <summary>
    /// {codVisita:Guid?} is optional, so this template also matches
    /// api/RelatorioVisitaRecomendacao/getRecomendacoesVisita with no trailing segment, which is
    /// exactly the text of ROUTE_426.
    /// </summary>
    public const string ROUTE_641 = "api/RelatorioVisitaRecomendacao/getRecomendacoesVisita/{codVisita:Guid?}";
    public const string ROUTE_642 = "api/MovimentacaoTalhao/ByTalhao/AgriculturaAnual";
    public const string ROUTE_643 = "api/TalhaoCultura/AgriculturaAnual/PossuiRateioItem/{codTalhaoCultura:Guid}";
    public const string ROUTE_644 = "api/CmsDestinatario";
    public const string ROUTE_645 = "api/PesagemCorte/{id:Guid}";
    public const string ROUTE_647 = "api/VisitaIndicadoresCorte";
    /// <summary>
    /// {codPropriedade} is unconstrained here, whereas other templates declare codPropriedade with
    /// :Guid, so any text reaches this route.
    /// </summary>
    public const string ROUTE_648 = "api/Visita/PrimeiraVisita/{codPropriedade}";
    public const string ROUTE_649 = "api/VisitaIndicadoresCorte/{id:Guid}";
    /// <summary>
    /// DividirUnirTalhao is a literal. ROUTE_333 (api/Talhao/{id:Guid}) has the same segment count,
    /// but its guid constraint rejects this text. The same applies to MovimentarDesativar in
    /// ROUTE_665.
    /// </summary>
    public const string ROUTE_650 = "api/Talhao/DividirUnirTalhao";
    public const string ROUTE_651 = "api/HisPropriedadeArea/GetByProArea/{id:Guid}";
    public const string ROUTE_652 = "api/MovimentacaoTalhao/MovimentarByTipo";
    public const string ROUTE_653 = "api/MovimentacaoTalhao/MovimentarByTipo/{id:Guid}";
    public const string ROUTE_654 = "api/VisitaIndicadoresOvCorte/{id:Guid}";
    public const string ROUTE_655 = "api/Pesagem/getPesagemLancDates";
    /// <summary>
    /// Pairs with ROUTE_062: here the Delete literal sits where ROUTE_062 has Get, and both are
    /// followed by a GUID.
    /// </summary>
    public const string ROUTE_656 = "api/Secagem/Delete/{id:Guid}";
    public const string ROUTE_658 = "api/OvLeiteMoverAnimais";
    public const string ROUTE_659 = "api/OvLeiteParto/{id:Guid}";
    public const string ROUTE_660 = "api/OvLeiteCobertura/DesfazerCobertura";
    public const string ROUTE_661 = "api/OvLeiteSecagem";
    public const string ROUTE_662 = "api/MoverAnimais";
    public const string ROUTE_663 = "api/ValorAnimaisCorte/{id:Guid}";
    public const string ROUTE_664 = "api/TalhaoCultura/ProducaoVolumoso/Despesas/{id:Guid}";
    public const string ROUTE_665 = "api/Talhao/MovimentarDesativar";
    /// <summary>
    /// Mixes a free-text unidade with two DateTime placeholders, so a request needs all three
    /// segments after VlrBovinoCorteGraf.
    /// </summary>
    public const string ROUTE_666 = "api/ValorAnimaisCorte/VlrBovinoCorteGraf/{unidade}/{datInicial:DateTime}/{datFinal:DateTime}";
    public const string ROUTE_670 = "api/RelatorioIR/InventarioRecursos";
    public const string ROUTE_671 = "api/RelatorioProducaoVolumoso/getRelComparativoProducaoVolumosoBySafra";
    public const string ROUTE_672 = "api/RelatorioUsoAreas";
    /// <summary>
    /// {id:int} is followed by {codSafra:Guid}. ROUTE_677 shares the prefix with a single
    /// {id:Guid}. Example: api/ResultadosAnoSafra/2/&lt;guid&gt; matches only this template, and
    /// api/ResultadosAnoSafra/&lt;guid&gt; matches only ROUTE_677.
    /// </summary>
    public const string ROUTE_673 = "api/ResultadosAnoSafra/{id:int}/{codSafra:Guid}";
    /// <summary>
    /// The literal BySafra comes before the GUIDs. This is what separates this template from
    /// ROUTE_335, which has the same segment count and begins with a GUID.
    /// </summary>
    public const string ROUTE_674 = "api/Talhao/BySafra/{codPropriedade:Guid}/{codAtividade:Guid}/{incluirInativos:bool}";
    public const string ROUTE_675 = "api/TalhaoCultura/AgriculturaAnual/Culturas";
    public const string ROUTE_676 = "api/AgriculturaAnual/RelatorioAnual";
    public const string ROUTE_677 = "api/ResultadosAnoSafra/{id:Guid}";
    public const string ROUTE_678 = "api/AgriculturaAnual/RelatorioAnualSafra";
    public const string ROUTE_679 = "api/ReceitasPorReferencia";
    public const string ROUTE_680 = "api/ReceitasPorProduto";
    public const string ROUTE_681 = "api/ReceitasPorProdutoReferencia";
    public const string ROUTE_800 = "api/CoberturaCorte/CoberturasPorEstacaoMonta/{estacaoMontaRowId}/{isDiagnostico}";
    public const string ROUTE_801 = "api/CoberturaCorte/{id:Guid}";
    public const string ROUTE_802 = "api/LoteCorte/GetAll";
    public const string ROUTE_803 = "api/CorteTransferencia/DesfazerExclusao";
    /// <summary>
    /// Hyphens have no special meaning in route templates, so test-lote is matched as ordinary
    /// literal text.
    /// </summary>
    public const string ROUTE_804 = "api/sincronia/test-lote";
    /// <summary>
    /// The placeholder is named idGuid, so that is the route value key a binder would look for, not
    /// id.
    /// </summary>
    public const string ROUTE_805 = "api/Sincroniza/{idGuid:Guid}";
    /// <summary>
    /// ROUTE_901 through ROUTE_923 are purely literal paths with no placeholders, so none of them
    /// carries input in the URL path.
    /// </summary>
    public const string ROUTE_901 = "api/AnimaisAptosCobertura";
    public const string ROUTE_902 = "api/AnimaisADiagnosticar";
    public const string ROUTE_903 = "api/AnimaisAParir";
    public const string ROUTE_904 = "api/AnimaisCobertosPorPeriodo";
    public const string ROUTE_905 = "api/AnimaisDiagnosticadosPorPeriodo";
    public const string ROUTE_906 = "api/PrevisaoSecagem";
    public const string ROUTE_907 = "api/RelatorioUltimaSecagem";
    public const string ROUTE_908 = "api/ControlePesagem";
    public const string ROUTE_909 = "api/ListagemAbortos";
    public const string ROUTE_910 = "api/ListagemCadastroAnimais";
    public const string ROUTE_911 = "api/ListagemPartos";
    public const string ROUTE_912 = "api/RelatorioQualidadeLeite";
    public const string ROUTE_913 = "api/RelatorioQualidadeLeiteTanque";
    public const string ROUTE_914 = "api/RelatorioCMT";
    public const string ROUTE_915 = "api/IndicadoresReprodutivoRebanho";
    public const string ROUTE_916 = "api/ListagemPorLotes";
    public const string ROUTE_917 = "api/RelatorioControleLeiteiro";
    public const string ROUTE_918 = "api/RelatorioControleLeiteiroProdTotal";
    public const string ROUTE_919 = "api/RelatorioHistoricoControleLeiteiro";
    public const string ROUTE_920 = "api/RelatorioEventosSanitarios";
    public const string ROUTE_921 = "api/RelatorioMovimentacao";
    public const string ROUTE_922 = "api/RelatorioRepodutivoNovilhas";
    public const string ROUTE_923 = "api/SituacaoReprodutiva";
    /// <summary>
    /// The ByAtividade literal comes before the GUID, so this template has one more segment than
    /// ROUTE_367 (api/GrupoRecomendacao/{id:Guid}).
    /// </summary>
    public const string ROUTE_924 = "api/GrupoRecomendacao/ByAtividade/{id:Guid}";
    public const string ROUTE_925 = "api/Visita/getByPropriedade/{id:Guid}";
    public const string ROUTE_926 = "api/VisitaIndicadoresCorte/getIndicadoresByVisita/{id:Guid}";
    public const string ROUTE_927 = "api/TalhaoCultura/AgriculturaAnual/ByTalhao/{id:Guid}";
    /// <summary>
    /// Declared before ROUTE_928 despite its higher number. As with ROUTE_806, placement has no
    /// effect on the value.
    /// </summary>
    public const string ROUTE_1003 = "api/MovimentacaoTalhao/Edit/AgriculturaAnual";
    /// <summary>
    /// The placeholder is idCmsDestinatario, not id. LerMensagem keeps the path apart from any
    /// direct id path under CmsDestinatario.
    /// </summary>
    public const string ROUTE_928 = "api/CmsDestinatario/LerMensagem/{idCmsDestinatario:Guid}";
    public const string ROUTE_1001 = "api/DqRegra/Inconsistencias";
    public const string ROUTE_1002 = "api/Planejamento/AgriculturaAnual/getUnidadesMedidaAgriculturaAnual";
    /// <summary>
    /// The ROUTE_11xx entries add PorSafra lookups. For example, api/Poda/PorSafra/&lt;guid&gt; has
    /// one more segment than ROUTE_106 (api/Poda/{id:Guid}), so both can be mapped together.
    /// </summary>
    public const string ROUTE_1101 = "api/AdubacaoCorrecaoSolo/PorSafra/{id:Guid}";
    /// <summary>
    /// PragasDoencas is plural here, while ROUTE_101 and ROUTE_102 use PragaDoenca, and
    /// ErvasDaninhas likewise differs from ErvaDaninha. These are different literals, so the two
    /// families are separate routes and not aliases.
    /// </summary>
    public const string ROUTE_1102 = "api/PragasDoencas/PorSafra/{id:Guid}";
    public const string ROUTE_1103 = "api/PragasDoencas";
    public const string ROUTE_1104 = "api/PragasDoencas/{id:Guid}";
    public const string ROUTE_1105 = "api/ErvasDaninhas/PorSafra/{id:Guid}";
    public const string ROUTE_1106 = "api/ErvasDaninhas";
    public const string ROUTE_1107 = "api/ErvasDaninhas/{id:Guid}";
    public const string ROUTE_1108 = "api/Poda/PorSafra/{id:Guid}";
    public const string ROUTE_1109 = "api/Irrigacao/PorSafra/{id:Guid}";
    public const string ROUTE_1110 = "api/Producao/PorSafra/{id:Guid}";
    public const string ROUTE_1111 = "api/Colheita/PorSafra/{id:Guid}";
    public const string ROUTE_1112 = "api/PosColheita/PorSafra/{id:Guid}";
    public const string ROUTE_1113 = "api/Rendimento/PorSafra/{id:Guid}";
    public const string ROUTE_1201 = "api/FrutControlePluviometrico/PorReferencia/{datReferencia}";
    /// <summary>
    /// {tipo:int} rejects non-numeric text such as abc but accepts a signed value such as -1, since
    /// integer parsing allows a leading sign. ROUTE_1203 has the same shape.
    /// </summary>
    public const string ROUTE_1202 = "api/FrutControlePraga/PorTipoControle/{tipo:int}";
    public const string ROUTE_1203 = "api/FrutErvaDaninha/PorTipoControle/{tipo:int}";
    public const string ROUTE_1301 = "api/VisitaIndicadoresProducaoRenda/getIncadoresProducaoRendaByVisita/{id:Guid}";
    public const string ROUTE_1302 = "api/VisitaIndicadoresProducaoRenda";
    /// <summary>
    /// Three placeholders: a GUID and two DateTime values, all constrained. A missing date, or a
    /// date written with slashes, leaves the URL unmatched.
    /// </summary>
    public const string ROUTE_1303 = "api/VisitaIndicadoresProducaoRenda/{idPropriedade:Guid}/{dataInicial:DateTime}/{dataFinal:DateTime}";
    /// <summary>
    /// GetByVisita comes before the id, which keeps this template apart from ROUTE_1402, where the
    /// GUID follows the resource directly.
    /// </summary>
    public const string ROUTE_1401 = "api/VisitaIndicadorApicultura/GetByVisita/{id:Guid}";
    public const string ROUTE_1402 = "api/VisitaIndicadorApicultura/{id:Guid}";
    public const string ROUTE_1403 = "api/VisitaIndicadorApicultura";
    /// <summary>
    /// Every literal here is lowercase. Routing matches them regardless of case, but ordinal string
    /// comparison does not.
    /// </summary>
    public const string ROUTE_1501 = "api/relatorio/questpdf/agenda";
    public const string ROUTE_1601 = "api/VisitaIndicadoresOvCorte";
    /// <summary>
    /// Under VisitaIndicadoresOvCorte, ROUTE_1601 is the bare path, ROUTE_654 takes a GUID
    /// directly, and this template and ROUTE_448 each put a distinct literal before the GUID, so no
    /// two of them match the same URL.
    /// </summary>
    public const string ROUTE_1602 = "api/VisitaIndicadoresOvCorte/getFemeasByCategory/{id:Guid}";
}
