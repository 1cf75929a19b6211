/*
 * Returns the columns configured for one item in the current property, ordered by VisibleIndex in
 * the controller rather than in the order the service returned them.
 */
using SolvoRa.Application.Interfaces.Services;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

using SolvoRa.Application.Dtos.Common;
using SolvoRa.WebAPI.Responses;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Coluna Por Item")]
    public class ColunaPorItemController : ApiBaseController
    {
        private readonly IColunaPorItemService _service;

        public ColunaPorItemController(IColunaPorItemService service) => _service = service;

        [HttpGet]
        [Route("api/ColunaPorItem/{id:Guid}")]
        public async Task<IActionResult> GetByItemId(Guid id)
        {
            try
            {
                var colunas = await _service.GetColunasPorItem(id, GetIdPropriedade());

                // OrderBy is a stable sort, so columns with equal VisibleIndex keep the service's
                // order: indexes 2, 0, 2 come out as 0, 2, 2, with the two 2s in their original
                // order.
                return Ok(new DefaultPaginatedResponse(colunas.OrderBy(x => x.VisibleIndex), new Response(1)));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
