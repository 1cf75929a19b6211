/*
 * Declares cash flow queries for a property filtered by a category string, and a report whose
 * start and end dates are both nullable.
 */
using SolvoRa.Application.Dtos.FluxoCaixa;
using SolvoRa.Application.Dtos.Relatorios;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IFluxoCaixaService
    {
        Task<List<FluxoCaixaDto>> ObterFluxoCaixaPorPropriedade(Guid propriedadeId, string categoria);
        Task<ResultRelatorioDto> ObterRelatorioFluxoCaixa(Guid id, string categoria, DateTime? inicio, DateTime? fim);
    }
}
