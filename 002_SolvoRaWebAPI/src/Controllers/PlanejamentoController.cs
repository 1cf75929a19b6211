using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Dtos.Tipo;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Planejamento;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    /// <summary>
    /// Controle de Planejamento
    /// </summary>
    /// <remarks>Construtor</remarks>
    /// <param name="service"></param>
    [ApiController]
    [SwaggerTag("Operações de Planejamento")]
    public class PlanejamentoController(IPlanejamentoService service) : ApiBaseController
    {
        private readonly IPlanejamentoService _service = service;

        /// <summary>
        /// Criar um novo planejamento Swot
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("api/Planejamento")]
        public async Task<IActionResult> Create([FromBody, Required] PlanejamentoRequest request)
        {
            try
            {
                request.SetUser(LoggedInUserId());

                var response = await _service.Create(request, GetIdPropriedade());
                return Ok(new DefaultResponse(response, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém a lista de todas as situações de planejamento.
        /// </summary>
        /// <returns>Uma lista de situações de planejamento.</returns>
        [HttpGet("api/SituacaoPlanejamento")]
        public async Task<IActionResult> GetAllSituacaoPlanejamento()
        {
            try
            {
                var result = await _service.GetAllSituacaoPlanejamento();
                return Ok(new DefaultPaginatedResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém uma situação de planejamento pelo seu ID.
        /// </summary>
        /// <param name="id">O ID da situação de planejamento.</param>
        /// <returns>A situação de planejamento correspondente ao ID.</returns>
        [HttpGet("api/SituacaoPlanejamento/{id:Guid}")]
        public async Task<IActionResult> GetByIdSituacaoPlanejamento(Guid id)
        {
            try
            {
                var result = await _service.GetByIdSituacaoPlanejamento(id);
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém a lista de todos os planejamentos.
        /// </summary>
        /// <returns>Uma lista de planejamentos.</returns>
        [HttpGet("api/Planejamento")]
        public async Task<IActionResult> GetAllPlanejamento()
        {
            try
            {
                var result = await _service.GetAllPlanejamento(GetIdPropriedade());
                return Ok(new DefaultPaginatedResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém um planejamento pelo seu ID.
        /// </summary>
        /// <param name="id">O ID do planejamento.</param>
        /// <returns>O planejamento correspondente ao ID.</returns>
        [HttpGet("api/Planejamento/{id:Guid}")]
        public async Task<IActionResult> GetByIdPlanejamento(Guid id)
        {
            try
            {
                var result = await _service.GetByIdPlanejamento(id);
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Atualiza um planejamento pelo seu ID.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dto"></param>
        /// <returns></returns>
        [HttpPut("api/Planejamento/{id:Guid}")]
        public async Task<IActionResult> Update([FromRoute, Required] Guid id
            , [FromBody, Required] UpdatePlanejamentoDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());

                if (!await _service.Update(id, dto)) return BadRequest(new DefaultResponse("Erro ao alterar Planejamento."));
                return Ok(new DefaultResponse(dto, new Response(message: "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Deletes a PlanejamentoSwot from the database based on the specified ID.
        /// </summary>
        /// <param name="id">The ID of the PlanejamentoSwot to be deleted.</param>
        /// <returns>An IActionResult indicating the result of the deletion.</returns>
        [HttpDelete("api/Planejamento/{id:Guid}")]
        public async Task<IActionResult> Delete([FromRoute, Required] Guid id)
        {
            try
            {
                var response = await _service.Delete(id, LoggedInUserId());
                return Ok(new DefaultResponse(response, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém a lista de todas as justificativas de planejamento.
        /// </summary>
        /// <returns>Uma lista de justificativas de planejamento.</returns>
        [HttpGet("api/PlanejamentoJustificativa")]
        public async Task<IActionResult> GetAllPlanejamentoJustificativa()
        {
            try
            {
                var result = await _service.GetAllPlanejamentoJustificativa();
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

         /// <summary>
        /// Cria uma nova justificativa de planejamento.
        /// </summary>
        /// <param name="dto">Dados da justificativa a ser criada.</param>
        /// <returns>O ID da justificativa criada.</returns>
        [HttpPost("api/PlanejamentoJustificativa")]
        public async Task<IActionResult> CreatePlanejamentoJustificativa([FromBody, Required] PlanejamentoJustificativaReturnDto dto)
        {
            try
            {
                var result = await _service.CreatePlanejamentoJustificativa(dto, LoggedInUserId());
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

         /// <summary>
        /// Obtém uma justificativa de planejamento pelo seu ID.
        /// </summary>
        /// <param name="id">O ID da justificativa de planejamento.</param>
        /// <returns>A justificativa de planejamento correspondente ao ID.</returns>
        [HttpGet("api/PlanejamentoJustificativa/{id:Guid}")]
        public async Task<IActionResult> GetByIdPlanejamentoJustificativa(Guid id)
        {
            try
            {
                var result = await _service.GetByIdPlanejamentoJustificativa(id);
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém a lista de todos os tipos de fator swot
        /// </summary>
        /// <returns>Uma lista de tipos de fator swot.</returns>
        [HttpGet("api/TipoFatorSwot")]
        public async Task<IActionResult> GetAllTipoFatorSwot()
        {
            try
            {
                var result = await _service.GetAllTipoFatorSwot();
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém uma tipo de fator swot pelo ID
        /// </summary>
        /// <param name="id">O ID do tipo de fator swot.</param>
        /// <returns>O tipo de fator swot correspondente ao ID.</returns>
        [HttpGet("api/TipoFatorSwot/{id:Guid}")]
        public async Task<IActionResult> GetByIdTipoFatorSwot(Guid id)
        {
            try
            {
                var result = await _service.GetByIdTipoFatorSwot(id);
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém a lista de todos os tipos acao
        /// </summary>
        /// <returns>Uma lista de tipos acao.</returns>
        [HttpGet("api/TipoAcao")]
        public async Task<IActionResult> GetAllTipoAcao()
        {
            try
            {
                var result = await _service.GetAllTipoAcao(GetIdPropriedade());
                return Ok(new DefaultPaginatedResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Cria um novo tipo acao
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        [HttpPost("api/TipoAcao")]
        public async Task<IActionResult> CreateTipoAcao([FromBody, Required] CreateTipoAcaoDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var result = await _service.CreateTipoAcao(GetIdPropriedade(), dto);

                return Ok(new DefaultResponse(result, new Response(message: "O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém um tipo acao pelo ID
        /// </summary>
        /// <param name="id">O ID do tipo acao.</param>
        /// <returns>O tipo acao correspondente ao ID.</returns>
        [HttpGet("api/TipoAcao/{id:Guid}")]
        public async Task<IActionResult> GetByIdTipoAcao(Guid id)
        {
            try
            {
                var result = await _service.GetByIdTipoAcao(id);
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém a lista de todos os planejamentos HIS.
        /// </summary>
        /// <returns>Uma lista de planejamentos HIS.</returns>
        [HttpGet("api/PlanejamentoHis")]
        public async Task<IActionResult> GetAllPlanejamentoHis()
        {
            try
            {
                var result = await _service.GetAllPlanejamentoHis();
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém um planejamento HIS pelo seu ID.
        /// </summary>
        /// <param name="id">O ID do planejamento HIS.</param>
        /// <returns>O planejamento HIS correspondente ao ID.</returns>
        [HttpGet("api/PlanejamentoHis/{id:Guid}")]
        public async Task<IActionResult> GetByIdPlanejamentoHis(Guid id)
        {
            try
            {
                var result = await _service.GetByIdPlanejamentoHis(id);
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <summary>
        /// Obtém os planejamentos HIS de um planejamento.
        /// </summary>
        /// <param name="id">O id do planejamento.</param>
        /// <returns>Os planejamentos HIS do planejamento correspondente ao ID.</returns>
        [HttpGet("api/PlanejamentoHis/GetByPlanejamento/{id:Guid}")]
        public async Task<IActionResult> GetByPlanejamentoHis(Guid id)
        {
            try
            {
                var result = await _service.GetByPlanejamentoHis(id, GetIdPropriedade());
                return Ok(new DefaultPaginatedResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém a lista de todas as ações de planejamento.
        /// </summary>
        /// <returns>Uma lista de ações de planejamento.</returns>
        [HttpGet("api/Acao")]
        public async Task<IActionResult> GetAllAcao()
        {
            try
            {
                var result = await _service.GetAllAcao();
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém uma ação de planejamento pelo seu ID.
        /// </summary>
        /// <param name="id">O ID da ação de planejamento.</param>
        /// <returns>A ação de planejamento correspondente ao ID.</returns>
        [HttpGet("api/Acao/{id:Guid}")]
        public async Task<IActionResult> GetByIdAcao(Guid id)
        {
            try
            {
                var result = await _service.GetByIdAcao(id);
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém a lista de todas as ações de planejamento HIS.
        /// </summary>
        /// <returns>Uma lista de ações de planejamento HIS.</returns>
        [HttpGet("api/AcaoHis")]
        public async Task<IActionResult> GetAllAcaoHis()
        {
            try
            {
                var result = await _service.GetAllAcaoHis();
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

         /// <summary>
        /// Obtém uma ação de planejamento HIS pelo seu ID.
        /// </summary>
        /// <param name="id">O ID da ação de planejamento HIS.</param>
        /// <returns>A ação de planejamento HIS correspondente ao ID.</returns>
        [HttpGet("api/AcaoHis/{id:Guid}")]
        public async Task<IActionResult> GetByIdAcaoHis(Guid id)
        {
            try
            {
                var result = await _service.GetByIdAcaoHis(id);
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <summary>
        /// Obtém a lista de todas as unidades de medida de agricultura anual
        /// </summary>
        /// <returns>Lista de Unidade de Medida</returns>
        [HttpGet("api/Planejamento/AgriculturaAnual/getUnidadesMedidaAgriculturaAnual")]
        public async Task<IActionResult> GetUnidadesMedida()
        {
            try
            {
                var result = await _service.GetUnidadesMedida();
                return Ok(new DefaultResponse(result, new Response()));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
