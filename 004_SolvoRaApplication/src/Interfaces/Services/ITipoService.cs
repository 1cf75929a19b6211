/*
 * Declares two async lookups for TipoForrageira: one record by Guid id, or the full list with no
 * filter.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.Tipo;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface ITipoService
    {

        Task<TipoForrageiraReturnDto> GetByIdTipoForrageira(Guid id);

        Task<List<TipoForrageiraReturnDto>> GetAllTipoForrageira();
    }
}
