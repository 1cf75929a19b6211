/*
 * Builds monthly reference lists for a property from its visit records and planning entries, using
 * one planning repository whose Context also reaches the Visita set. Each method resolves the
 * given id to a property code, loads that property's non-deleted visits, and maps them to
 * ReferenciaReturnDto. GetReferencias and ReferenciaAgendadas fold each return visit into the
 * entry of the visit it follows. GetReferencias also pads the list with empty months, while
 * ReferenciaAgendadas disables dates not yet reached.
 */
using SolvoRa.Application.Dtos.Referencia;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Planejamento;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

internal class ReferenciaService : IReferenciaService
{
    private readonly IRepository<Domain.Entities.Planejamento.Planejamento> _repository;

    public ReferenciaService(IRepository<Domain.Entities.Planejamento.Planejamento> repository)
    {
        _repository = repository;
    }

    public async Task<List<ReferenciaReturnDto>> GetReferencias(Guid id, Guid? visita)
    {
        // Não nos preocupamos se veio DatReferencia = null, pois Ano/Mês serão preenchidos.

        var tecnico = await _repository.GetPropriedadeTecnico(id);

        // When GetPropriedadeTecnico finds nothing, the id itself is used as the property code.
        Guid? codPropriedade = id;
        if(tecnico is not null) codPropriedade = tecnico.CodPropriedade;


        // Deleted visits are not filtered here, so a deleted first visit still sets the
        // IsAntesPrimeiraVisita cutoff.
        var vs = await _repository.Context.Set<Domain.Entities.Common.Visita>()
                   .AsNoTracking()
                   .Where(w => w.CodPropriedade == codPropriedade && w.FlgPrimeiraVisita == true)
                   .FirstOrDefaultAsync();

        var primeiraVisita = vs;

        // A visit without DatReferencia gets the first day of its year and month, with the current
        // Brasilia year and January filling missing parts. Sorting on FLG_RETORNO last puts a
        // month's non-return visit (false) ahead of its return (true), which the merge loop relies
        // on.
        var referencias = (await _repository.Context.Set<Domain.Entities.Common.Visita>()
                                           .AsNoTracking()
                                           .Include(i => i.VisitaColunas)
                                           .Where(w => w.CodPropriedade == codPropriedade && w.DatExclusao == null)
                                           .ToListAsync())
                                           .Select(s => new ReferenciaReturnDto
                                           {
                                               COD_VISITA = s.RowId,
                                               NU_ANO_REFERENCIA = s.NumAnoReferencia,
                                               NU_MES_REFERENCIA = s.NumMesReferencia,
                                               DAT_REFERENCIA = s.DatReferencia ?? new DateTime(
                                                   s.NumAnoReferencia ?? BrasiliaTime.Now.Year,
                                                   s.NumMesReferencia ?? 1, 
                                                   1),
                                               DAT_VISITA = s.DatVisita,
                                               FLG_RETORNO = s.FlgRetorno ?? false,
                                               HAS_LANCAMENTO = s.VisitaColunas?.Count > 0,
                                               FLG_PRIMEIRA_VISITA = s.FlgPrimeiraVisita,
                                               Disabled = false,
                                           })
                                           .OrderBy(x => x.NU_ANO_REFERENCIA)
                                           .ThenBy(x => x.NU_MES_REFERENCIA)
                                           .ThenBy(x => x.FLG_RETORNO) 
                                           .ToList();


        var lista = new List<ReferenciaReturnDto>();
        // The first visit of a month becomes the entry, and a later return in that month only
        // fills DAT_RETORNO and COD_VISITA_RETORNO. A second return overwrites the first. A second
        // non-return visit, or a month whose only visit is a return, gets its own entry.
        foreach (var @ref in referencias)
        {
            // Verifica se já existe uma referência no mesmo Ano e Mês.
            var referenciaPai = lista.FirstOrDefault(w => 
                w.NU_ANO_REFERENCIA == @ref.NU_ANO_REFERENCIA && 
                w.NU_MES_REFERENCIA == @ref.NU_MES_REFERENCIA);
            
            if (referenciaPai is not null && @ref.FLG_RETORNO)
            {
                // Se achou o pai e este item é um retorno, atualiza o pai
                referenciaPai.DAT_RETORNO = @ref.DAT_VISITA;
                referenciaPai.COD_VISITA_RETORNO = @ref.COD_VISITA; // Mantendo referência do ID do retorno
            }
            else
            {
                lista.Add(@ref);
            }
        }


        // Filler months run from January 2016 through three months past the current month,
        // inclusive. In March nine years after 2016, futureDate is June, totalMonths is 9 * 12 + 5
        // = 113, and Range(0, 114) yields 114 months.
        DateTime todayDate = new(BrasiliaTime.Now.Year, BrasiliaTime.Now.Month, 1);
        DateTime start = new DateTime(2016, 1, 1);
        var futureDate = todayDate.AddMonths(3);
        int totalMonths = (futureDate.Year - start.Year) * 12 + (futureDate.Month - start.Month);
        
        // OrderByDescending buffers every filtered month before AddRange adds any, so the Any
        // check sees only the visit entries.
        lista.AddRange(Enumerable.Range(0, totalMonths + 1)
                                 .Select(offset => start.AddMonths(offset))
                                 .Where(date => !lista.Any(r => 
                                     r.NU_ANO_REFERENCIA == date.Year && 
                                     r.NU_MES_REFERENCIA == date.Month)) 
                                 .Select(date => new ReferenciaReturnDto
                                 {
                                     DAT_REFERENCIA = date,
                                     NU_ANO_REFERENCIA = date.Year,
                                     NU_MES_REFERENCIA = date.Month
                                 })
                                 .OrderByDescending(o => o.DAT_REFERENCIA));

        // Only the listed fields are copied, so year, month and FLG_RETORNO come back at their
        // defaults. A row is before the first visit when its date precedes the first day of that
        // visit's month; a first visit without a year gives year 1, so nothing qualifies. Rows
        // with a DAT_VISITA are disabled, so filler months stay enabled.
        return lista
              .Select(r => new ReferenciaReturnDto
              {
                  COD_VISITA = r.COD_VISITA,
                  COD_VISITA_RETORNO = r.COD_VISITA_RETORNO,
                  DAT_REFERENCIA = r.DAT_REFERENCIA,
                  DAT_VISITA = r.DAT_VISITA,
                  DAT_RETORNO = r.DAT_RETORNO,
                  FLG_PRIMEIRA_VISITA = r.FLG_PRIMEIRA_VISITA,
                  IsAntesPrimeiraVisita = primeiraVisita != null && 
                                          r.DAT_REFERENCIA is not null && 
                                          r.DAT_REFERENCIA.Value < new DateTime(primeiraVisita.NumAnoReferencia ?? DateTime.MinValue.Year, primeiraVisita.NumMesReferencia ?? 1, 1),
                  HAS_LANCAMENTO = r.HAS_LANCAMENTO,
                  Disabled = r.DAT_VISITA.HasValue, 
              })
              .OrderByDescending(o => o.DAT_REFERENCIA)
              .ToList();
    }


    public async Task<List<ReferenciaReturnDto>> GetReferenciasPlanejamento(Guid codPropriedade)
    {

        var propriedadeTecnicoId = await _repository
            .GetPropriedadeTecnicoId(codPropriedade);

        var planejamento = await _repository
            .Entity.Where(f =>
                f.CodPropriedade == propriedadeTecnicoId &&
                f.DatExclusao == null)
            .ToListAsync();

        // Only FlgResgate visits are listed. Each is hidden when a planning entry starts on the
        // same calendar day, and null dates compare as DateTime's default, so two nulls match.
        var lista = (await _repository
            .Context.Set<Domain.Entities.Common.Visita>()
            .Where(f =>
                f.CodPropriedade == propriedadeTecnicoId &&
                f.FlgResgate == true &&
                f.DatExclusao == null)
            .ToListAsync())
            .Select(s => new ReferenciaReturnDto
            {
                RowId = s.RowId,
                NU_ANO_REFERENCIA = s.NumAnoReferencia,
                NU_MES_REFERENCIA = s.NumMesReferencia,
                DAT_REFERENCIA = s.DatReferencia,
                Disabled = false,
                Visible = !planejamento.Any(w => w.DatInicial.GetValueOrDefault().Date == s.DatReferencia.GetValueOrDefault().Date)
            })
            .OrderByDescending(x => x.DAT_REFERENCIA)
            .ToList();

        // A plan whose DatInicial matches no row exactly, time included, is appended after the
        // sorted rows as a disabled, hidden row with only year and month. A null DatInicial gives
        // year 1, month 1. Appended rows lack DAT_REFERENCIA, so two plans with the same non-null
        // start each add a row.
        foreach (var pl in planejamento)
        {
            if (!lista.Any(w => w.DAT_REFERENCIA == pl.DatInicial))
                lista.Add(new ReferenciaReturnDto
                {
                    NU_ANO_REFERENCIA = pl.DatInicial.GetValueOrDefault().Year,
                    NU_MES_REFERENCIA = pl.DatInicial.GetValueOrDefault().Month,
                    Disabled = true,
                    Visible = false
                });
        }
        
        return lista;
    }

    public async Task<List<ReferenciaReturnDto>> ReferenciaAgendadas(Guid idPropriedade)
    {
        var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

        // FlgResgate visits are excluded, while null or false pass. Rows are ordered newest
        // DAT_REFERENCIA first.
        var referencias = (await _repository.Context.Set<Domain.Entities.Common.Visita>().AsNoTracking()
                           .Where(f => f.CodPropriedade == propriedadeTecnicoId && f.DatExclusao == null && f.FlgResgate != true)
                           .Select(s => new ReferenciaReturnDto
                           {
                               RowId = s.RowId,
                               COD_VISITA = s.RowId,
                               NU_ANO_REFERENCIA = s.NumAnoReferencia,
                               NU_MES_REFERENCIA = s.NumMesReferencia,
                               DAT_VISITA = s.DatVisita,
                               DAT_REFERENCIA = s.DatReferencia,
                               FLG_RETORNO = s.FlgRetorno != null && s.FlgRetorno.Value,
                               Disabled = false
                           })
                           .ToListAsync()).OrderByDescending(o => o.DAT_REFERENCIA).ToList();

        var lista = new List<ReferenciaReturnDto>();
        // Entries match on the full DAT_REFERENCIA value, not year and month. The sort does not
        // order visits that share a date, so a return that comes before its parent is kept as its
        // own entry.
        foreach (var @ref in referencias)
        {
            var referenciaPai = lista.FirstOrDefault(w => w.DAT_REFERENCIA == @ref.DAT_REFERENCIA);
            
            if (referenciaPai is not null && @ref.FLG_RETORNO)
            {
                referenciaPai.DAT_RETORNO = @ref.DAT_VISITA;
                referenciaPai.COD_VISITA_RETORNO = @ref.COD_VISITA;
            }
            else
            {
                lista.Add(@ref);
            }
        }

        lista = lista.OrderByDescending(o => o.DAT_REFERENCIA).ToList();
        
        foreach (var referencia in lista)
        {
            // Dates from now onward in Brasilia time are disabled. A null DAT_REFERENCIA compares
            // false and stays enabled.
            if(referencia.DAT_REFERENCIA >= BrasiliaTime.Now)
                referencia.Disabled = true;
        }

        return lista;
    }
}
