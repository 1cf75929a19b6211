/*
 * Exposes the property reports as HTTP endpoints, each a thin adapter that binds a filter from the
 * body, route or query, hands it to the injected reports service and wraps the outcome. The
 * property is chosen in two ways: many body-filtered reports pass the base controller's
 * GetIdPropriedade() value next to the filter, while a later group reads COD_PROPRIEDADE from the
 * posted DTO, passes the whole DTO on, or takes the property from the route or query. Every action
 * turns any exception into a 400 that carries only the exception message. Results go out either as
 * the service's raw object or, for three lookups, inside a DefaultPaginatedResponse.
 */
using SolvoRa.Application.Dtos.AgriculturaAnual;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
namespace SolvoRa.WebAPI.Controllers
{
    /// <summary>
    /// ApiController makes ASP.NET Core reject a request whose [Required] body is missing or fails
    /// to bind with an automatic 400 before the action runs. The try blocks below therefore only
    /// see requests that passed binding. The class has no route prefix, so each action's Route
    /// attribute is its full path.
    /// </summary>
    [ApiController]
    [SwaggerTag("Operações de Relatórios")]
    public class RelatoriosController : ApiBaseController
    {
        /// <summary>
        /// This is the controller's only state. Actions share nothing else, so they are independent
        /// of one another and can be called in any order.
        /// </summary>
        private readonly IRelatoriosService _service;
        /// <summary>
        /// The service comes from dependency injection and is stored as given. Every action below
        /// delegates all of its real work to it.
        /// </summary>
        public RelatoriosController(IRelatoriosService service)
        {
            _service = service;
        }
        /// <summary>
        /// Reports are requested with POST so the filter object can travel in the JSON body. The
        /// property id is passed separately from the filter.
        /// </summary>
        [HttpPost]
        [Route("api/RelatorioDeLotes")]
        public async Task<IActionResult> RelatorioDeLotes([FromBody][Required] FilterBaseDto dto)
        {
            // GetIdPropriedade() is called inside the try. If resolving the property throws, the
            // caller gets the same 400 as for a service error, not an unhandled 500.
            try
            {
                // The awaited service result goes out unchanged with status 200. Its JSON shape is
                // decided by the service, not wrapped here.
                return Ok(await _service.RelatorioDeLotes(GetIdPropriedade(), dto));
            }
            catch (Exception ex)
            {
                // Only ex.Message reaches the client, inside DefaultResponse. Whatever the
                // exception type, the status is always 400. Every action in this controller
                // repeats this handler.
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// This POST takes no body at all, so the property id from the base controller is the
        /// service's only input.
        /// </summary>
        [HttpPost]
        [Route("api/RelatorioIR/InventarioRecursos")]
        public async Task<IActionResult> RelatorioIRInventarioRecursos()
        {
            try
            {
                // With no filter, the report's scope is whatever the service derives from the
                // property id alone.
                return Ok(await _service.RelatorioIRInventarioRecursos(GetIdPropriedade()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// A period-filtered report. PeriodoFilterDto is bound from the body, and the property id
        /// is added from the base controller.
        /// </summary>
        [HttpPost]
        [Route("api/RelatorioListagemNascimentos")]
        public async Task<IActionResult> RelatorioListagemNascimentos([FromBody][Required] PeriodoFilterDto dto)
        {
            try
            {
                return Ok(await _service.RelatorioListagemNascimentos(GetIdPropriedade(), dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// Same pattern as the births listing: a required PeriodoFilterDto plus the property id,
        /// forwarded to a dedicated service method.
        /// </summary>
        [HttpPost]
        [Route("api/RelatorioControleManejo")]
        public async Task<IActionResult> RelatorioControleManejo([FromBody][Required] PeriodoFilterDto dto)
        {
            try
            {
                return Ok(await _service.RelatorioControleManejo(GetIdPropriedade(), dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// Takes the same period filter and property id. Only the service method differs from the
        /// neighbouring endpoints.
        /// </summary>
        [HttpPost]
        [Route("api/RelatorioDiagnosticoGestacao")]
        public async Task<IActionResult> RelatorioDiagnosticoGestacao([FromBody][Required] PeriodoFilterDto dto)
        {
            try
            {
                return Ok(await _service.RelatorioDiagnosticoGestacao(GetIdPropriedade(), dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// Unlike its period-based neighbours, this one binds FilterBaseDto, so clients post the
        /// base filter shape here.
        /// </summary>
        [HttpPost]
        [Route("api/RelatorioCategoriasAnimais")]
        public async Task<IActionResult> RelatorioCategoriasAnimais([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                return Ok(await _service.RelatorioCategoriasAnimais(GetIdPropriedade(), dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// The period filter and property id go to the service's period-based births report, a
        /// separate method from the births listing above.
        /// </summary>
        [HttpPost]
        [Route("api/RelatorioNascimentosPeriodo")]
        public async Task<IActionResult> RelatorioNascimentosPeriodo([FromBody][Required] PeriodoFilterDto dto)
        {
            try
            {
                return Ok(await _service.RelatorioNascimentosPeriodo(GetIdPropriedade(), dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// Acquisitions listing: the period filter from the body and the property id from the base
        /// controller.
        /// </summary>
        [HttpPost]
        [Route("api/RelatorioListagemAquisicoes")]
        public async Task<IActionResult> RelatorioListagemAquisicoes([FromBody][Required] PeriodoFilterDto dto)
        {
            try
            {
                return Ok(await _service.RelatorioListagemAquisicoes(GetIdPropriedade(), dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// Write-offs listing, with the same inputs as the acquisitions listing. A body that fails
        /// to bind never reaches this action.
        /// </summary>
        [HttpPost]
        [Route("api/RelatorioListagemBaixas")]
        public async Task<IActionResult> RelatorioListagemBaixas([FromBody][Required] PeriodoFilterDto dto)
        {
            try
            {
                return Ok(await _service.RelatorioListagemBaixas(GetIdPropriedade(), dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// The period filter is forwarded unchanged. Any check on the period range is left to the
        /// service, because none is done here.
        /// </summary>
        [HttpPost]
        [Route("api/RelatorioEstacaoMonta")]
        public async Task<IActionResult> RelatorioEstacaoMonta([FromBody][Required] PeriodoFilterDto dto)
        {
            try
            {
                return Ok(await _service.RelatorioEstacaoMonta(GetIdPropriedade(), dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// Herd evolution over the posted period, scoped to the property from GetIdPropriedade().
        /// </summary>
        [HttpPost]
        [Route("api/RelatorioEvolucaoRebanho")]
        public async Task<IActionResult> RelatorioEvolucaoRebanho([FromBody][Required] PeriodoFilterDto dto)
        {
            try
            {
                return Ok(await _service.RelatorioEvolucaoRebanho(GetIdPropriedade(), dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// A separate route and service method take the same inputs as RelatorioEvolucaoRebanho.
        /// Keep the two in step if the filter type changes.
        /// </summary>
        [HttpPost]
        [Route("api/RelatorioEvolucaoRebanhoOvCorte")]
        public async Task<IActionResult> RelatorioEvolucaoRebanhoOvCorte([FromBody][Required] PeriodoFilterDto dto)
        {
            try
            {
                return Ok(await _service.RelatorioEvolucaoRebanhoOvCorte(GetIdPropriedade(), dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// Weighing report. The period filter and property id are passed straight through.
        /// </summary>
        [HttpPost]
        [Route("api/RelatorioPesagemAnimais")]
        public async Task<IActionResult> RelatorioPesagemAnimais([FromBody][Required] PeriodoFilterDto dto)
        {
            try
            {
                return Ok(await _service.RelatorioPesagemAnimais(GetIdPropriedade(), dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// Average daily gain report. Any arithmetic over the period happens in the service, not
        /// here.
        /// </summary>
        [HttpPost]
        [Route("api/RelatorioGanhoMedioDiario")]
        public async Task<IActionResult> RelatorioGanhoMedioDiario([FromBody][Required] PeriodoFilterDto dto)
        {
            try
            {
                return Ok(await _service.RelatorioGanhoMedioDiario(GetIdPropriedade(), dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// Mortality report, with the same period-plus-property inputs as the reports above.
        /// </summary>
        [HttpPost]
        [Route("api/RelatorioMortalidade")]
        public async Task<IActionResult> RelatorioMortalidade([FromBody][Required] PeriodoFilterDto dto)
        {
            try
            {
                return Ok(await _service.RelatorioMortalidade(GetIdPropriedade(), dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        // Piscicultura - Lotes
        [HttpPost]
        [Route("api/PisciLote/getInfoLote")]
        public async Task<IActionResult> RelatorioInfoLote([FromBody][Required] PeriodoFilterDto filterDto)
        {
            // The fish-farming endpoints live under PisciLote, PisciBiometria and PisciDespesca
            // routes instead of Relatorio routes, but they follow the same pattern of period
            // filter plus property id. Here the parameter is named filterDto.
            try
            {
                return Ok(await _service.RelatorioInfoLote(GetIdPropriedade(), filterDto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/PisciBiometria/getPesagemLote")]
        public async Task<IActionResult> RelatorioPesagemLote([FromBody][Required] PeriodoFilterDto filterDto)
        {
            // Batch weighing, under the PisciBiometria route. Clients must post a PeriodoFilterDto
            // body.
            try
            {
                return Ok(await _service.RelatorioPesagemLote(GetIdPropriedade(), filterDto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/PisciBiometria/getGmdLote")]
        public async Task<IActionResult> RelatorioGmdLote([FromBody][Required] PeriodoFilterDto filterDto)
        {
            // Per-batch average daily gain, bound and forwarded the same way as the batch
            // weighing.
            try
            {
                return Ok(await _service.RelatorioGmdLote(GetIdPropriedade(), filterDto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/PisciBiometria/getMortalidadeLote")]
        public async Task<IActionResult> RelatorioMortalidadeLote([FromBody][Required] PeriodoFilterDto filterDto)
        {
            // Per-batch mortality. An exception from the service becomes a 400 with its message.
            try
            {
                return Ok(await _service.RelatorioMortalidadeLote(GetIdPropriedade(), filterDto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/PisciDespesca/getInfoDespesca")]
        public async Task<IActionResult> RelatorioInfoDespesca([FromBody][Required] PeriodoFilterDto filterDto)
        {
            // Harvest information under the PisciDespesca route, with the same period filter and
            // property id.
            try
            {
                return Ok(await _service.RelatorioInfoDespesca(GetIdPropriedade(), filterDto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        //Producao Volumoso
        [HttpGet]
        [Route("api/RelatorioProducaoVolumoso/getRelComparativoProducaoVolumosoBySafra")]
        public async Task<IActionResult> RelComparativoProducaoVolumosoBySafra([FromQuery] Guid[] codSafras)
        {
            // A GET with no property id. Only the safra ids reach the service, bound from repeated
            // query keys. For example, ?codSafras=A&codSafras=B yields a two-element array.
            try
            {
                return Ok(await _service.RelComparativoProducaoVolumosoBySafra(codSafras));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpGet]
        [Route("api/RelatorioUsoAreas")]
        public async Task<IActionResult> RelatorioUsoAreas([FromQuery] Guid codSafra, [FromQuery] Guid codPropriedade, [FromQuery] string codTalhao)
        {
            // The query arrives as safra, property and plot. The service is called with property,
            // safra and plot, in that order, so keep the argument order when editing.
            try
            {
                // A null plot id is passed on when the client names no plot.
                Guid? idTalhao = null;
                // Browser clients may send the text "null" or "undefined" for an absent value. For
                // example, ?codTalhao=undefined is treated like an empty parameter and leaves the
                // plot id null.
                if (string.IsNullOrEmpty(codTalhao) || codTalhao == "null" || codTalhao == "undefined" || codTalhao == null)
                {
                    idTalhao = null;
                }
                else
                {
                    // Any other text is parsed as a Guid, and the parsed value becomes the plot id
                    // passed to the service.
                    Guid.TryParse(codTalhao, out Guid tempGuid);
                    idTalhao = tempGuid;
                }
                // Chama o serviço com os dados convertidos
                return Ok(await _service.GetRelatorioUsoArea(codPropriedade, codSafra, idTalhao));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// The route constraints require an integer id and a Guid codSafra. A path such as
        /// ResultadosAnoSafra/abc/... does not match this route, so the action is never entered.
        /// </summary>
        [HttpGet]
        [Route("api/ResultadosAnoSafra/{id:int}/{codSafra:Guid}")]
        public async Task<IActionResult> ResultadosAnoSafra([FromRoute][Required] int id, [FromRoute][Required] Guid codSafra)
        {
            try
            {
                // The property from the base controller comes first, then the route's id and
                // safra.
                List<GardatixResultadoAnoSafraReturnDto> ret = await _service.ResultadosAnoSafra(GetIdPropriedade(), id, codSafra);
                // Unlike the raw-object reports, this list is wrapped in DefaultPaginatedResponse
                // with a Response(1, "OK!") status. Clients read the data from that envelope.
                return Ok(new DefaultPaginatedResponse(ret, new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// The property comes from the route, not GetIdPropriedade(). incluirInativos has no
        /// FromRoute attribute but binds from the route value of the same name, and codSafras comes
        /// from repeated query keys.
        /// </summary>
        [HttpGet]
        [Route("api/Talhao/BySafra/{codPropriedade:Guid}/{codAtividade:Guid}/{incluirInativos:bool}")]
        public async Task<IActionResult> TalhaoBySafra([FromRoute][Required] Guid codPropriedade, [FromRoute][Required] Guid codAtividade, bool incluirInativos, [FromQuery] Guid[] codSafras)
        {
            try
            {
                // All four inputs are forwarded in route-then-query order.
                List<TalhaoFilterReturnDto> ret = await _service.TalhaoBySafra(codPropriedade, codAtividade, incluirInativos, codSafras);
                // The result is wrapped in the same envelope as ResultadosAnoSafra.
                return Ok(new DefaultPaginatedResponse(ret, new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// Takes no input at all. No property filtering happens at this layer before the service
        /// returns the crop list.
        /// </summary>
        [HttpGet]
        [Route("api/TalhaoCultura/AgriculturaAnual/Culturas")]
        public async Task<IActionResult> TalhaoCulturaAgriculturaAnualCulturas()
        {
            try
            {
                // The list returned by the service is wrapped in the paginated envelope, like the
                // other two lookups.
                List<TalhaoCulturaAgriculturaAnualDto> ret = await _service.TalhaoCulturaAgriculturaAnualCulturas();
                return Ok(new DefaultPaginatedResponse(ret, new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/AgriculturaAnual/RelatorioAnual")]
        public async Task<IActionResult> AgriculturaAnualRelatorioAnual([FromBody][Required] PeriodoFilterDto filter)
        {
            // The annual agriculture report takes a period filter and the property id.
            try
            {
                return Ok(await _service.AgriculturaAnualRelatorioAnual(GetIdPropriedade(), filter));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/AgriculturaAnual/RelatorioAnualSafra")]
        public async Task<IActionResult> AgriculturaAnualRelatorioAnualSafra([FromBody][Required] PeriodoFilterDto filter)
        {
            // The per-safra variant takes the same inputs and uses a different service method.
            try
            {
                return Ok(await _service.AgriculturaAnualRelatorioAnualSafra(GetIdPropriedade(), filter));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        // Receitas por Referencia
        [HttpPost]
        [Route("api/ReceitasPorReferencia")]
        public async Task<IActionResult> ReceitasPorReferencia([FromBody][Required] PeriodoFilterDto filter)
        {
            // Revenue grouped by reference, with the period filter plus the property id.
            try
            {
                return Ok(await _service.ReceitasPorReferencia(GetIdPropriedade(), filter));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        // Receitas por Produto
        [HttpPost]
        [Route("api/ReceitasPorProduto")]
        public async Task<IActionResult> ReceitasPorProduto([FromBody][Required] PeriodoFilterDto filter)
        {
            // Revenue grouped by product, with the same inputs as the reference report.
            try
            {
                return Ok(await _service.ReceitasPorProduto(GetIdPropriedade(), filter));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        // Receitas por Produto e referencia
        [HttpPost]
        [Route("api/ReceitasPorProdutoReferencia")]
        public async Task<IActionResult> ReceitasPorProdutoReferencia([FromBody][Required] PeriodoFilterDto filter)
        {
            // Revenue grouped by both product and reference. The three revenue endpoints differ
            // only in the service method they call.
            try
            {
                return Ok(await _service.ReceitasPorProdutoReferencia(GetIdPropriedade(), filter));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/AnimaisAptosCobertura")]
        public async Task<IActionResult> AnimaisAptosCobertura([FromBody][Required] FilterBaseDto dto)
        {
            // From here on, the property is read from the posted body instead of
            // GetIdPropriedade().
            try
            {
                // Only COD_PROPRIEDADE is forwarded. Any other FilterBaseDto fields the client
                // sends are not passed to the service.
                return Ok(await _service.AnimaisAptosCobertura(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/AnimaisADiagnosticar")]
        public async Task<IActionResult> AnimaisADiagnosticar([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                // Again, only the body's COD_PROPRIEDADE reaches the service.
                return Ok(await _service.AnimaisADiagnosticar(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/AnimaisAParir")]
        public async Task<IActionResult> AnimaisAParir([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                // The property id from the body is the only input the service receives.
                return Ok(await _service.AnimaisAParir(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/AnimaisCobertosPorPeriodo")]
        public async Task<IActionResult> AnimaisCobertosPorPeriodo([FromBody][Required] FilterPeriodoBaseDto dto)
        {
            // The whole FilterPeriodoBaseDto is forwarded. With no GetIdPropriedade() call, the
            // service sees only what the client posted.
            try
            {
                return Ok(await _service.AnimaisCobertosPorPeriodo(dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/AnimaisDiagnosticadosPorPeriodo")]
        public async Task<IActionResult> AnimaisDiagnosticadosPorPeriodo([FromBody][Required] FilterPeriodoBaseDto dto)
        {
            // Same as the covered-by-period report: the entire period DTO goes to the service
            // unchanged.
            try
            {
                return Ok(await _service.AnimaisDiagnosticadosPorPeriodo(dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/PrevisaoSecagem")]
        public async Task<IActionResult> PrevisaoSecagem([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                // Forwards only the body's COD_PROPRIEDADE.
                return Ok(await _service.PrevisaoSecagem(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/RelatorioUltimaSecagem")]
        public async Task<IActionResult> RelatorioUltimaSecagem([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                // Last drying report. The property id taken from the body is the sole argument.
                return Ok(await _service.RelatorioUltimaSecagem(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/ControlePesagem")]
        public async Task<IActionResult> ControlePesagem([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                // Despite the name, this endpoint takes no period. Only the property id reaches
                // the service.
                return Ok(await _service.ControlePesagem(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/ListagemAbortos")]
        public async Task<IActionResult> ListagemAbortos([FromBody][Required] FilterPeriodoBaseDto dto)
        {
            try
            {
                // The whole period DTO is passed on, as with the other FilterPeriodoBaseDto
                // endpoints.
                return Ok(await _service.ListagemAbortos(dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/ListagemCadastroAnimais")]
        public async Task<IActionResult> ListagemCadastroAnimais([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                // The animal registry listing is scoped only by the body's COD_PROPRIEDADE.
                return Ok(await _service.ListagemCadastroAnimais(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/ListagemPartos")]
        public async Task<IActionResult> ListagemPartos([FromBody][Required] FilterPeriodoBaseDto dto)
        {
            try
            {
                // The births listing forwards the full period DTO.
                return Ok(await _service.ListagemPartos(dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/RelatorioQualidadeLeite")]
        public async Task<IActionResult> RelatorioQualidadeLeite([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                // Milk quality by property, using only COD_PROPRIEDADE from the body.
                return Ok(await _service.RelatorioQualidadeLeite(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/RelatorioQualidadeLeiteTanque")]
        public async Task<IActionResult> RelatorioQualidadeLeiteTanque([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                // The tank variant takes the same single input through a separate service method.
                return Ok(await _service.RelatorioQualidadeLeiteTanque(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/RelatorioCMT")]
        public async Task<IActionResult> RelatorioCMT([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                // Forwards the body's property id to the service's RelatorioCMT method.
                return Ok(await _service.RelatorioCMT(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/IndicadoresReprodutivoRebanho")]
        public async Task<IActionResult> IndicadoresReprodutivoRebanho([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                // Reproductive indicators are computed by the service from the property id alone.
                return Ok(await _service.IndicadoresReprodutivoRebanho(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/ListagemPorLotes")]
        public async Task<IActionResult> ListagemPorLotes([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                // Listing by batch, with the property id from the body as the only argument.
                return Ok(await _service.ListagemPorLotes(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        // Controle Leiteiro
        [HttpPost]
        [Route("api/RelatorioControleLeiteiro")]
        public async Task<IActionResult> RelatorioControleLeiteiro([FromBody][Required] FilterPeriodoBaseDto dto)
        {
            try
            {
                // The milk-recording report takes the whole period DTO.
                return Ok(await _service.RelatorioControleLeiteiro(dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        // Controle Leiteiro Prod Total
        [HttpPost]
        [Route("api/RelatorioControleLeiteiroProdTotal")]
        public async Task<IActionResult> RelatorioControleLeiteiroProdTotal([FromBody][Required] FilterPeriodoBaseDto dto)
        {
            try
            {
                // The total-production variant takes the same DTO and calls a separate service
                // method.
                return Ok(await _service.RelatorioControleLeiteiroProdTotal(dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/RelatorioHistoricoControleLeiteiro")]
        public async Task<IActionResult> RelatorioHistoricoControleLeiteiro([FromBody][Required] FilterPeriodoBaseDto dto)
        {
            try
            {
                // The historical milk-recording report is also period-based and forwards the DTO
                // unchanged.
                return Ok(await _service.RelatorioHistoricoControleLeiteiro(dto));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/RelatorioEventosSanitarios")]
        public async Task<IActionResult> RelatorioEventosSanitarios([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                // Health events, scoped by the body's COD_PROPRIEDADE alone.
                return Ok(await _service.RelatorioEventosSanitarios(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/RelatorioMovimentacao")]
        public async Task<IActionResult> RelatorioMovimentacao([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                // The movement report forwards only the property id from the body.
                return Ok(await _service.RelatorioMovimentacao(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/RelatorioRepodutivoNovilhas")]
        public async Task<IActionResult> RelatorioRepodutivoNovilhas([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                // The route keeps the RelatorioRepodutivoNovilhas spelling, and the service method
                // carries the same spelling. Clients must use it exactly as written.
                return Ok(await _service.RelatorioRepodutivoNovilhas(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        [HttpPost]
        [Route("api/SituacaoReprodutiva")]
        public async Task<IActionResult> SituacaoReprodutiva([FromBody][Required] FilterBaseDto dto)
        {
            try
            {
                // Reproductive status is the last body-scoped report. Only COD_PROPRIEDADE is
                // forwarded, and exceptions map to a 400 like every other action.
                return Ok(await _service.SituacaoReprodutiva(dto.COD_PROPRIEDADE));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
