/*
 * Declares async create, list, update and delete for TipoManejoCorte; create and list are both
 * scoped by idPropriedade, while update and delete take the record id.
 */
using SolvoRa.Application.Dtos.TipoManejoCorte;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface ITipoManejoCorteService
    {
        Task DeleteTipoManejoCorte(Guid id, Guid userId);
        Task<CreateTipoManejoCorteDto> CreateTipoManejoCorte(Guid idPropriedade, CreateTipoManejoCorteDto dto);

        Task<List<TipoManejoCorteDto>> GetAllTipoManejoCorte(Guid idPropriedade);
        Task<UpdateTipoManejoCorteDto> UpdateTipoManejoCorte(Guid id, UpdateTipoManejoCorteDto dto);
    }
}
