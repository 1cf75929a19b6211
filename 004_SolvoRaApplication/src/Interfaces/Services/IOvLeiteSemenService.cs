/*
 * Declares asynchronous CRUD for OvLeiteSemen, with creation and listing scoped to a property id
 * and deletion attributed to a user id.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteSemenService
    {
        Task DeleteOvLeiteSemen(Guid id, Guid userId);
        Task<CreateOvLeiteSemenDto> CreateOvLeiteSemen(Guid idPropriedade, CreateOvLeiteSemenDto dto);
        Task<List<OvLeiteSemenDto>> GetAllOvLeiteSemen(Guid idPropriedade);
        Task<UpdateOvLeiteSemenDto> UpdateOvLeiteSemen(Guid id, UpdateOvLeiteSemenDto dto);
    }
}
