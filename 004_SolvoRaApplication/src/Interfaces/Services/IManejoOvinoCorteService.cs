/*
 * Declares async create, list, update and delete for ManejoOvinoCorte records by property, plus a
 * listing for one date and a query for entry dates.
 */
using SolvoRa.Application.Dtos.ManejoOvinoCorte;
using SolvoRa.Application.Dtos.Pisicultura;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IManejoOvinoCorteService
    {
        Task DeleteManejoOvinoCorte(Guid id, Guid userId);
        Task<CreateManejoOvinoCorteDto> CreateManejoOvinoCorte(Guid idPropriedade, CreateManejoOvinoCorteDto dto);
        Task<List<ManejoOvinoCorteDto>> GetAllManejoOvinoCorte(Guid idPropriedade);
        /// <summary>
        /// codTipoManejo is nullable, so the type filter is optional.
        /// </summary>
        Task<List<ManejoOvinoCorteDto>> GetManejoOvinoCortePorDatManejo(Guid idPropriedade, DateTime datManejo, Guid? codTipoManejo);
        /// <summary>
        /// Reuses DatesLancamentosDto from the Pisicultura DTO namespace.
        /// </summary>
        Task<List<DatesLancamentosDto>> GetManejoLancDates(Guid idPropriedade);
        Task<UpdateManejoOvinoCorteDto> UpdateManejoOvinoCorte(Guid id, UpdateManejoOvinoCorteDto dto);
    }
}
