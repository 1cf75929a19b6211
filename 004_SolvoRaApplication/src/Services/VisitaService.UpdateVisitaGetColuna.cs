/*
 * Updates a visit record inside a database transaction and keeps each calendar day's visit order
 * numbers consistent, deletes visits through the repository, and reads the saved column values of
 * visits for a property and item. UpdateVisita copies the DTO onto the tracked entity and then, if
 * the order or date changed, either swaps order numbers with a clashing visit or renumbers the
 * target day before saving. GetVisitaColuna resolves an active technician–property link, loads
 * grouped rows through GetByPropriedadeItem, overlays saved values and unread-comment flags on
 * them, and appends rows of detail items linked to the technician's activity.
 */
using System.Data;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.TabelasRateio;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

public partial class VisitaService : IVisitaService
{
    #region Commands

    /// <summary>
    /// Returns false without writing when the route id and DTO id differ or no visit matches;
    /// otherwise returns true after commit.
    /// </summary>
    public async Task<bool> UpdateVisita(Guid id, UpdateVisitaDto dto)
    {
        // One transaction covers the edited visit and any other visits whose order numbers are
        // changed below, so they commit or roll back together.
        using var transaction = await _repository.Context.Database.BeginTransactionAsync();

        try
        {
            
            if (id != dto.RowId)
                return false;

            var entity =
                await _repository.Entity.FirstOrDefaultAsync(x => x.RowId == id);

            if (entity is null)
                return false;

            // These are captured before the assignments below overwrite them, because the conflict
            // check and the swap branch need the stored order and date.
            var originalOrder = entity.NuOrdemVisita;
            var originalDatVisita = entity.DatVisita;
            
            entity.CodUsuarioAlteracao = dto.User;
            entity.DatAlteracao = BrasiliaTime.Now;
            entity.DatReferencia = dto.DatReferencia;
            entity.DatVisita = dto.DatVisita;
            entity.DatTerminoVisita = dto.DatTerminoVisita;
            entity.DatFinalizacaoVisita = dto.DatFinalizacaoVisita;
            entity.FlgColetaDados = dto.FlgColetaDados;
            entity.FlgRetorno = dto.FlgRetorno;
            entity.FlgPrimeiraVisita = dto.FlgPrimeiraVisita;
            entity.FlgAnaliseConsistencia = dto.FlgAnaliseConsistencia;
            entity.FlgAnaliseVisitas = dto.FlgAnaliseVisitas;
            entity.FlgImportado = dto.FlgImportado;
            entity.FlgResgate = dto.FlgResgate;
            entity.FlgOrigem = dto.FlgOrigem;
            entity.NuOrdemVisita = dto.NuOrdemVisita;
            entity.DscObservacao = dto.DscObservacao;
            entity.DscTecnica = dto.DscTecnica;
            entity.DscGerencial = dto.DscGerencial;
            entity.NumHorasConsultoria = dto.NumHorasConsultoria;
            entity.CodAtividade = dto.CodAtividade;
            entity.CodPropriedade = dto.CodPropriedade;
            entity.CodProjeto = dto.CodProjeto;
            entity.CodProdutor = dto.CodProdutor;
            entity.CodSituacaoVisita = dto.CodSituacaoVisita;
            entity.CodSituacaoRelVisita = dto.CodSituacaoRelVisita;
            // A null DatReferencia becomes the default DateTime here, giving month 1 and year 1.
            entity.NumMesReferencia = dto.DatReferencia.GetValueOrDefault().Month;
            entity.NumAnoReferencia = dto.DatReferencia.GetValueOrDefault().Year;
            entity.DatCheckin = dto.DatCheckin;
            entity.DatCheckout = dto.DatCheckout;
            entity.NuLatCheckin = dto.NuLatCheckin;
            entity.NuLngCheckin = dto.NuLngCheckin;
            entity.NuLatCheckout = dto.NuLatCheckout;
            entity.NuLngCheckout = dto.NuLngCheckout;
            entity.NumKm = dto.NumKm;
            entity.Turno = dto.Turno;

            // The conflict logic runs only when the order number or the visit date changed.
            if (dto.NuOrdemVisita != originalOrder || dto.DatVisita != originalDatVisita)
            {
                // Looks for a different visit on the same calendar day with the requested order
                // number; when dto.DatVisita is null the predicate is false for every row, so no
                // conflict is found.
                var visitaConflito = await _repository.Entity.FirstOrDefaultAsync(x =>
                    x.NuOrdemVisita == dto.NuOrdemVisita &&
                    x.DatVisita.HasValue &&
                    dto.DatVisita.HasValue &&
                    x.DatVisita.Value.Year == dto.DatVisita.Value.Year &&
                    x.DatVisita.Value.Month == dto.DatVisita.Value.Month &&
                    x.DatVisita.Value.Day == dto.DatVisita.Value.Day &&
                    x.RowId != id);

                if (visitaConflito is not null)
                {
                    // Same-day reorder: the clashing visit takes the edited visit's former number,
                    // so visits at 1 and 2 with the first moved to 2 end as 2 and 1.
                    if (originalDatVisita.HasValue &&
                        visitaConflito.DatVisita.HasValue &&
                        originalDatVisita.Value.Date == visitaConflito.DatVisita.Value.Date)
                    {
                        visitaConflito.NuOrdemVisita = originalOrder;
                        visitaConflito.DatAlteracao = BrasiliaTime.Now;
                        // Context.Update marks every property of the clashing visit as modified so
                        // SaveChangesAsync writes it.
                        _repository.Context.Update(visitaConflito);
                    }
                    else
                    {
                        // Move to another day: the target day's visits, as stored in the database,
                        // are renumbered 1..n in their existing order; orders 2, 5 and 7 become 1,
                        // 2 and 3.
                        var visitasDoDia = await _repository.Entity
                            .Where(x => x.DatVisita.HasValue &&
                                        x.DatVisita.Value.Year == dto.DatVisita.GetValueOrDefault().Year &&
                                        x.DatVisita.Value.Month == dto.DatVisita.GetValueOrDefault().Month &&
                                        x.DatVisita.Value.Day == dto.DatVisita.GetValueOrDefault().Day)
                            .OrderBy(x => x.NuOrdemVisita)
                            .ToListAsync();

                        int ordem = 1;
                        foreach (var visita in visitasDoDia)
                        {
                            visita.NuOrdemVisita = ordem;
                            ordem++;
                        }

                        // The edited visit is placed after them, so with three visits it gets 4,
                        // whatever order number the DTO asked for.
                        entity.NuOrdemVisita = visitasDoDia.Count + 1;
                    }
                }
            }

            _repository.Context.Update(entity);

            // The renumbered visits are tracked, so this single save writes them together with the
            // edited visit.
            await _repository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
            
            return true;
        }
        catch (Exception e)
        {
            // Only the message is carried into the new exception; the original exception type and
            // stack trace are not passed on.
            await transaction.RollbackAsync();
            throw new Exception(e.Message);
        }
    }

    /// <summary>
    /// Passes the acting user's id to the repository and returns its result unchanged.
    /// </summary>
    public async Task<bool> Delete(Guid id, Guid userId)
    {
        return await _repository.Delete(id, userId);
    }

    #endregion

    #region Query

    /// <summary>
    /// With no parseable ids in vsId, the result is every grouped row of the principal item for the
    /// property; with ids, it is the filtered rows enriched with saved values plus rows of linked
    /// detail items, sorted.
    /// </summary>
    public async Task<List<VisitaColunaItemDto>> GetVisitaColuna(Guid codPropriedadeTecnico,
        Guid codItem, List<string>? vsId = null, Guid? codVisita = null)
    {
        List<VisitaColunaItemDto> list = [];

        try
        {
            // The link counts as active when it has no end date or ends after today; the property
            // is loaded alongside it.
            var propriedadeTecnico = await _repository.Context.Set<PropriedadeTecnico>().AsNoTracking()
                                        .Include(x => x.CodPropriedadeNavigation)
                                        .FirstOrDefaultAsync(w => w.RowId == codPropriedadeTecnico &&
                                                                  (w.DatTermino == null || w.DatTermino > DateTime.Today));


            // An unknown or ended link, or one without a property, yields an empty list rather
            // than an error.
            if (propriedadeTecnico is null) return [];
            
            var propriedade = propriedadeTecnico.CodPropriedadeNavigation;
            
            if (propriedade is null) return [];

            var rowidVisitaColuna = new List<Guid>();
            
              // Strings that are not valid GUIDs are dropped silently; a list like ["abc"] leaves
              // no ids and falls through to the unfiltered branch.
              if (vsId is not null)
              {
                  foreach (var stringvsId in vsId)
                  {
                      Guid value;
                      if (Guid.TryParse(stringvsId, out value))
                      {
                          rowidVisitaColuna.Add(value);
                      }
                  } 
              }
            
            if (rowidVisitaColuna.Count > 0)
            {
                // Obtém os códigos de atividade da propriedade
                var atividades = await _repository.Context.Set<PropriedadeAtividade>()
                    .AsNoTracking()
                    .Include(x => x.CodAtividadeNavigation)
                    .Where(w => w.CodPropriedade == propriedade.RowId &&
                                w.DatExclusao == null &&
                                w.CodAtividadeNavigation != null &&
                                w.CodAtividadeNavigation.FlgSafra == true)
                    .Select(s => s.CodAtividade)
                    .ToListAsync();

                // A stored row matches an id when its CodVisitaColunaOri equals it, or, if that is
                // null, its own RowId does.
                list = await GetByPropriedadeItem(propriedade.RowId, codItem, codVisita, rowidVisitaColuna);

                // One extra query per grouped visit loads its non-deleted saved rows with column
                // and observations.
                foreach (var visitaColunaItemDto in list)
                {
                    var visitaColuna = await _repository.Context.Set<VisitaColuna>()
                        .AsNoTracking()
                        .Include(i => i.CodColunaNavigation)
                        .Include(i => i.VisitaObservacaos).Where(w => w.CodVisita == visitaColunaItemDto.COD_VISITA &&
                                                                      w.CodItem == codItem &&
                                                                      w.CodPropriedade == propriedade.RowId &&
                                                                      w.DatExclusao == null).ToListAsync();
                    
                    // Preenche apenas os registros de VisitaColuna se existirem
                    if (visitaColuna.Count != 0)
                    {
                        // Filtra visitaColuna para garantir que a coluna "SAFRA" seja incluída apenas se houver
                        // atividades em codigosAtividade
                        foreach (var saveFile in visitaColuna)
                        {
                            // A SAFRA column is skipped only when the property has no active
                            // activity flagged as safra.
                            if (atividades.Count == 0 && saveFile.CodColunaNavigation is not null && saveFile.CodColunaNavigation.CoColuna == "SAFRA")
                                continue;
                            
                            // These are overwritten for each saved row, so the last row not
                            // skipped decides the DTO's RowId and COD_RATEIO.
                            visitaColunaItemDto.RowId = saveFile.RowId;
                            visitaColunaItemDto.COD_RATEIO = saveFile.CodRateio; 
                            // True when someone other than the assigned technician left an unread
                            // observation on this visit and item; it runs synchronously against
                            // the database.
                            visitaColunaItemDto.FLG_OBSERVACAO_REFERENCIA = _repository.Context.Set<VisitaObservacao>()
                                .AsNoTracking()
                                .Any(a => a.DatLeitura == null && a.CodUsuario != propriedadeTecnico.CodUsuarioTecnico && a.CodVisita == visitaColunaItemDto.COD_VISITA && a.CodItem == visitaColunaItemDto.COD_ITEM);
                            
                            // TEM_RATEIO becomes true only when the referenced rateio exists; if
                            // the lookup returns null the flag keeps whatever value it already
                            // had.
                            if (saveFile.CodRateio is not null)
                            {
                                var rateio = await _rateioRepository.GetById((Guid)saveFile.CodRateio);
                                if (rateio is not null)
                                {
                                    visitaColunaItemDto.TEM_RATEIO = true;
                                }
                            }
                            else
                            {
                                visitaColunaItemDto.TEM_RATEIO = false;
                            }
                            
                            var colunas = visitaColunaItemDto.COLUNAS;
                            
                            // Without the dictionary built by GetByPropriedadeItem there is
                            // nothing to update, so the row only affects the DTO-level fields
                            // above.
                            if (colunas is null)
                                continue;
                            // The dictionary key is the column code, or the column name with
                            // spaces replaced by underscores when there is no code. The saved row
                            // replaces the entry GetByPropriedadeItem put under that key.
                            string nomePropriedade =
                                saveFile.CodColunaNavigation.CoColuna ??
                                saveFile.CodColunaNavigation.NomColuna.Replace(" ", "_");

                            // Null flags default to false, and the unread-comment flag uses the
                            // observations included with this row; SAFRA columns take the text
                            // value, others the number when present.
                            ColunaDto col = new()
                            {
                                COD_COLUNA =saveFile.CodColuna,
                                FLG_ANALISE_CONSISTENCIA = saveFile.FlgAnaliseConsistencia ?? false,
                                FLG_RESPOSTA_INCONSISTENCIA = saveFile.FlgRespostaInconsistencia ?? false,
                                FLG_TEM_COMENTARIOS_NAO_LIDOS = saveFile.VisitaObservacaos
                                    .Any(a => a.DatLeitura is null && a.CodUsuario != propriedadeTecnico.CodUsuarioTecnico),
                                FLG_EXCECAO_CONSISTENCIA = saveFile.FlgExcecaoInconsistencia ?? false,
                                RowId = saveFile.RowId,
                                Value = saveFile.NumValor != null && !saveFile.CodColunaNavigation.CoColuna.Contains("SAFRA") 
                                    ? Convert.ChangeType(saveFile.NumValor, TypeCode.Object)
                                    : Convert.ChangeType(saveFile.DscValor, TypeCode.Object)
                            };
                            
                            // The indexer replaces an existing entry or adds a new one, so it
                            // never throws on a repeated key.
                            colunas[nomePropriedade] = col;
                            
                        }
                    }
                    else
                    {
                        // A visit with no saved rows is marked unsaved and virtual and gets a
                        // fresh random RowId.
                        visitaColunaItemDto.IsSaved = false;
                        visitaColunaItemDto.RowId = Guid.NewGuid();
                        visitaColunaItemDto.FLG_VIRTUAL = true;
                    }
                }
            

                // Processa os itens relacionados
                var itensDetalhes = await _repository.Context.Set<ItemDetalhe>().AsNoTracking()
                                            .Include(i => i.CodItemNavigation)
                                            .ThenInclude(x => x!.AtividadeItems)
                                            .Where(w => w.CodItemPrincipal == codItem && w.CodItemNavigation!.AtividadeItems
                                                .Any(a => a.CodAtividade == propriedadeTecnico.CodAtividade && a.DatExclusao == null))
                                            .ToListAsync();
            
                // Detail rows use the same visit and id filters but are not enriched by the loop
                // above; the merged list is then sorted by descending priority and then by detail
                // label.
                foreach (var itemDetalhe in itensDetalhes)
                {
                    // Acumula os resultados aos já existentes
                    list = list
                        .Concat(await GetByPropriedadeItem(propriedade.RowId, itemDetalhe.CodItem, codVisita, rowidVisitaColuna)
                        ).ToList();
                }
            
                // Ordena a lista final
                list = list.OrderByDescending(o => o.PRIORIDADE_ORDENACAO)
                    .ThenBy(o => o.LABEL_DETALHE)
                    .ToList();
            }
            else
            {
                // codVisita is not passed here, so rows of every visit for the property and item
                // are returned.
                list = await GetByPropriedadeItem(propriedade.RowId, codItem);    
            }
        }
        catch (Exception e)
        {
            // As in UpdateVisita, only the message of the caught exception is rethrown.
            throw new Exception(e.Message);
        }

        return list;
    }

    /// <summary>
    /// Null codVisita or rowidVisitaColuna disables the matching filter clause, so the call with
    /// neither returns every non-deleted row for the property and item.
    /// </summary>
    private async Task<List<VisitaColunaItemDto>> GetByPropriedadeItem(Guid codPropriedade, Guid codItem, Guid? codVisita = null, List<Guid>? rowidVisitaColuna = null)
    {
        var visitaColunas = await _visitaColunaRepository.Entity.AsNoTracking()
            .Include(i => i.CodColunaNavigation)
            .Where(w => w.CodPropriedade == codPropriedade && w.CodItem == codItem && w.DatExclusao == null &&
                        (codVisita == null || w.CodVisita == codVisita) &&
                        (rowidVisitaColuna == null || rowidVisitaColuna.Contains(w.CodVisitaColunaOri ?? w.RowId)))
            .ToListAsync();

        // Rows are grouped per visit; RowId, COD_RATEIO and FLG_VERIFICADO come from the group's
        // first row. Each column is keyed by its code, or by its name with spaces turned into
        // underscores, so a name like "Area Plantada" becomes Area_Plantada; two rows of one visit
        // with the same key make ToDictionary throw. A column value is its number when set, else
        // its text.
        return visitaColunas.GroupBy(g => g.CodVisita).Select(g => new VisitaColunaItemDto
        {
            RowId = g.First().RowId,
            COD_PROPRIEDADE = codPropriedade,
            COD_VISITA = g.Key,
            COD_ITEM = codItem,
            COD_RATEIO = g.First().CodRateio,
            FLG_VERIFICADO = g.First().FlgVerificado,
            COLUNAS = g.ToDictionary(c => c.CodColunaNavigation.CoColuna ?? c.CodColunaNavigation.NomColuna.Replace(" ", "_"),
                c => new ColunaDto { COD_COLUNA = c.CodColuna, RowId = c.RowId, Value = c.NumValor != null ? c.NumValor : c.DscValor })
        }).ToList();
    }
    
    #endregion
}
