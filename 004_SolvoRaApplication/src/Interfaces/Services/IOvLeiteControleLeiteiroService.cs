/*
 * Declares asynchronous CRUD for OvLeiteControleLeiteiro plus a separate OvLeiteSecagem operation.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteControleLeiteiroService
    {
        Task DeleteOvLeiteControleLeiteiro(Guid id, Guid userId);
        Task<CreateOvLeiteControleLeiteiroDto> CreateOvLeiteControleLeiteiro(Guid idPropriedade, CreateOvLeiteControleLeiteiroDto dto);
        /// <summary>
        /// Listing takes a property id, a date and a string x, and returns a distinct Return DTO
        /// rather than the base DTO.
        /// </summary>
        Task<List<OvLeiteControleLeiteiroReturnDto>> GetAllOvLeiteControleLeiteiro(Guid idPropriedade, DateTime date, string x);
        Task<UpdateOvLeiteControleLeiteiroDto> UpdateOvLeiteControleLeiteiro(Guid id, UpdateOvLeiteControleLeiteiroDto dto);
        /// <summary>
        /// Takes the user id first and returns the same DTO type it receives.
        /// </summary>
        Task<OvLeiteSecagemDto> OvLeiteSecagem(Guid userId, OvLeiteSecagemDto dto);
    }
}
