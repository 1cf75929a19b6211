/*
 * Declares asynchronous CRUD for OvLeiteMotivoMovimentacao. Creation takes a property id but the
 * listing has no parameters, and delete carries the acting user's id.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolvoRa.Application.Interfaces.Services
{
    public interface IOvLeiteMotivoMovimentacaoService
    {
        Task DeleteOvLeiteMotivoMovimentacao(Guid id, Guid userId);
        Task<CreateOvLeiteMotivoMovimentacaoDto> CreateOvLeiteMotivoMovimentacao(Guid idPropriedade, CreateOvLeiteMotivoMovimentacaoDto dto);
        Task<List<OvLeiteMotivoMovimentacaoDto>> GetAllOvLeiteMotivoMovimentacao();
        Task<UpdateOvLeiteMotivoMovimentacaoDto> UpdateOvLeiteMotivoMovimentacao(Guid id, UpdateOvLeiteMotivoMovimentacaoDto dto);
    }
}
