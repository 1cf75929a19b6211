/*
 * Exposes HTTP endpoints for AnimalServicoOvinoCorte records through
 * IAnimalServicoOvinoCorteService, including a batch call that moves several records at once. The
 * property id comes from request headers and the caller's id from the first user claim. All
 * actions catch any exception and return 400 with its message.
 */
using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.AnimalServicoOvinoCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Animal Servico Ovino Corte")]
public class AnimalServicoOvinoCorteController : ApiBaseController
{
	private readonly IAnimalServicoOvinoCorteService _service;

	public AnimalServicoOvinoCorteController(IAnimalServicoOvinoCorteService service)
	{
		_service = service;
	}

	[HttpGet]
	[Route("api/AnimalServicoOvinoCorte")]
	public async Task<IActionResult> GetAllAnimalServicoOvinoCorte([FromQuery] string filtroAnimais = "R")
	{
		try
		{
			var response = await _service.GetAllAnimalServicoOvinoCorte(GetIdPropriedade(), filtroAnimais);

			return Ok(new DefaultPaginatedResponse(response, new Response()));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}

	[HttpPost]
	[Route("api/AnimalServicoOvinoCorte")]
	public async Task<IActionResult> CreateAnimalServicoOvinoCorte([FromBody, Required] CreateAnimalServicoOvinoCorteDto dto)
	{
		try
		{
			dto.SetUser(LoggedInUserId());

			var response = await _service.CreateAnimalServicoOvinoCorte(GetIdPropriedade(), dto);

			return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}

	[HttpPost]
	[Route("api/AnimalServicoOvinoCorte/MovimentarAnimal/{datMovimentacao}")]
	public async Task<IActionResult> AnimalServicoOvinoCorteMovimentarAnimal([FromBody, Required] MovimentarAnimalServicoOvinoCorteDto[] dto, [FromRoute] DateTime datMovimentacao)
	{
		try
		{
			// Only the first array element receives the user id; an empty array makes First()
			// throw InvalidOperationException, which the catch turns into 400.
			dto.First().SetUser(LoggedInUserId());

			// The whole array goes to the service in a single call, together with the date taken
			// from the route.
			var response = await _service.AnimalServicoOvinoCorteMovimentarAnimal(dto, datMovimentacao);

			return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}

	[HttpDelete]
	[Route("api/AnimalServicoOvinoCorte/{id:Guid}")]
	public async Task<IActionResult> DeleteAnimalServicoOvinoCorte([FromRoute, Required] Guid id)
	{
		try
		{
			await _service.DeleteAnimalServicoOvinoCorte(id, LoggedInUserId());

			return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}

	[HttpPut]
	[Route("api/AnimalServicoOvinoCorte/{id:Guid}")]
	public async Task<IActionResult> UpdateAnimalServicoOvinoCorte([FromRoute, Required] Guid id, [FromBody, Required] MovimentarAnimalServicoOvinoCorteDto dto)
	{
		try
		{
			dto.SetUser(LoggedInUserId());

			var response = await _service.UpdateAnimalServicoOvinoCorte(id, dto);

			return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}
}
