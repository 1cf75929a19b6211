/*
 * Produces the grid column definitions for one item of a property as DxColumnDto objects.
 * GetColunasPorItem loads the property's technical record and counts its harvest activities. It
 * then queries the columns tied to the property and item through the column repository, keeps
 * those whose subgroup holds the item, and projects each one with consistency limits, bound field
 * path, formula, editability and a required flag.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

public class ColunaPorItemService : IColunaPorItemService
{
    private readonly IRepository<SolvoRa.Domain.Entities.Common.Coluna> _colunaRepository;
    private readonly IRepository<SolvoRa.Domain.Entities.Propriedade.Propriedade> _propriedadeRepository;
    private readonly IRepository<PropriedadeAtividade> _propriedadeAtividadeRepository;

    public ColunaPorItemService(IRepository<SolvoRa.Domain.Entities.Common.Coluna> colunaRepository,
                                IRepository<SolvoRa.Domain.Entities.Propriedade.Propriedade> propriedadeRepository,
                                IRepository<PropriedadeAtividade> propriedadeAtividadeRepository)
    {
        _colunaRepository = colunaRepository;
        _propriedadeRepository = propriedadeRepository;
        _propriedadeAtividadeRepository = propriedadeAtividadeRepository;
    }

    /// <summary>
    /// Required is true for every column except DATA_DESATIVACAO when the property's activity
    /// equals one fixed GUID. Otherwise it is true only for _ATIVIDADE and the activation-date
    /// columns. AllowEditing is false for calculated columns.
    /// </summary>
    public async Task<List<DxColumnDto>> GetColunasPorItem(Guid itemId, Guid idPropriedade)
    {
        try
        {
            var propriedadeTecnico = await _propriedadeRepository.GetPropriedadeTecnico(idPropriedade);

            // Number of distinct non-excluded property activities whose activity has FlgSafra set;
            // Distinct runs in memory after ToList. Below, only whether it is zero matters.
            var atividades = _propriedadeAtividadeRepository.Entity.AsNoTracking()
                                                                   .Include(x => x.CodAtividadeNavigation)
                                                                   .Where(w => w.CodPropriedade == propriedadeTecnico.CodPropriedade 
                                                                              && w.DatExclusao == null
                                                                              && w.CodAtividadeNavigation != null
                                                                              && w.CodAtividadeNavigation.FlgSafra == true)
                                                                   .Select(s => s.CodAtividade).ToList().Distinct().Count();


            // A technical record with no linked property yields an empty list; this check runs
            // after the activity count query.
            if (propriedadeTecnico.CodPropriedadeNavigation == null)
                return new List<DxColumnDto>();

            // Because && binds tighter than ||, a column passes when its subgroup holds the item
            // and either the property has harvest activities or the column code is not SAFRA.
            // Limits come from the first consistency entry for the item, with a missing value
            // becoming 0, and are null when no entry exists. DataField is only set for columns
            // without a formula but with a name; CoColuna null and NomColuna "Peso Vivo" give
            // "COLUNAS.Peso_Vivo.Value".
            return _colunaRepository.GetQueryableColunasByPropriedadeItem((Guid)propriedadeTecnico.CodPropriedadeNavigation.RowId, itemId)
                                    .Where(f => f.CodSubGrupoNavigation != null && f.CodSubGrupoNavigation.Items.Any(w => w.RowId == itemId) && f.CoColuna != "SAFRA" && atividades == 0
                                             || f.CodSubGrupoNavigation != null && f.CodSubGrupoNavigation.Items.Any(w => w.RowId == itemId) && atividades > 0)
                                    .Select(s => new DxColumnDto()
                                    {
                                        Vlr_minimo = (s.AnaliseConsistencia.Any(w => w.CodItem == itemId) ? s.AnaliseConsistencia.First(w => w.CodItem == itemId).VlrMinimo ?? 0 : null),
                                        Vlr_maximo = (s.AnaliseConsistencia.Any(w => w.CodItem == itemId) ? s.AnaliseConsistencia.First(w => w.CodItem == itemId).VlrMaximo ?? 0 : null),
                                        Coluna = s.RowId,
                                        CoColuna = s.CoColuna,
                                        Item = itemId,
                                        VisibleIndex = s.NumOrdem ?? 0,
                                        Caption = s.NomColuna,
                                        DataField = string.IsNullOrEmpty(s.DscFormula) && !string.IsNullOrEmpty(s.NomColuna) ? $"COLUNAS.{s.CoColuna ?? s.NomColuna.Replace(" ", "_")}.Value" : null,
                                        Type = s.CodTipoColuna ?? Guid.Empty,
                                        Formula = s.DscFormula ?? string.Empty,
                                        AllowEditing = !s.FlgColunaCalculada,
                                        Required = ((propriedadeTecnico.CodAtividade == new Guid("250D99DF-E2BB-4FF5-BB50-E4D6D6FCA163") && s.CoColuna != "DATA_DESATIVACAO") || (s.CoColuna == "_ATIVIDADE" || s.CoColuna == "DATA_DE_ATIVACAO" || s.CoColuna == "DATA_DA_ATIVACAO" || s.CoColuna == "DATA_ATIVACAO"))
                                    }).ToList();
        }
        catch (Exception ex)
        {
            // Rethrows as a plain Exception carrying only the message, so the original exception
            // type and stack trace do not reach the caller.
            throw new Exception(ex.Message);
        }
    }
}
