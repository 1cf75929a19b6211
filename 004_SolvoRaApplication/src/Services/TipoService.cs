/*
 * Reads forage types from the repository and maps them to return DTOs with Mapster, either as a
 * full list or as a single item by id. It is a thin read-only layer with no filtering or
 * validation of its own.
 */
using SolvoRa.Application.Dtos.Tipo;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Tipo;
using Mapster;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    public class TipoService : ITipoService
    {
        #region Atributos

        /// <summary>
        /// Generic repository for forage types; both read methods go through it.
        /// </summary>
        private readonly IRepository<TipoForrageira> _tipoForrageiraRepository;

        #endregion

        public TipoService(IRepository<TipoForrageira> tipoForrageiraRepository)
        {
            _tipoForrageiraRepository = tipoForrageiraRepository;
        }

        public async Task<List<TipoForrageiraReturnDto>> GetAllTipoForrageira()
        {
            var tipos = await _tipoForrageiraRepository.GetAll();

            return tipos.Adapt<List<TipoForrageiraReturnDto>>();
        }

        public async Task<TipoForrageiraReturnDto> GetByIdTipoForrageira(Guid id)
        {
            // The id is passed to the repository unchecked, so an unknown id yields whatever
            // GetById returns, mapped as-is.
            var tipo = await _tipoForrageiraRepository.GetById(id);
            return tipo.Adapt<TipoForrageiraReturnDto>();
        }
    }
}
