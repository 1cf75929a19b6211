/*
 * Returns every OvLeiteMotivoAborto record that the repository's GetAll yields, mapped to DTOs,
 * with no property filter or soft-delete check of its own.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    internal class OvLeiteMotivoAbortoService : IOvLeiteMotivoAbortoService
    {
        private readonly IRepository<OvLeiteMotivoAborto> _repository;

        public OvLeiteMotivoAbortoService(IRepository<OvLeiteMotivoAborto> repository)
        {
            _repository = repository;
        }

        public async Task<List<OvLeiteMotivoAbortoDto>> GetOvLeiteMotivoAborto()
        {
            // The result of GetAll is mapped in one step to a DTO list, keeping its order and
            // count.
            var result = await _repository.GetAll();

            return result.Adapt<List<OvLeiteMotivoAbortoDto>>();
        }
    }
}
