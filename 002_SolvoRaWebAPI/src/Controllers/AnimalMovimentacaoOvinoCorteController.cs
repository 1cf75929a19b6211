/*
 * Exposes HTTP endpoints for AnimalMovimentacaoOvinoCorte records and passes each request to
 * IAnimalMovimentacaoOvinoCorteService. Each action reads the property id from request headers
 * with GetIdPropriedade, and the write actions also read the caller's id with LoggedInUserId. Any
 * exception from those helpers or from the service is caught and returned as 400 carrying only its
 * message.
 */
using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.AnimalMovimentacaoOvinoCorte;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Animal Movimentacao Ovino Corte")]
public class AnimalMovimentacaoOvinoCorteController : ApiBaseController
{
	private readonly IAnimalMovimentacaoOvinoCorteService _service;

	public AnimalMovimentacaoOvinoCorteController(IAnimalMovimentacaoOvinoCorteService service)
	{
		_service = service;
	}

	[HttpGet]
	[Route("api/AnimalMovimentacaoOvinoCorte/EvolucaoRebanho")]
	public async Task<IActionResult> GetAnimalMovimentacaoOvinoCorteEvolucaoRebanho()
	{
		try
		{
			// A missing or unparsable property header gives Guid.Empty, which is passed on, so the
			// service gets an empty id instead of an error.
			var response = await _service.GetAnimalMovimentacaoOvinoCorteEvolucaoRebanho(GetIdPropriedade());

			return Ok(new DefaultPaginatedResponse(response, new Response()));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}

	/// <summary>
	/// Although mapped to GET, this action runs the service's AtualizarLotes operation; an
	/// unparsable referencia fails model binding, and [ApiController] answers 400 before the method
	/// runs.
	/// </summary>
	[HttpGet]
	[Route("api/AnimalMovimentacaoOvinoCorte/AtualizarLotes/{referencia}")]
	public async Task<IActionResult> AnimalMovimentacaoOvinoCorteAtualizarLotes([FromRoute, Required] DateTime referencia)
	{
		try
		{
			await _service.AnimalMovimentacaoOvinoCorteAtualizarLotes(GetIdPropriedade(), referencia);

			return Ok(new DefaultResponse(null, new Response()));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}


	[HttpGet]
	[Route("api/AnimalMovimentacaoOvinoCorte")]
	public async Task<IActionResult> GetAllAnimalMovimentacaoOvinoCorte()
	{
		try
		{
			var response = await _service.GetAllAnimalMovimentacaoOvinoCorte(GetIdPropriedade());

			return Ok(new DefaultPaginatedResponse(response, new Response()));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}

	[HttpPost]
	[Route("api/AnimalMovimentacaoOvinoCorte")]
	public async Task<IActionResult> CreateAnimalMovimentacaoOvinoCorte([FromBody, Required] CreateAnimalMovimentacaoOvinoCorteDto dto)
	{
		try
		{
			// The user id is set on the DTO before the service call; with no user claim,
			// LoggedInUserId throws and the catch returns 400.
			dto.SetUser(LoggedInUserId());

			var response = await _service.CreateAnimalMovimentacaoOvinoCorte(GetIdPropriedade(), dto);

			return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}

	/// <summary>
	/// Because of the Guid route constraint, a non-GUID id matches no route and gets 404 instead of
	/// reaching this action.
	/// </summary>
	[HttpDelete]
	[Route("api/AnimalMovimentacaoOvinoCorte/{id:Guid}")]
	public async Task<IActionResult> DeleteAnimalMovimentacaoOvinoCorte([FromRoute, Required] Guid id)
	{
		try
		{
			await _service.DeleteAnimalMovimentacaoOvinoCorte(id, LoggedInUserId());

			return Ok(new DefaultResponse(null, new Response(1, "O registro foi excluído com sucesso!")));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}

	[HttpPut]
	[Route("api/AnimalMovimentacaoOvinoCorte/{id:Guid}")]
	public async Task<IActionResult> UpdateAnimalMovimentacaoOvinoCorte([FromRoute, Required] Guid id, [FromBody, Required] UpdateAnimalMovimentacaoOvinoCorteDto dto)
	{
		try
		{
			dto.SetUser(LoggedInUserId());

			// Unlike create, no property id is passed here; the service gets only the route id and
			// the DTO.
			var response = await _service.UpdateAnimalMovimentacaoOvinoCorte(id, dto);

			return Ok(new DefaultResponse(response, new Response(1, "O registro foi salvo com sucesso!")));
		}
		catch (Exception ex)
		{
			return BadRequest(new DefaultResponse(ex.Message));
		}
	}
}
