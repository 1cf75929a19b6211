/*
 * Serves read-only HTTP GET endpoints for address reference data: municipalities filtered by a
 * federation unit, federation units, regionals, address types and addresses, each backed by one
 * IEnderecoService call. Every action awaits the service inside a try block, wraps a success in a
 * 200 body carrying Response(1, "OK!"), and turns any exception into a 400 whose result is only
 * the exception message. List results for municipalities, federation units and address types go
 * into DefaultPaginatedResponse, while regionals and addresses use DefaultResponse, so clients
 * meet two body shapes for lists.
 */
using SolvoRa.Application.Dtos.Endereco;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Resources;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    /// <summary>
    /// Controller to manage Endereco
    /// </summary>
    /// <response code="401">Not Authenticated</response>
    /// <response code="403">Forbidden</response>
    [ApiController]
    [SwaggerTag("Operações de endereço")]
    public class EnderecoController(IEnderecoService service) : ApiBaseController
    {
        /// <summary>
        /// The injected service is the only dependency; every action reaches data through it and
        /// the controller holds nothing else between requests.
        /// </summary>
        private readonly IEnderecoService _service = service;

        /// <summary>
        /// Retorna uma lista de municipios
        /// </summary>
        /// <returns> Lista com os municipios </returns>
        [HttpGet("api/Municipio")]
        public async Task<IActionResult> GetAllMunicipios([FromQuery] Guid numUf, [FromQuery] string search = "")
        {
            // The catch takes every Exception, so the validation throw below and any service
            // failure end in the same 400 shape.
            try
            {
                // An omitted numUf query value binds to Guid.Empty, so this guard rejects a
                // request with no federation unit before the service is queried.
                if (numUf == Guid.Empty)
                {
                    // Thrown only to be caught by this action's own catch, which puts MSG_0007
                    // into the 400 body instead of letting it escape the action.
                    throw new ArgumentException(MessagesInfo.MSG_0007);
                }

                // search defaults to an empty string when absent and is passed on unchanged, so
                // how it filters is decided entirely by the service.
                var results = await _service.GetMunicipiosByUf(numUf, search);

                // Example: GET api/Municipio?numUf=<some non-empty guid> returns 200 with the
                // municipality list inside the paginated envelope.
                return Ok(
                    new DefaultPaginatedResponse(
                        results: results,
                        response: new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                // Only ex.Message reaches the client; no Response object is set on error bodies.
                return BadRequest(
                    new DefaultResponse(
                        result: ex.Message));
            }
        }

        /// <summary>
        /// Retorna uma lista de UnidadeFederacao
        /// </summary>
        /// <returns> Lista com os UnidadeFederacao </returns>
        [HttpGet("api/UnidadeFederacao")]
        public async Task<IActionResult> GetAllUFs()
        {
            try
            {
                var results = await _service.GetAllUFs();

                // Same paginated envelope as the municipality list, with no filter parameter.
                return Ok(
                    new DefaultPaginatedResponse(
                        results: results,
                        response: new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(
                    new DefaultResponse(
                        result: ex.Message));
            }
        }

        /// <summary>
        /// Retorna um detalhamento de um UnidadeFederacao espefico
        /// </summary>
        /// <returns> Dados da UnidadeFederacao </returns>
        [HttpGet("api/UnidadeFederacao/{id:Guid}")]
        public async Task<IActionResult> GetByIdUF(Guid id)
        {
            try
            {
                // The {id:Guid} route constraint keeps a non-Guid segment from matching this
                // action; whatever the service returns for a well-formed id is sent with 200.
                var result = await _service.GetByIdUF(id);

                return Ok(
                    new DefaultResponse(
                        result: result,
                        response: new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                // A service failure for this id becomes a 400 with the message, not a 404.
                return BadRequest(
                    new DefaultResponse(
                        result: ex.Message));
            }
        }

        /// <summary>
        /// Retorna uma lista de Regional
        /// </summary>
        /// <returns> Lista com as regionais </returns>
        [HttpGet("api/Regional")]
        public async Task<IActionResult> GetAllRegionais()
        {
            try
            {
                // Unlike the municipality, federation unit and address type lists, regionals are
                // wrapped in DefaultResponse rather than the paginated envelope.
                var results = await _service.GetAllRegionais();

                return Ok(
                    new DefaultResponse(
                        result: results,
                        response: new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(
                    new DefaultResponse(
                        result: ex.Message));
            }
        }

        /// <summary>
        /// Retorna uma lista de TipoEndereco
        /// </summary>
        /// <returns> Lista com os TipoEndereco </returns>
        [HttpGet("api/TipoEndereco")]
        public async Task<IActionResult> GetTipoEndereco()
        {
            try
            {
                var results = await _service.GetAllTipoEndereco();

                // Address types use the paginated envelope like the municipality and federation
                // unit lists.
                return Ok(
                    new DefaultPaginatedResponse(
                        results: results,
                        response: new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(
                    new DefaultResponse(
                        result: ex.Message));
            }
        }

        /// <summary>
        /// Retorna um detalhamento de um TipoEndereco espefico
        /// </summary>
        /// <returns> Dados do TipoEndereco </returns>
        [HttpGet("api/TipoEndereco/{id:Guid}")]
        public async Task<IActionResult> GetByIdTipoEndereco(Guid id)
        {
            try
            {
                // Same rules as the federation unit lookup: route-constrained Guid, 200 for any
                // returned value, 400 on exception.
                var result = await _service.GetByIdTipoEndereco(id);

                return Ok(
                    new DefaultResponse(
                        result: result,
                        response: new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(
                    new DefaultResponse(
                        result: ex.Message));
            }
        }

        /// <summary>
        /// Retorna uma lista de Endereço
        /// </summary>
        /// <returns> Lista com os endereços </returns>
        [HttpGet("api/Endereco")]
        public async Task<IActionResult> GetAllEndereco()
        {
            try
            {
                // Addresses, like regionals, come back in DefaultResponse instead of the paginated
                // envelope.
                var results = await _service.GetAllEndereco();

                return Ok(
                    new DefaultResponse(
                        result: results,
                        response: new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(
                    new DefaultResponse(
                        result: ex.Message));
            }
        }

        /// <summary>
        /// Retorna um detalhamento de um Endereco espefico
        /// </summary>
        /// <returns> Dados do endereço </returns>
        [HttpGet("api/Endereco/{id:Guid}")]
        public async Task<IActionResult> GetByIdEndereco(Guid id)
        {
            try
            {
                // Same route constraint and error handling as the other lookups by id.
                var result = await _service.GetByIdEndereco(id);

                return Ok(
                    new DefaultResponse(
                        result: result,
                        response: new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(
                    new DefaultResponse(
                        result: ex.Message));
            }
        }

    }
}
