/*
 * Exposes endpoints for OvLeiteAnimal records through IOvLeiteAnimalService: two filtered
 * listings, a full listing, lookup by id, create, update, delete, a GetTemPartoFemea query and a
 * bulk move. Both filtered listings take the same query parameters, turn cobertura into an int,
 * and call the service with the GetIdPropriedade() value. Create stamps the DTO with
 * LoggedInUserId() through SetUser, while update, delete and move pass the user id as a service
 * argument. Every action turns any exception into a 400 with the exception message.
 */
using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Ovinocaprinocultura Leite Animal")]
    public class OvLeiteAnimalController : ApiBaseController
    {
        private readonly IOvLeiteAnimalService _service;

        public OvLeiteAnimalController(
            IOvLeiteAnimalService service)
        {
            _service = service;
        }

        [HttpGet]
        [Route("api/OvLeiteAnimal")]
        public async Task<IActionResult> GetAllOvLeiteAnimal([FromQuery] Guid? tipoUso, [FromQuery] string sexo, [FromQuery] Guid[] categoria, [FromQuery] Guid? parto = null, [FromQuery] string cobertura = "0", [FromQuery] string filtroAnimais = "R")
        {
            try
            {
                // A client may send the literal text "null"; it is treated the same as a missing
                // or empty value and replaced with "0".
                if (string.IsNullOrEmpty(cobertura) || cobertura == "null")
                    cobertura = "0";

                // The TryParse result is ignored, so any unparsable text leaves cob at 0: "3"
                // gives 3, "null" becomes "0" and gives 0, "abc" gives 0, and "99999999999"
                // overflows int and also gives 0.
                int.TryParse(cobertura, out var cob);

                var response = await _service.GetAllOvLeiteAnimal(GetIdPropriedade(), tipoUso, sexo, categoria, parto, cob, filtroAnimais);

                return Ok(new DefaultPaginatedResponse(do_object: response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpPost]
        [Route("api/OvLeiteAnimal")]
        public async Task<IActionResult> CreateOvLeiteAnimal([FromBody, Required] CreateOvLeiteAnimalDto dto)
        {
            try
            {
                dto.SetUser(userId: LoggedInUserId());

                var response = await _service.CreateOvLeiteAnimal(GetIdPropriedade(), dto);

                return Ok(new DefaultResponse(do_object: response, response: new Response { Message = "O registro foi salvo com sucesso!" }));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpGet]
        [Route("api/OvLeiteAnimal/{id:Guid}")]
        public async Task<IActionResult> GetOvLeiteAnimalById([FromRoute, Required] Guid id)
        {
            try
            {
                var response = await _service.GetOvLeiteAnimalById(id);

                return Ok(new DefaultResponse(do_object: response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpDelete]
        [Route("api/OvLeiteAnimal/{id:Guid}")]
        public async Task<IActionResult> DeleteOvLeiteAnimal([FromRoute, Required] Guid id)
        {
            try
            {
                await _service.DeleteOvLeiteAnimal(id, LoggedInUserId());

                return Ok(new DefaultResponse(response: new Response { Message = "O registro foi excluído com sucesso!" }));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpPut]
        [Route("api/OvLeiteAnimal/{id:Guid}")]
        public async Task<IActionResult> UpdateOvLeiteAnimal([FromRoute, Required] Guid id, [FromBody, Required] UpdateOvLeiteAnimalDto dto)
        {
            try
            {
                // The DTO is not stamped with SetUser here, unlike create; the user id travels as
                // a third argument to the service instead.
                var response = await _service.UpdateOvLeiteAnimal(id, dto, LoggedInUserId());

                return Ok(new DefaultResponse(do_object: response, response: new Response { Message = "O registro foi salvo com sucesso!" }));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpGet]
        [Route("api/OvLeiteAnimal/getTemPartoFemea/{id:Guid}")]
        public async Task<IActionResult> GetTemPartoFemea([FromRoute, Required] Guid id)
        {
            try
            {
                var response = await _service.GetTemPartoFemea(id);

                return Ok(new DefaultResponse(do_object: response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpGet]
        [Route("api/OvLeiteAnimal/getAll")]
        public async Task<IActionResult> GetAll()
        {
            try
            {
                var response = await _service.GetAll(GetIdPropriedade());

                return Ok(new DefaultPaginatedResponse(do_object: response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpGet]
        [Route("api/OvLeiteAnimal/getEnableByCategoria")]
        public async Task<IActionResult> GetEnableByCategoria([FromQuery] Guid? tipoUso, [FromQuery] string sexo, [FromQuery] Guid[] categoria, [FromQuery] Guid? parto = null, [FromQuery] string cobertura = "0", [FromQuery] string filtroAnimais = "R")
        {
            try
            {
                if (string.IsNullOrEmpty(cobertura) || cobertura == "null")
                    cobertura = "0";

                // As above, a cobertura that cannot be parsed ends up as 0, e.g. "x" gives 0.
                int.TryParse(cobertura, out var cob);

                var response = await _service.GetEnableByCategoria(GetIdPropriedade(), tipoUso, sexo, categoria, parto, cob, filtroAnimais);

                return Ok(new DefaultPaginatedResponse(do_object: response));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }

        [HttpPost]
        [Route("api/OvLeiteMoverAnimais")]
        public async Task<IActionResult> MoverAnimais([FromBody, Required] OvLeiteMoverAnimaisDto dto)
        {
            try
            {
                // The named argument dto: is followed by a positional one; C# accepts this only
                // because dto: sits in its own parameter position, so reordering the service
                // parameters would break compilation.
                await _service.MoverAnimais(dto: dto, LoggedInUserId());

                // Success returns only a message; the moved records are not echoed back.
                return Ok(new DefaultResponse(response: new Response { Message = "Os animais foram movidos com sucesso!" }));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(message: ex.Message));
            }
        }
    }
}
