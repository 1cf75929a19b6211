/*
 * Declares async create, list, update and delete for TipoManejoOvinoCorte; create and update
 * return the DTO type they receive.
 */
using SolvoRa.Application.Dtos.TipoManejoOvinoCorte;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface ITipoManejoOvinoCorteService
    {
        Task DeleteTipoManejoOvinoCorte(Guid id, Guid userId);
        Task<CreateTipoManejoOvinoCorteDto> CreateTipoManejoOvinoCorte(Guid idPropriedade, CreateTipoManejoOvinoCorteDto dto);

        /// <summary>
        /// Lists with no idPropriedade, though create takes one.
        /// </summary>
        Task<List<TipoManejoOvinoCorteDto>> GetAllTipoManejoOvinoCorte();
        Task<UpdateTipoManejoOvinoCorteDto> UpdateTipoManejoOvinoCorte(Guid id, UpdateTipoManejoOvinoCorteDto dto);
    }
}
