/*
 * Handles OvLeiteValoresAnimais through asynchronous CRUD, scoping creation and listing to a
 * property id and attributing deletion to a user id.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteValoresAnimaisService 
    {
        Task DeleteOvLeiteValoresAnimais(Guid id, Guid userId);
        Task<CreateOvLeiteValoresAnimaisDto> CreateOvLeiteValoresAnimais(Guid idPropriedade, CreateOvLeiteValoresAnimaisDto dto);
        Task<List<OvLeiteValoresAnimaisDto>> GetAllOvLeiteValoresAnimais(Guid idPropriedade);
       Task<UpdateOvLeiteValoresAnimaisDto> UpdateOvLeiteValoresAnimais(Guid id, UpdateOvLeiteValoresAnimaisDto dto);


    }
}
