/*
 * Provides reads of PisciBiometria, as a DatesLancamentosDto list and by date with string x, plus
 * update and a delete that records a user id.
 */
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.PisciBiometria;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services;

public interface IPisciBiometriaService
{
    /// <summary>
    /// Unlike sibling services, this lookup's parameter is named just id.
    /// </summary>
    Task<List<DatesLancamentosDto>> GetBiometriaLancDates(Guid id);
    Task<List<PisciBiometriaDto>> GetAllPisciBiometria(Guid idPropriedade, DateTime date, string x);
    Task Delete(Guid id, Guid userId);
    Task<UpdatePisciBiometriaDto> UpdatePisciBiometria(Guid id, UpdatePisciBiometriaDto dto);

}
