/*
 * Gives read-only access to PisciProdutoComercializacao records. Both methods load entities
 * through the injected generic repository and map them with Mapster: GetAll maps them into request
 * objects, and GetById maps one into a DTO.
 */
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Pisicultura;
using SolvoRa.Domain.Entities.Pisicultura;
using Mapster;

namespace SolvoRa.Application.Services;

public class PisciProdutoComercializacaoService(IRepository<PisciProdutoComercializacao> repository) : IPisciProdutoComercializacaoService
{
    private readonly IRepository<PisciProdutoComercializacao> _repository = repository;

    public async Task<List<PisciProdutoComercializacaoRequest>> GetAll()
    {
        return (await _repository.GetAll()).Adapt<List<PisciProdutoComercializacaoRequest>>();
    }

    public async Task<PisciProdutoComercializacaoDto?> GetById(Guid id)
    {
        return (await _repository.GetById(id)).Adapt<PisciProdutoComercializacaoDto>();
    }
}
