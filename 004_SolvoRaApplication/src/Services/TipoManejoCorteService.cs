/*
 * Serves the cattle beef-production management types as a read-only list. It loads every row
 * through the generic repository, keeps only the rows that have no parent, and maps them to DTOs
 * with Mapster. Create, update and delete each throw NotSupportedException.
 */
using SolvoRa.Application.Dtos.TipoManejoCorte;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ItemTipoManejoCorte = SolvoRa.Domain.Entities.ProdutivoBovinoCorte.CorteTipoManejo;

namespace SolvoRa.Application.Services
{
    internal class TipoManejoCorteService : ITipoManejoCorteService
    {
        private readonly IRepository<ItemTipoManejoCorte> _repository;

        public TipoManejoCorteService(IRepository<ItemTipoManejoCorte> repository)
        {
            _repository = repository;
        }

        public Task<CreateTipoManejoCorteDto> CreateTipoManejoCorte(Guid idPropriedade, CreateTipoManejoCorteDto dto)
        {
            // Thrown directly from a non-async method, so it surfaces at call time instead of
            // inside a faulted task.
            throw new NotSupportedException();
        }

        public Task DeleteTipoManejoCorte(Guid id, Guid userId)
        {
            throw new NotSupportedException();
        }

        public async Task<List<TipoManejoCorteDto>> GetAllTipoManejoCorte(Guid idPropriedade)
        {
            var food = await _repository.GetAll();

            // Keeps only root types, meaning rows whose parent code is null; a row pointing at a
            // parent is dropped from the result. The filter runs in memory on the loaded rows,
            // after the repository call has finished.
            food = food.Where(w => w.CodCorteTipoManejoPai == null).ToList();

            return food.Adapt<List<TipoManejoCorteDto>>();
        }

        public Task<UpdateTipoManejoCorteDto> UpdateTipoManejoCorte(Guid id, UpdateTipoManejoCorteDto dto)
        {
            throw new NotSupportedException();
        }
    }
}
