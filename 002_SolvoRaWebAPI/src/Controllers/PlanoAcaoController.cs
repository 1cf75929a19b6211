using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.PlanoAcao;
using SolvoRa.Infrastructure.Extensions;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    /// <summary>
    /// Control de Plano de Ação
    /// </summary>
    /// <remarks>Construtor</remarks>
    /// <param name="service"></param>
    [ApiController]
    [SwaggerTag("Operações de Plano Ação")]
    public class PlanoAcaoController(IPlanoAcaoService service) : ApiBaseController
    {
        private readonly IPlanoAcaoService _service = service;

        /// <summary>
        /// Cria um novo plano de acao
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("api/PlanoAcao")]
        public async Task<IActionResult> Create([FromBody, Required] PlanoAcaoRequest request)
        {
            try
            {
                request.SetUser(LoggedInUserId());

                var response = await _service.Create(request);
                return Ok(new DefaultResponse(response, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém a lista de todos os status de plano de ação
        /// </summary>
        /// <returns>Uma lista de status de plano de ação.</returns>
        [HttpGet("api/PlanoAcaoStatus")]
        public async Task<IActionResult> GetAllPlanoAcaoStatus()
        {
            try
            {
                var result = await _service.GetAllPlanoAcaoStatus();
                return Ok(new DefaultPaginatedResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém um status de plano de ação pelo ID.
        /// </summary>
        /// <param name="id">O ID do status de plano de ação.</param>
        /// <returns>O status de plano de ação correspondente ao ID.</returns>
        [HttpGet("api/PlanoAcaoStatus/{id:Guid}")]
        public async Task<IActionResult> GetByIdPlanoAcaoStatus(Guid id)
        {
            try
            {
                var result = await _service.GetByIdPlanoAcaoStatus(id);
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém a lista de todos os planos de ação
        /// </summary>
        /// <returns>Uma lista de planos de ação.</returns>
        [HttpGet("api/PlanoAcao")]
        public async Task<IActionResult> GetAllPlanoAcao()
        {
            try
            {
                var result = await _service.GetAllPlanoAcao();
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém os planos de ação de uma meta.
        /// </summary>
        /// <param name="id">O ID da meta.</param>
        /// <returns>Uma lista de planos de ação da meta.</returns>
        [HttpGet("api/PlanoAcao/getByMeta/{id:Guid}")]
        public async Task<IActionResult> GetPlanoAcaoByMeta(Guid id)
        {
            try
            {
                var result = await _service.GetPlanoAcaoByMeta(id);
                return Ok(new DefaultPaginatedResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém um plano de ação pelo ID.
        /// </summary>
        /// <param name="id">O ID do plano de ação.</param>
        /// <returns>O plano de ação correspondente ao ID.</returns>
        [HttpGet("api/PlanoAcao/{id:Guid}")]
        public async Task<IActionResult> GetByIdPlanoAcao(Guid id)
        {
            try
            {
                var result = await _service.GetByIdPlanoAcao(id);
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Atualiza um plano de ação pelo ID.
        /// </summary>
        /// <param name="id">O ID do plano de ação.</param>
        /// <param name="dto">Os dados atualizados do plano de ação.</param>
        /// <returns>O plano de ação atualizado.</returns>
        [HttpPut("api/PlanoAcao/{id:Guid}")]
        public async Task<IActionResult> UpdateByIdPlanoAcao(Guid id, [FromBody] PlanoAcaoReturnDto dto)
        {
            try
            {
                dto.DatAlteracao = BrasiliaTime.Now;
                dto.CodUsuarioAlteracao = LoggedInUserId();

                var result = await _service.UpdateByIdPlanoAcao(id, dto);
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Exclui um plano de ação pelo ID.
        /// </summary>
        /// <param name="id">O ID do plano de ação.</param>
        /// <returns>Mensagem de sucesso.</returns>
        [HttpDelete("api/PlanoAcao/{id:Guid}")]
        public async Task<IActionResult> DeleteByIdPlanoAcao(Guid id)
        {
            try
            {
                await _service.DeleteByIdPlanoAcao(id, LoggedInUserId());
                return Ok(new DefaultResponse((object)"", new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
