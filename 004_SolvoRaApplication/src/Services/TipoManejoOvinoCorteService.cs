/*
 * Serves the sheep and goat beef-production management types as a read-only list. The list is
 * filtered in a single database query and mapped to DTOs with Mapster. Create, update and delete
 * each throw NotSupportedException, so listing is the only working operation.
 */
using SolvoRa.Application.Dtos.TipoManejoOvinoCorte;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TipoManejoOvinoCorte = SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteTipoManejo;

namespace SolvoRa.Application.Services
{
    internal class TipoManejoOvinoCorteService : ITipoManejoOvinoCorteService
    {
        private readonly IRepository<TipoManejoOvinoCorte> _repository;
        public TipoManejoOvinoCorteService(IRepository<TipoManejoOvinoCorte> repository)
        {
            _repository = repository;
        }
        public Task<CreateTipoManejoOvinoCorteDto> CreateTipoManejoOvinoCorte(Guid idPropriedade, CreateTipoManejoOvinoCorteDto dto)
        {
            // Thrown synchronously because the method is not async, so it happens when the method
            // is called.
            throw new NotSupportedException();
        }

        public Task DeleteTipoManejoOvinoCorte(Guid id, Guid userId)
        {
            throw new NotSupportedException();
        }

        public async Task<List<TipoManejoOvinoCorteDto>> GetAllTipoManejoOvinoCorte()
        {
            // The whole filter is translated into one untracked query. It drops rows with an
            // exclusion date set (soft-deleted), rows that have a parent (so only root types
            // remain), and the single row with the fixed RowId below. The entities are not tracked
            // by the context, so editing them and saving would not persist anything.
            var food = await _repository.Entity.AsNoTracking()
                .Where(w => w.DatExclusao == null
                && w.CodOvCorteTipoManejoPai == null
                && !w.RowId.Equals(Guid.Parse("8E691BA2-778B-4212-81FA-C04CDCBD2F8F"))).ToListAsync();

            return food.Adapt<List<TipoManejoOvinoCorteDto>>();
        }

        public Task<UpdateTipoManejoOvinoCorteDto> UpdateTipoManejoOvinoCorte(Guid id, UpdateTipoManejoOvinoCorteDto dto)
        {
            throw new NotSupportedException();
        }
    }
}
