/*
 * Declares asynchronous CRUD for PesagemOvinoCorte, with creation and every read scoped to a
 * property id.
 */
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.PesagemOvinoCorte;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services;

public interface IPesagemOvinoCorteService
{
    Task DeletePesagemOvinoCorte(Guid id, Guid userId);
    Task<CreatePesagemOvinoCorteDto> CreatePesagemOvinoCorte(Guid idPropriedade, CreatePesagemOvinoCorteDto dto);
    Task<List<DatesLancamentosDto>> GetPesagemLancDates(Guid idPropriedade);
    Task<List<PesagemOvinoCorteDto>> GetAllPesagemOvinoCorte(Guid idPropriedade);
    /// <summary>
    /// Of the three reads, only this one narrows by datPesagem; the others return the
    /// DatesLancamentosDto list or the full listing.
    /// </summary>
    Task<List<PesagemOvinoCorteDto>> PesagemOvinoCortePorDatPesagem(Guid idPropriedade, DateTime datPesagem);
    Task<UpdatePesagemOvinoCorteDto> UpdatePesagemOvinoCorte(Guid id, UpdatePesagemOvinoCorteDto dto);
}
