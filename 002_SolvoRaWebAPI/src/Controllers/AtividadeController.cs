/*
 * Exposes read-only HTTP GET endpoints for activity records. Each one queries the injected
 * repository, maps entities to DTOs with Mapster and wraps the result in a DefaultResponse or
 * DefaultPaginatedResponse. Queries use AsNoTracking, so the context does not track fetched
 * entities. Every action catches any exception and returns 400 with the exception message.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.WebAPI.Responses;
using Mapster;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Swashbuckle.AspNetCore.Annotations;

namespace SolvoRa.WebAPI.Controllers;

[ApiController]
[SwaggerTag("Operações de Atividade")]
public class AtividadeController : ApiBaseController
{
    private readonly IRepository<Domain.Entities.Atividade.Atividade> _repository;

    public AtividadeController(IRepository<Domain.Entities.Atividade.Atividade> repository)
    {
        _repository = repository;
    }

    /// <summary>
    /// Lists active, undeleted activities with one entry per distinct NmAtividade. Rows that share
    /// a name are grouped and only the first of each group is kept, so two records with the same
    /// name yield a single item.
    /// </summary>
    [HttpGet]
    [Route("api/Atividade")]
    public async Task<IActionResult> GetAllAtividade()
    {
        try
        {
            var atividade = (await _repository.Entity.AsNoTracking()
                .Where(a => a.Ativo == true && a.DatExclusao == null).OrderBy(a => a.NmAtividade)
                .GroupBy(a => a.NmAtividade)
                .Select(g => g.First())
                .ToListAsync())
                .Adapt<List<AtividadeReturnDto>>();

            var response = new DefaultPaginatedResponse(atividade);
            return Ok(response);
        }
        catch (Exception ex)
        {
            var response = new DefaultResponse(ex.Message);
            return BadRequest(response);
        }
    }    
    
    [HttpGet]
    [Route("api/Atividade/getByAtividade/{id:Guid}")]
    public async Task<IActionResult> GetByAtividade(Guid id)
    {
        try
        {
            // Filters on StAtivo rather than the Ativo flag the list endpoint uses. When no record
            // with this RowId is active and undeleted, FirstOrDefaultAsync yields null before
            // mapping.
            var atividade = (await _repository.Entity.AsNoTracking()
                .FirstOrDefaultAsync(w => w.RowId == id 
                && w.StAtivo == true
                && w.DatExclusao == null))
                .Adapt<AtividadeReturnDto>();

            var response = new DefaultResponse(atividade);
            return Ok(response);
        }
        catch (Exception ex)
        {
            var response = new DefaultResponse(ex.Message);
            return BadRequest(response);
        }
    }

    [HttpGet]
    [Route("api/Atividade/{id:Guid}")]
    public async Task<IActionResult> GetByIdAtividade(Guid id)
    {
        try
        {
            // Reads through the repository's GetById, without the active or deletion filters the
            // other reads in this controller apply.
            var atividade = (await _repository.GetById(id)).Adapt<AtividadeReturnDto>();

            var response = new DefaultResponse(atividade);
            return Ok(response);
        }
        catch (Exception ex)
        {
            var response = new DefaultResponse(ex.Message);
            return BadRequest(response);
        }
    }

    [HttpGet]
    [Route("api/Atividade/Propriedade/{id:Guid}")]
    public async Task<IActionResult> GetByIdAtividadePropriedade(Guid id)
    {
        try
        {

            // Keeps an activity only if it has an undeleted PropriedadeAtividades row for the
            // property and a PropriedadeTecnicos row for the same property and activity with no
            // DatTermino. StAtivo only has to be non-null, so inactive activities also pass.
            // ToListAsync runs the query first, so the projection and the name ordering happen in
            // memory.
            var atividade = (await _repository.Entity.AsNoTracking()
                .Where(w => w.PropriedadeAtividades.Any(w1 => w1.CodPropriedade == id && w1.DatExclusao == null)
                && w.PropriedadeTecnicos.Any(w2 => w2.CodPropriedade == id
                && w2.CodAtividade == w.RowId
                && w2.DatTermino == null)
                && w.StAtivo != null && w.DatExclusao == null)
                .ToListAsync())
                .Select(s => new
                {
                    s.RowId,
                    s.NmAtividade,
                    s.FlgTipoAtividade,
                    s.FlgAgroindustria,
                    s.FlgIndicadorIsa,
                    s.FlgSafra
                })
                .OrderBy(x => x.NmAtividade)
                .ToList()
                .Adapt<List<Application.Dtos.Atividade.AtividadePropriedadeDto>>();

            var response = new DefaultPaginatedResponse(atividade);
            return Ok(response);
        }
        catch (Exception ex)
        {
            var response = new DefaultResponse(ex.Message);
            return BadRequest(response);
        }
    }
}
