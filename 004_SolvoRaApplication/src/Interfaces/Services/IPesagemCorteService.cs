/*
 * Declares property-scoped reads of PesagemCorte, as a DatesLancamentosDto list or as entries for
 * one datPesagem. Update and delete work by record id, and delete also records the acting user.
 */
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.ProdutivoBovinoCorte;
using SolvoRa.Application.Requests.ProdutivoBovinoCorte;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services;

public interface IPesagemCorteService
{
    Task<List<DatesLancamentosDto>> GetPesagemLancDates(Guid idPropriedade);
    Task<List<CortePesagemPorDatPesagemReturnDto>> GetPesagemCortePorDatPesagem(Guid idPropriedade, DateTime datPesagem);
    /// <summary>
    /// Update accepts and returns the same CortePesagemRequestDto type.
    /// </summary>
    Task<CortePesagemRequestDto> UpdatePesagemCortePorDatPesagem(Guid id, CortePesagemRequestDto dto);
    Task DeletePesagemCortePorDatPesagem(Guid id, Guid userId);

}
