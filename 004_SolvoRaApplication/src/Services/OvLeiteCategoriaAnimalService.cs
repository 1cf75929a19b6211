using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;

namespace SolvoRa.Application.Services
{
    /// <summary>
    /// Read-only service that returns the category lookup as DTOs.
    /// </summary>
    internal class OvLeiteCategoriaAnimalService : IOvLeiteCategoriaAnimalService
    {
        private readonly IRepository<OvLeiteCategoriaAnimal> _repository;

        public OvLeiteCategoriaAnimalService(IRepository<OvLeiteCategoriaAnimal> repository) {
            _repository = repository;
        }

        public async Task<List<OvLeiteCategoriaAnimalDto>> GetAllOvLeiteCategoriaAnimal()
        {
            var entities = await _repository.GetAll();

            // Sorting happens in memory after GetAll returns, so every row is loaded first. Items
            // with equal DscNome keep their repository order because OrderBy is a stable sort.
            return entities.OrderBy(o => o.DscNome).Adapt<List<OvLeiteCategoriaAnimalDto>>();
        }
    }
}
