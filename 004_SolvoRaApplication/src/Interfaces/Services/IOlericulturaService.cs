/*
 * Declares parameterless asynchronous lookups for the Ole lists, plus one filtered query and one
 * create call for OleVenda.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.Olericultura;

namespace SolvoRa.Application.Interfaces.Services;

public interface IOlericulturaService
{

    Task<List<OleTipoHortalicaDto>> GetOleTipoHortalica();
    Task<List<OleHortalicaDto>> GetOleHortalica();
    Task<List<OleHorUndMedidaDto>> GetOleHorUndMedida();
    Task<List<OleVendaDto>> GetOleVenda();
    Task<List<OleVndVisColDto>> GetOleVndVisCol();
    /// <summary>
    /// Filters OleVenda records by a caller-supplied IList of listVisitaColuna ids, so it accepts
    /// arrays or lists alike.
    /// </summary>
    Task<List<OleVendaDto>> OleVendaGetByVisitasColunas(IList<Guid> listVisitaColuna);
    /// <summary>
    /// Unlike the getters, creation is attributed to a user id and returns the same OleVendaTelaDto
    /// type it accepts.
    /// </summary>
    Task<OleVendaTelaDto> CreateOleVenda(OleVendaTelaDto dto, Guid userId);


}
