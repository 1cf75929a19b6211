/*
 * Declares async create, list, update and delete for MotivoMovimentacaoCorte records, with create
 * and list scoped to a property id and update and delete keyed by the record id.
 */
using SolvoRa.Application.Dtos.MotivoMovimentacaoCorte;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IMotivoMovimentacaoCorteService
    {
        Task DeleteMotivoMovimentacaoCorte(Guid id, Guid userId);
        Task<CreateMotivoMovimentacaoCorteDto> CreateMotivoMovimentacaoCorte(Guid idPropriedade, CreateMotivoMovimentacaoCorteDto dto);
        Task<List<MotivoMovimentacaoCorteDto>> GetAllMotivoMovimentacaoCorte(Guid idPropriedade);
        Task<UpdateMotivoMovimentacaoCorteDto> UpdateMotivoMovimentacaoCorte(Guid id, UpdateMotivoMovimentacaoCorteDto dto);
    }
}
