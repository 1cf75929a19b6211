/*
 * Serves four statistic card endpoints, each a GET that calls the matching IStatisticCardService
 * method and wraps the result in DefaultPaginatedResponse with code 1. On any exception the action
 * returns 400 with the exception message. Cards 1 and 2 take no arguments, card 4 is scoped by the
 * caller's property id, and card 3 also receives the SignalR hub context.
 */
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.SignalR;
using Swashbuckle.AspNetCore.Annotations;
using System.Threading.Tasks;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Statistic Card")]
    public class StatisticCardController(IStatisticCardService service, IHubContext<SignalRHub, ISignalRHub> hubContext) : ApiBaseController
    {
        private readonly IStatisticCardService _service = service;
        /// <summary>
        /// Only GetStatisticCard3 uses this hub context, handing it to the service, which can then
        /// send to connected hub clients.
        /// </summary>
        private readonly IHubContext<SignalRHub, ISignalRHub> _hubContext = hubContext;

        [HttpGet, Route("api/StatisticCard1")]
        public async Task<IActionResult> GetStatisticCard1()
        {
            try
            {
                // No property id is passed, unlike cards 3 and 4.
                var response = await _service.GetStatisticCard1();

                return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        [HttpGet, Route("api/StatisticCard2")]
        public async Task<IActionResult> GetStatisticCard2()
        {
            try
            {
                // This card has the same shape as card 1 and also takes no property scoping.
                var response = await _service.GetStatisticCard2();

                return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet, Route("api/StatisticCard3")]
        public async Task<IActionResult> GetStatisticCard3()
        {
            try
            {
                // The hub context is passed along with the property id, but the HTTP response
                // carries only the returned data.
                var response = await _service.GetStatisticCard3(GetIdPropriedade(), _hubContext);

                return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        [HttpGet, Route("api/StatisticCard4")]
        public async Task<IActionResult> GetStatisticCard4()
        {
            try
            {
                // This card is scoped by the caller's property id alone, with no hub context.
                var response = await _service.GetStatisticCard4(GetIdPropriedade());

                return Ok(new DefaultPaginatedResponse(response, new Response(1, "OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
