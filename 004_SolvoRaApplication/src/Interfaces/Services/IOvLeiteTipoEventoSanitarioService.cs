/*
 * Declares asynchronous CRUD for OvLeiteTipoEventoSanitario, property-scoped for creation and
 * listing. Update returns the same DTO type it accepts, and deletion carries the acting user's id.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteTipoEventoSanitarioService
    {
        Task DeleteOvLeiteTipoEventoSanitario(Guid id, Guid userId);
        Task<CreateOvLeiteTipoEventoSanitarioDto> CreateOvLeiteTipoEventoSanitario(Guid idPropriedade, CreateOvLeiteTipoEventoSanitarioDto dto);
        Task<List<OvLeiteTipoEventoSanitarioDto>> GetAllOvLeiteTipoEventoSanitario(Guid idPropriedade);
        Task<UpdateOvLeiteTipoEventoSanitarioDto> UpdateOvLeiteTipoEventoSanitario(Guid id, UpdateOvLeiteTipoEventoSanitarioDto dto);
    }
}
