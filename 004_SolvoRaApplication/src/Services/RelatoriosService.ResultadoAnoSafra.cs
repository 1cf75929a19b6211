/*
 * Builds the yearly production report rows for one property and safra. Stored
 * GardatixResultadoAnoSafra results come first and are flagged as saved. Each active plot-crop
 * link in that safra that has no stored result then gets an unsaved placeholder row, so every crop
 * appears once, ready for a production value to be entered.
 */
using SolvoRa.Application.Dtos.AgriculturaAnual;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.AgriculturaAnual;
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

internal partial class RelatoriosService : IRelatoriosService
{
    /// <summary>
    /// The id argument is not passed on; the work is done by
    /// ListarGardatixResultadoAnoSafraOldAsync, whose two arguments come in the reverse order.
    /// </summary>
    public Task<List<GardatixResultadoAnoSafraReturnDto>> ResultadosAnoSafra(Guid codPropriedade, int id, Guid codSafra) =>
        ListarGardatixResultadoAnoSafraOldAsync(codSafra, codPropriedade);

    public async Task<List<GardatixResultadoAnoSafraReturnDto>> ListarGardatixResultadoAnoSafraOldAsync(
        Guid codSafra,
        Guid codPropriedade
    )
    {
        // The property key is resolved through the repository; Guid.Empty means nothing was found,
        // and the method stops with an exception.
        var propriedade = await _repository.GetPropriedadeTecnicoId(codPropriedade);
        if (propriedade == Guid.Empty)
            throw new Exception("Propriedade não encontrada!");

        // Loads the results for this safra, skipping any row whose result, plot-crop link or plot
        // carries a deletion date. The crop and plot are eagerly loaded because the DTOs read
        // their names.
        var prod = await _repository.Context.Set<GardatixResultadoAnoSafra>()
            .Include(i => i.CodTalhaoCulturaNavigation.CodCulturaNavigation)
            .Include(i => i.CodTalhaoCulturaNavigation.CodTalhaoNavigation)
            .Where(w =>
                w.CodTalhaoCulturaNavigation.CodTalhaoNavigation.CodPropriedade == propriedade &&
                w.CodSafra.ToString().ToUpper() == codSafra.ToString().ToUpper() &&
                w.DatExclusao == null &&
                w.CodTalhaoCulturaNavigation.DatExclusao == null &&
                w.CodTalhaoCulturaNavigation.CodTalhaoNavigation.DatExclusao == null
            )
            .ToListAsync();
        
        // Candidate links are limited to plots that have a parent plot and to links that have an
        // order and a status set.
        var cults = await _repository.Context.Set<TalhaoCultura>()
            .Include(x => x.CodTalhaoNavigation)
            .Include(x => x.CodCulturaNavigation)
            .Where(w =>
                w.CodTalhaoNavigation.CodPropriedade == propriedade &&
                w.CodTalhaoNavigation.CodTalhaoPai!=null &&
                w.CodSafra!=null &&
                w.DatExclusao == null &&
                w.CodTalhaoNavigation.DatExclusao == null &&
                w.OrdemCultura != null &&
                w.StatusCultura != null
                
            ).Where(w => w.CodSafra == codSafra)
            .ToListAsync();
        
        var retorno = new List<GardatixResultadoAnoSafraReturnDto>();

        foreach (var p in prod)
        {
            var exist = new GardatixResultadoAnoSafraReturnDto()
            {
                RowId = p.RowId,
                COD_SAFRA = p.CodSafra,
                COD_TALHAO_CULTURA = p.CodTalhaoCultura,
                NU_PRODUCAO = p.NuProducao,
                NM_TALHAO_CULTURA = p.CodTalhaoCulturaNavigation.NmSafraCultura,
                NM_TALHAO = p.CodTalhaoCulturaNavigation.CodTalhaoNavigation.NmTalhao,
                NM_CULTURA = p.CodTalhaoCulturaNavigation.CodCulturaNavigation.NmCultura,
                DAT_ATIVACAO = p.CodTalhaoCulturaNavigation.DatAtivacao,
                DAT_INATIVACAO = p.CodTalhaoCulturaNavigation.DatInativacao,
                IsSaved = true
            };
            retorno.Add(exist);
        }

        foreach (var cultura in cults)
        {
            // A link gets a placeholder only if no loaded result points at it. For example, with
            // results for links A and B and candidates A, B and C, only C is added.
            if (prod.Where(w => w.CodTalhaoCultura == cultura.RowId).FirstOrDefault() == null)
            {
                var novo = new GardatixResultadoAnoSafraReturnDto()
                {
                    COD_TALHAO_CULTURA = cultura?.RowId,
                    RowId = Guid.NewGuid(),
                    COD_SAFRA = cultura.CodSafra,
                    NM_TALHAO = cultura.CodTalhaoNavigation.NmTalhao,
                    NM_CULTURA = cultura.CodCulturaNavigation.NmCultura,
                    NM_TALHAO_CULTURA = cultura.NmSafraCultura,
                    DAT_ATIVACAO = cultura.DatAtivacao,
                    DAT_INATIVACAO = cultura.DatInativacao,
                    IsSaved = false
                };
                retorno.Add(novo);
            }
        }

        return retorno;
    }
}
