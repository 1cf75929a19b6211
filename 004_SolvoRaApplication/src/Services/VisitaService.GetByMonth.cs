/*
 * Loads every non-deleted visit whose visit date falls in the requested month and year, together
 * with its producer, activity, project, property location and column records. Each visit is then
 * enriched with further queries: the property's current technician link, the date of its paired
 * main or return visit, and whether any entries exist. The list is re-sorted by day and visit
 * order and mapped to DTOs.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using MapsterMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.Tokens;
using System.Collections.Generic;

namespace SolvoRa.Application.Services;

public partial class VisitaService : IVisitaService
{
    public async Task<List<VisitaByMonthReturnDto>> GetByMonth(DateTime dateTime)
    {
        // AsNoTracking means the values assigned to these entities later are never saved; they
        // only shape the returned DTOs. Only month and year of the argument are compared, so any
        // day within a month returns that whole month.
        var entities = await _repository.Entity
            .Include(x => x.VisitaColunas)
            .AsNoTracking()
            .Include(x => x.CodProdutorNavigation)
                .ThenInclude(u => u.Usuario1Navigation)
            .Include(x => x.CodAtividadeNavigation)
            .Include(x => x.CodProjetoNavigation)
            .Include(x => x.CodPropriedadeNavigation)
                .ThenInclude(x => x.CodMunicipioNavigation)
            .Include(x => x.CodPropriedadeNavigation)
                .ThenInclude(x => x.NumUFNavigation)
            .Include(x => x.CodAtividadeNavigation)
            .Where(x => x.DatVisita != null
            && x.DatVisita.Value.Month == dateTime.Month
            && x.DatVisita.Value.Year == dateTime.Year
            && x.DatExclusao == null)
            .OrderBy(o => o.DatVisita)
            .ToListAsync();

        // Each visit can trigger up to four more database queries, so the cost grows with the
        // number of visits in the month.
        foreach (var entity in entities)
        {
            var codPropriedade = entity.CodPropriedade;
            // Dropping the time part lets the final sort group visits by calendar day.
            entity.DatVisita = entity.DatVisita.Value.Date;

            // Takes the first non-deleted technician link for the property whose end date is
            // absent or later than today; no ordering is applied, so if several match, which one
            // is taken is not fixed.
            var colaborador = await _repository.Context.Set<PropriedadeTecnico>().AsNoTracking()
                .FirstOrDefaultAsync(x => (x.DatTermino == null || x.DatTermino > DateTime.Today) && x.DatExclusao == null && x.CodPropriedade == (Guid?)codPropriedade);
            
            if (colaborador != null)
            {
                entity.CodPropriedadeTecnico = colaborador.RowId;
            }

            // A return visit looks up a non-return visit with the same property, activity, and
            // reference month and year. A null DatReferencia on the current visit falls back to
            // the default date, month 1 of year 1.
            entity.VisitaPrincipal = entity.FlgRetorno == true ? _repository.Entity.AsNoTracking().Where(w => w.DatReferencia != null && w.DatReferencia.Value.Month == entity.DatReferencia.GetValueOrDefault().Month && w.DatReferencia.Value.Year == entity.DatReferencia.GetValueOrDefault().Year && w.CodPropriedade == entity.CodPropriedade && w.CodAtividade == entity.CodAtividade && (w.FlgRetorno == false || w.FlgRetorno == null)).Select(vsPrincipal => new
            {
                vsPrincipal.DatVisita
            }).FirstOrDefault() : null;
            // The mirror case: a main visit, with the flag false or null, looks up its return
            // visit using the same matching rules.
            entity.VisitaRetorno = entity.FlgRetorno == false || entity.FlgRetorno == null ? _repository.Entity.AsNoTracking().Where(w => w.DatReferencia != null && w.DatReferencia.Value.Month == entity.DatReferencia.GetValueOrDefault().Month && w.DatReferencia.Value.Year == entity.DatReferencia.GetValueOrDefault().Year && w.CodPropriedade == entity.CodPropriedade && w.CodAtividade == entity.CodAtividade && w.FlgRetorno == true).Select(vsPrincipal => new
            {
                vsPrincipal.DatVisita
            }).FirstOrDefault() : null;

            // True when the visit has a non-deleted column, a check-in, or a non-deleted
            // recommendation or indicator; short-circuiting skips the two count queries once an
            // earlier condition holds.
            entity.IsLancamentos = (entity.VisitaColunas.Any(w => w.DatExclusao == null) || entity.DatCheckin != null || _repository.Context.Set<RelVisitaRecomendacao>().AsNoTracking().Where(w => w.CodVisita == entity.RowId && w.DatExclusao == null).Count() > 0 || _repository.Context.Set<RelVisitaIndicador>().AsNoTracking().Where(w => w.CodVisita == entity.RowId && w.DatExclusao == null).Count() > 0) ? true : false;
        }

        // Within one day, visits follow NuOrdemVisita rather than their time of day.
        return entities.OrderBy(x => Convert.ToDateTime(x.DatVisita).Date).ThenBy(x => x.NuOrdemVisita).ToList().Adapt<List<VisitaByMonthReturnDto>>();
    }
}
