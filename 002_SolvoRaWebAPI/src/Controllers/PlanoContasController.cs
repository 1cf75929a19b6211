using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    /// <summary>
    /// Controle de Plano de Contas
    /// </summary>
    /// <remarks>Construtor</remarks>
    /// <param name="planoContasService"></param>
    [ApiController]
    [SwaggerTag("Operações de Plano Contas")]
    public class PlanoContasController(IPlanoContasService planoContasService) : ApiBaseController
    {
        private readonly IPlanoContasService _planoContasService = planoContasService;

        /// <summary>
        /// Obtém a lista de todos os planos de contas
        /// </summary>
        /// <param name="atv">ID da Atividade</param>
        /// <param name="cat">Categoria da Atividade. Exemplos: Despesa, RH, Receita, etc.</param>
        /// <param name="tela">Onde a informação esta sendo chamada. Exemplo: FluxoCaixa, VisaoEconomica</param>
        /// <returns>Uma lista de planos de contas.</returns>
        [HttpGet("api/PlanoContas")]
        public async Task<IActionResult> GetPlanoContas(
            [FromQuery] Guid atv,
            [FromQuery] string cat,
            [FromQuery] string tela,
            [FromQuery] int ambiental = 0
        )
        {
            try
            {
                var result = await _planoContasService.GetPlanoContas(atv, cat, tela, ambiental);
                return Ok(new DefaultPaginatedResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Pelo para pegar todos as contas de todos itens
        /// </summary>
        [HttpPost("api/PlanoContas/GetLancamentosAllItems")]
        public async Task<IActionResult> GetLancamentosAllItems(
            ICollection<Guid> listItems,
            [FromQuery] Guid atv,
            [FromQuery] string cat,
            [FromQuery] string tela)
        {
            try
            {
                var result = await _planoContasService.GetLancamentosAllItems(GetIdPropriedade(), listItems, cat);
                return Ok(new DefaultPaginatedResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
