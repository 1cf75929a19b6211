/*
 * Holds an injected IOvCorteMovimentacaoAnimalService, but the class declares no actions, so it
 * adds no routes beyond whatever ApiBaseController supplies.
 */
using SolvoRa.Application.Interfaces.Services;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Ovinocaprinocultura Movimentacao Animal")]
    public class OvCorteMovimentacaoAnimalController : ApiBaseController
    {
        private readonly IOvCorteMovimentacaoAnimalService _service;

        public OvCorteMovimentacaoAnimalController(
            IOvCorteMovimentacaoAnimalService service)
        {
            _service = service;
        }
    }
}
