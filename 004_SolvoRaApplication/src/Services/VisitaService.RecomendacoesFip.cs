/*
 * Reads FIP recommendations for one property in two shapes. Both methods first look up the
 * property's technician record by the given id, then query recommendations read-only by that
 * record's property code and map the rows with Mapster. GetRecomendacaoAsync leaves out
 * soft-deleted rows and adds a disabled flag. GetVisitaRecomendacaoAsync returns every row for the
 * property, newest first.
 */
using System.Linq.Expressions;

using SolvoRa.Application.Dtos.Fip;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Fip;

using Mapster;

using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

/// <inheritdoc cref="IVisitaService"/>
public partial class VisitaService : IVisitaService
{
    public async Task<List<FipRecomendacaoReturnDto>> GetRecomendacaoAsync(Guid idPropriedade)
    {
        // This lookup sits outside the try, so its exceptions reach the caller with their original
        // type.
        var propriedadeTecnico = await _propriedadeRepository.GetPropriedadeTecnico(idPropriedade);

        try
        {
            // A row is kept only when the recommendation, its area and its subgroup all have a
            // null DatExclusao. disabled is true when the status is CONCLUIDA or CANCELADA.
            var recomendacoes = await _fipRecomendacaoRepository.Entity
                .AsNoTracking()
                .Include(i => i.CodAreaNavigation)
                .Include(i => i.CodSubgrupoRecomendacaoNavigation)
                .Where(w =>
                    w.CodAreaNavigation.CodPropriedade == propriedadeTecnico.CodPropriedade &&
                    w.DatExclusao == null &&
                    w.CodAreaNavigation.DatExclusao == null &&
                    w.CodSubgrupoRecomendacaoNavigation.DatExclusao == null
                )
                .Select(s => new
                {
                    s.RowId,
                    s.CodFipRecomendacao,
                    s.CodAreaNavigation.CodFipClassificacao,
                    s.CodAreaNavigation.CodClassificacaoNavigation.DscClassificacao,
                    s.CodFipArea,
                    s.CodAreaNavigation.NmArea,
                    s.CodSubgrupoRecomendacaoNavigation.CodGrupoNavigation,
                    s.CodSubgrupoRecomendacaoNavigation.CodGrupoNavigation.NmGrupo,
                    s.CodSubgrupoRecomendacaoNavigation,
                    s.CodSubgrupoRecomendacaoNavigation.NmSubGrupo,
                    s.DatRecomendacao,
                    s.CodFipStatusRecomendacao,
                    s.CodStatusNavigation.DscStatus,
                    s.DscRecomendacao,
                    disabled = s.CodFipStatusRecomendacao == FipStatusRecomendacao.CONCLUIDA ||
                               s.CodFipStatusRecomendacao == FipStatusRecomendacao.CANCELADA
                })
                .ToListAsync();

            // Mapster copies the projected members onto the DTO by matching names.
            return recomendacoes.Adapt<List<FipRecomendacaoReturnDto>>();
        }
        catch (Exception ex)
        {
            // The new exception keeps only the message, so the original type, inner exception and
            // stack trace are dropped.
            throw new Exception(ex.Message);
        }
    }

    public async Task<List<VisitaColunaItemDto>> GetVisitaRecomendacaoAsync(Guid idPropriedade)
    {
        try
        {
            var propriedadeTecnico = await _propriedadeRepository.GetPropriedadeTecnico(idPropriedade);

            // There is no DatExclusao filter here, so soft-deleted recommendations and areas are
            // also returned, sorted by DatRecomendacao, latest first.
            var visitas = await _fipRecomendacaoRepository.Entity
                .AsNoTracking()
                .Include(t => t.CodAreaNavigation)
                .Where(w => w.CodAreaNavigation.CodPropriedade == propriedadeTecnico.CodPropriedade)
                .OrderByDescending(o => o.DatRecomendacao)
                .ToListAsync();

            return visitas.Adapt<List<VisitaColunaItemDto>>();
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }
}
