/*
 * Declares async create, list, update and delete for ManejoCorte records by property, plus a query
 * for the dates that have entries and a listing for one date.
 */
using SolvoRa.Application.Dtos.ManejoCorte;
using SolvoRa.Application.Dtos.Pisicultura;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IManejoCorteService
    {
        Task DeleteManejoCorte(Guid id, Guid userId);
        Task<CreateManejoCorteDto> CreateManejoCorte(Guid idPropriedade, CreateManejoCorteDto dto);
        Task<List<ManejoCorteDto>> GetAllManejoCorte(Guid idPropriedade);
        Task<List<DatesLancamentosDto>> GetManejoLancDates(Guid idPropriedade);
        /// <summary>
        /// codTipoManejo is nullable, so the date query can run without a type filter.
        /// </summary>
        Task<List<ManejoCorteDto>> GetPorDatManejo(Guid idPropriedade, DateTime datManejo, Guid? codTipoManejo);
        Task<UpdateManejoCorteDto> UpdateManejoCorte(Guid id, UpdateManejoCorteDto dto);
    }
}
