/*
 * Fills in the ideal value of each goal item from the property's main technician. Both blocks
 * first look up the non-deleted principal PropriedadeTecnico of idPropriedade and then walk the
 * items, which are changed in place. For a qualitative indicator, the item gets the text of that
 * technician's most recently altered recommendation. For any other indicator, it gets the latest
 * matching ValorIdeal. When there is no technician, the item gets "Não Informado". The second
 * block also copies planned and executed figures from the item's Calculo before setting the ideal.
 * Each item issues its own queries.
 */
using System.Linq.Expressions;
using SolvoRa.Application.Dtos.Meta;
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Meta;
using SolvoRa.Domain.Entities.Planejamento;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

internal partial class MetaService
{
        Expression<Func<SolvoRa.Domain.Entities.Common.Calculo.ValorIdeal, bool>> whereIdeal;
        Guid? propriedadeTecnicoId;

        /// <summary>
        /// Only the non-deleted history rows of the planning id are loaded, and the loop below
        /// updates each of them in place.
        /// </summary>
        var entities = await _metaHisRepository.Filter(x => x.DatExclusao == null && x.CodPlanejamento == id);

        /// <summary>
        /// An empty idPropriedade skips the lookup and leaves no technician, so every item falls to
        /// the "Não Informado" branch and keeps its VlrIdeal as it was.
        /// </summary>
        if (idPropriedade != Guid.Empty)
        {
            // Only a non-deleted row flagged as principal counts; when none exists
            // propriedadeTecnicoId stays null, with the same effect as an empty property id.
            var propriedadeTecnico = await _metaHisRepository.Context.Set<SolvoRa.Domain.Entities.Propriedade.PropriedadeTecnico>()
                .FirstOrDefaultAsync(p => p.CodPropriedade == idPropriedade && p.FlgPrincipal == true && p.DatExclusao == null);

            propriedadeTecnicoId = propriedadeTecnico?.RowId;
        }
        else
        {
            propriedadeTecnicoId = null;
        }
        foreach (var item in entities)
        {
            if (propriedadeTecnicoId != null)
            {
                // Qualitative indicators get a text ideal from recommendations; every other
                // indicator gets a numeric VlrIdeal.
                if (item.CodIndicador == SolvoRa.Domain.Contants.IndicadorId.Qualitativo)
                {
                    // All of the technician's recommendations are loaded, newest DatAlteracao
                    // first, and the indicator is matched in memory, so the first match is the
                    // most recently altered one. The Include supplies the recommendation text that
                    // is read below.
                    var lstRecomendacao = await _repository.Context.Set<SolvoRa.Domain.Entities.Common.RelVisitaRecomendacao>()
                        .Include(x => x.CodRecomendacaoNavigation)
                        .Include(x => x.CodRelVisitaNavigation)
                        .Where(x => x.CodTecnico == propriedadeTecnicoId)
                        .OrderByDescending(o => o.DatAlteracao)
                        .ToListAsync();

                    var primeiroVou = lstRecomendacao.FirstOrDefault(w => w.CodIndicador == item.CodIndicador);
                    if (primeiroVou != null)
                    {
                        item.DescIdeal = primeiroVou.CodRecomendacaoNavigation.DstRecomendacao.Trim();
                    }
                    else
                    {
                        // Without a matching recommendation, the text ideal is the same
                        // placeholder used when no technician exists.
                        item.DescIdeal = "Não Informado";
                    }
                }
                else
                {
                    // The lambda captures the current item, so each iteration filters on its own
                    // indicator together with the property and the technician.
                    whereIdeal = w =>
                                   w.DatExclusao == null &&
                                   w.CodPropriedade == idPropriedade &&
                                   w.CodTecnico == propriedadeTecnicoId &&
                                   w.CodIndicador == item.CodIndicador;

                    // Among the non-deleted matches, the newest DatAtualizacao wins. When there is
                    // no match, VlrIdeal keeps whatever the item already held.
                    var resultIdeal = await _repository.Context.Set<SolvoRa.Domain.Entities.Common.Calculo.ValorIdeal>()
                                                                .Where(x => x.DatExclusao == null)
                                                                .Where(whereIdeal)
                                                                .OrderByDescending(o => o.DatAtualizacao)
                                                                .FirstOrDefaultAsync();

                    if (resultIdeal != null)
                        item.VlrIdeal = resultIdeal.VlrIdeal;
                }
            }
            else
            {
                item.DescIdeal = "Não Informado";
            }
        }
        /// <summary>
        /// The technician lookup is repeated for itens with the same rules as above: an empty id or
        /// no principal row leaves propriedadeTecnicoId null.
        /// </summary>
        Expression<Func<SolvoRa.Domain.Entities.Common.Calculo.ValorIdeal, bool>> whereIdeal;
        Guid? propriedadeTecnicoId;


        if (idPropriedade != Guid.Empty)
        {
            var propriedadeTecnico = await _metaHisRepository.Context.Set<SolvoRa.Domain.Entities.Propriedade.PropriedadeTecnico>()
                .FirstOrDefaultAsync(p => p.CodPropriedade == idPropriedade && p.FlgPrincipal == true && p.DatExclusao == null);

            propriedadeTecnicoId = propriedadeTecnico?.RowId;
        }
        else
        {
            propriedadeTecnicoId = null;
        }

        foreach (var item in itens)
        {
            if (propriedadeTecnicoId != null)
            {
                // The first non-deleted Calculo whose CodMeta equals the item's RowId supplies the
                // four quantity and value figures; without one they stay unchanged. This copy runs
                // only when a principal technician was found.
                var calculo = await _metaHisRepository.Context.Set<SolvoRa.Domain.Entities.Common.Calculo.Calculo>().FirstOrDefaultAsync(x => x.CodMeta == item.RowId && x.DatExclusao == null);
                if (calculo != null)
                {
                    item.QtdExecutado = calculo.QtdExecutado;
                    item.QtdPlanejado = calculo.QtdPlanejado;
                    item.VlrExecutado = calculo.VlrExecutado;
                    item.VlrPlanejado = calculo.VlrPlanejado;
                }


                // The rest matches the earlier block, except that the text ideal goes to DscIdeal.
                if (item.CodIndicador == SolvoRa.Domain.Contants.IndicadorId.Qualitativo)
                {
                    var lstRecomendacao = await _repository.Context.Set<SolvoRa.Domain.Entities.Common.RelVisitaRecomendacao>()
                        .Include(x => x.CodRecomendacaoNavigation)
                        .Include(x => x.CodRelVisitaNavigation)
                        .Where(x => x.CodTecnico == propriedadeTecnicoId)
                        .OrderByDescending(o => o.DatAlteracao)
                        .ToListAsync();

                    var primeiroVou = lstRecomendacao.FirstOrDefault(w => w.CodIndicador == item.CodIndicador);
                    if (primeiroVou != null)
                    {
                        item.DscIdeal = primeiroVou.CodRecomendacaoNavigation.DstRecomendacao.Trim();
                    }
                    else
                    {
                        item.DscIdeal = "Não Informado";
                    }
                }
                else
                {
                    whereIdeal = w =>
                                   w.DatExclusao == null &&
                                   w.CodPropriedade == idPropriedade &&
                                   w.CodTecnico == propriedadeTecnicoId &&
                                   w.CodIndicador == item.CodIndicador;

                    var resultIdeal = await _repository.Context.Set<SolvoRa.Domain.Entities.Common.Calculo.ValorIdeal>()
                                                                .Where(x => x.DatExclusao == null)
                                                                .Where(whereIdeal)
                                                                .OrderByDescending(o => o.DatAtualizacao)
                                                                .FirstOrDefaultAsync();

                    if (resultIdeal != null)
                        item.VlrIdeal = resultIdeal.VlrIdeal;
                }
            }
            else
            {
                // Without a technician, neither the Calculo figures nor VlrIdeal are touched; only
                // the text ideal is set.
                item.DscIdeal = "Não Informado";
            }
        }
}
