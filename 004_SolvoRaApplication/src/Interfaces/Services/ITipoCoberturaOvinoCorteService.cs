/*
 * Declares async create, list, update and delete for TipoCoberturaOvinoCorte; delete takes a
 * userId with the id and returns no value.
 */
using SolvoRa.Application.Dtos.TipoCoberturaOvinoCorte;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface ITipoCoberturaOvinoCorteService
    {
        Task DeleteTipoCoberturaOvinoCorte(Guid id, Guid userId);
        Task<CreateTipoCoberturaOvinoCorteDto> CreateTipoCoberturaOvinoCorte(Guid idPropriedade, CreateTipoCoberturaOvinoCorteDto dto);

        /// <summary>
        /// Lists with no idPropriedade, though create takes one.
        /// </summary>
        Task<List<TipoCoberturaOvinoCorteDto>> GetAllTipoCoberturaOvinoCorte();
        Task<UpdateTipoCoberturaOvinoCorteDto> UpdateTipoCoberturaOvinoCorte(Guid id, UpdateTipoCoberturaOvinoCorteDto dto);
    }
}
