/*
 * Exposes HTTP endpoints for AnimalServicoCorte records and passes each request to
 * IAnimalServicoCorteService. The property id comes from request headers and the caller's id from
 * the first user claim; create and update store the caller's id on the DTO, while delete passes it
 * as an argument. Every action catches all exceptions and answers 400 with the exception message.
 */
using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.AnimalServicoCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Animal Servico Corte")]
public class AnimalServicoCorteController : ApiBaseController
{
	private readonly IAnimalServicoCorteService _service;

	public AnimalServicoCorteController(IAnimalServicoCorteService service)
	{
		_service = service;
	}

	[HttpGet]
	[Route("api/AnimalServicoCorte")]
	public async Task<IActionResult> GetAllAnimalServicoCorte()
	{
		try
		{
			var response = await _service.GetAllAnimalServicoCorte(GetIdPropriedade());

			return Ok(new DefaultPaginatedResponse(response, new Response()));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}

	/// <summary>
	/// filtroAnimais is a route segment, so the request must supply a value for it; the value
	/// reaches the service unchanged, together with the property id.
	/// </summary>
	[HttpGet]
	[Route("api/AnimalServicoCorte/GetAnimalServico/{filtroAnimais}")]
	public async Task<IActionResult> GetAnimalServico([FromRoute] string filtroAnimais)
	{
		try
		{
			var response = await _service.GetAnimalServico(GetIdPropriedade(), filtroAnimais);

			return Ok(new DefaultPaginatedResponse(response, new Response()));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}

	[HttpPost]
	[Route("api/AnimalServicoCorte")]
	public async Task<IActionResult> CreateAnimalServicoCorte([FromBody, Required] CreateAnimalServicoCorteDto dto)
	{
		try
		{
			// Setting the user first lets the service read the author from the DTO; a missing
			// claim throws and becomes 400.
			dto.SetUser(LoggedInUserId());

			var response = await _service.CreateAnimalServicoCorte(GetIdPropriedade(), dto);

			return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}

	[HttpDelete]
	[Route("api/AnimalServicoCorte/{id:Guid}")]
	public async Task<IActionResult> DeleteAnimalServicoCorte([FromRoute, Required] Guid id)
	{
		try
		{
			// Delete gets the caller's id directly, and no property id is sent.
			await _service.DeleteAnimalServicoCorte(id, LoggedInUserId());

			return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}

	[HttpPut]
	[Route("api/AnimalServicoCorte/{id:Guid}")]
	public async Task<IActionResult> UpdateAnimalServicoCorte([FromRoute, Required] Guid id, [FromBody, Required] UpdateAnimalServicoCorteDto dto)
	{
		try
		{
			dto.SetUser(LoggedInUserId());

			// Update calls the service with only the route id and the DTO, with no property id.
			var response = await _service.UpdateAnimalServicoCorte(id, dto);

			return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}
}
