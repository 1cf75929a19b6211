/*
 * Declares one parameterless asynchronous read that returns OvLeiteMotivoAborto DTOs as a list.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteMotivoAbortoService
    {
        Task<List<OvLeiteMotivoAbortoDto>> GetOvLeiteMotivoAborto();
    }
}
