/*
 * Exposes endpoints for beef-cattle value data that hand all the work to IBovinoCorteService. A
 * PUT updates the values for an id, and a GET returns chart data for a unit, a date range and a
 * set of categories. Both turn any exception into a 400 response that carries the exception
 * message.
 */
using SolvoRa.Application.Dtos.CorteValoresAnimais;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Produtivo de Bovino de Corte")]
public class BovinoCorteController : ApiBaseController
{
    private readonly IBovinoCorteService _service;

    public BovinoCorteController(IBovinoCorteService service)
    {
        _service = service;
    }

    [HttpPut]
    [Route("api/ValorAnimaisCorte/{id:Guid}")]
    public async Task<IActionResult> UpdateCorteValoresAnimais
           ([FromRoute, Required] Guid id, [FromBody, Required] UpdateCorteValoresAnimaisDto dto)
    {
        try
        {
            // Stamps the logged-in user id on the dto before the service call, so the service
            // receives it along with the data.
            dto.SetUser(LoggedInUserId());

            await _service.UpdateCorteValoresAnimais(id, dto);

            var response = new DefaultResponse("Ok", CommonMessages.INSERT_SUCCESS);
            return Ok(response);
        }
        catch (Exception ex)
        {
            var response = new DefaultResponse(ex.Message);
            return BadRequest(response);
        }
    }

    /// <summary>
    /// The DateTime route constraints make unparseable date segments fail to match this route.
    /// categorias binds from repeated query keys such as ?categorias=a&amp;categorias=b.
    /// </summary>
    [HttpGet]
    [Route("api/ValorAnimaisCorte/VlrBovinoCorteGraf/{unidade}/{datInicial:DateTime}/{datFinal:DateTime}")]
    public async Task<IActionResult> VlrBovinoCorteGraf([FromRoute] string unidade, [FromRoute] DateTime datInicial, [FromRoute] DateTime datFinal, [FromQuery] Guid[] categorias)
    {
        try
        {
            var listaGrafico = await _service
                .VlrBovinoCorteGraf(unidade, datInicial, datFinal, categorias);

            var response = new DefaultPaginatedResponse(listaGrafico);
            return Ok(response);
        }
        catch (Exception ex)
        {
            var response = new DefaultResponse(ex.Message);
            return BadRequest(response);
        }
    }
}
