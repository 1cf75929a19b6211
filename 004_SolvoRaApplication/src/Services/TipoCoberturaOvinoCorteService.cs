/*
 * Serves the sheep and goat beef-production cover types as a read-only list. The list method reads
 * the rows through the injected generic repository and maps them to DTOs with Mapster. Create,
 * update and delete each throw NotSupportedException, so the only working operation is listing.
 */
using SolvoRa.Application.Dtos.TipoCoberturaOvinoCorte;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TipoCoberturaOvinoCorte = SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteTipoCobertura;

namespace SolvoRa.Application.Services
{
    internal class TipoCoberturaOvinoCorteService : ITipoCoberturaOvinoCorteService
    {
        private readonly IRepository<TipoCoberturaOvinoCorte> _repository;
        public TipoCoberturaOvinoCorteService(IRepository<TipoCoberturaOvinoCorte> repository)
        {
            _repository = repository;
        }
        public Task<CreateTipoCoberturaOvinoCorteDto> CreateTipoCoberturaOvinoCorte(Guid idPropriedade, CreateTipoCoberturaOvinoCorteDto dto)
        {
            // The method is not async, so the exception is thrown at the moment of the call rather
            // than stored in a returned task; a caller that awaits still sees it, but one that
            // only stores the task gets it earlier.
            throw new NotSupportedException();
        }

        public Task DeleteTipoCoberturaOvinoCorte(Guid id, Guid userId)
        {
            throw new NotSupportedException();
        }

        public async Task<List<TipoCoberturaOvinoCorteDto>> GetAllTipoCoberturaOvinoCorte()
        {
            // Uses the repository's GetAll without extra filtering, so the result holds whatever
            // rows that method returns, mapped one-to-one to DTOs.
            var food = await _repository.GetAll();
            return food.Adapt<List<TipoCoberturaOvinoCorteDto>>();
        }

        public Task<UpdateTipoCoberturaOvinoCorteDto> UpdateTipoCoberturaOvinoCorte(Guid id, UpdateTipoCoberturaOvinoCorteDto dto)
        {
            throw new NotSupportedException();
        }
    }
}
