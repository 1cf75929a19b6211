/*
 * Declares a single boolean check over a string id, a row id and a property id.
 */
using System;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteBrincoService
    {
        Task<bool> Get(string id, Guid rowId, Guid idPropriedade);
    }
}
