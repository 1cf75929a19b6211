using SolvoRa.Application.Dtos.PisciSistemaProd;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Pisicultura;
using Mapster;

namespace SolvoRa.Application.Services;

internal class PisciSistemaProdService(IRepository<PisciSistemaProd> repository) : IPisciSistemaProdService
{
    private readonly IRepository<PisciSistemaProd> _repository = repository;

    public async Task<List<PisciSistemaProdDto>> GetAllPisciSistemaProd()
    {
        return (await _repository.GetAll()).Adapt<List<PisciSistemaProdDto>>();
    }

    public async Task<PisciSistemaProdDto> GetById(Guid id)
    {
        return (await _repository.GetById(id)).Adapt<PisciSistemaProdDto>();
    }
}
