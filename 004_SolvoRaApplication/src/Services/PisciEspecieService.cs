using SolvoRa.Application.Dtos.PisciEspecie;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Pisicultura;
using Mapster;

namespace SolvoRa.Application.Services;

internal class PisciEspecieService(IRepository<PisciEspecie> repository) : IPisciEspecieService
{
    private readonly IRepository<PisciEspecie> _repository = repository;

    /// <summary>
    /// Método que busca todos os PisciEspecie no banco de dados
    /// </summary>
    /// <returns>Retorna uma lista de todos os itens PisciEspecie</returns>
    public async Task<List<PisciEspecieDto>> GetAllPisciEspecie(Guid idPropriedade)
    {
        return (await _repository.GetAll()).Adapt<List<PisciEspecieDto>>();
    }
}
