/*
 * Declares the asynchronous contract for MovimentacaoTalhao records. Creation is scoped to a
 * property id, the query is keyed by a plot code, and deletion carries the acting user's id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.MovimentacaoTalhao;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Requests.Talhao;

namespace SolvoRa.Application.Interfaces.Services;

public interface IMovimentacaoTalhaoService
{
    Task DeleteMovimentacaoTalhao(Guid id, Guid userId);
    Task<CreateMovimentacaoTalhaoDto> CreateMovimentacaoTalhao(Guid idPropriedade, CreateMovimentacaoTalhaoDto dto);
    Task<List<GardatixMovimentacaoTalhaoDto>> MovimentacaoTalhaoByTalhaoAgriculturaAnual(Guid codTalhao);
    /// <summary>
    /// The input and output types differ here: the update takes an UpdateMovimentacaoTalhaoRequest
    /// and returns an UpdateMovimentacaoTalhaoDto.
    /// </summary>
    Task<UpdateMovimentacaoTalhaoDto> UpdateMovimentacaoTalhao(Guid id, UpdateMovimentacaoTalhaoRequest dto);
}
