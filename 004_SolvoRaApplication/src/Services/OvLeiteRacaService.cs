using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;

namespace SolvoRa.Application.Services;

/// <summary>
/// Lists the breed catalogue. Only the read is implemented; the create, update and delete members
/// throw NotImplementedException.
/// </summary>
class OvLeiteRacaService : IOvLeiteRacaService
{
    private readonly IRepository<OvLeiteRaca> _repository;
    public OvLeiteRacaService(IRepository<OvLeiteRaca> repository)
    {
        _repository = repository;
    }

    public Task<CreateOvLeiteRacaDto> CreateOvLeiteRaca(Guid idPropriedade, CreateOvLeiteRacaDto dto)
    {
        throw new NotImplementedException();
    }

    public Task DeleteOvLeiteRaca(Guid id, Guid userId)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Breeds are not scoped to a farm, so this returns every row the repository holds, with no
    /// property filter.
    /// </summary>
    public async Task<List<OvLeiteRacaDto>> GetAllOvLeiteRaca()
    {
        var listaResult = await _repository.GetAll();
        return listaResult.Adapt<List<OvLeiteRacaDto>>();
    }

    public async Task<UpdateOvLeiteRacaDto> UpdateOvLeiteRaca(Guid id, UpdateOvLeiteRacaDto dto)
    {
        await Task.CompletedTask;
        throw new NotImplementedException();
    }
}
