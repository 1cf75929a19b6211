/*
 * Saves one row for each submitted column value of a visit item, plus a linked row for each detail
 * entry under the same column key. It can also maintain the cost-sharing header and its items, and
 * all of this runs in one database transaction. UpdateTransaction first builds every VisitaColuna
 * in memory, classing each value as numeric or text. It then checks the row ids against live rows
 * to choose between insert and in-place update. Cost-sharing items sent for deletion are
 * soft-deleted, items sent for saving are inserted or updated, and the header's quantity and
 * weighted unit price are recalculated from them. One SaveChanges writes everything before the
 * commit, and the built rows then go to the inconsistency message service.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.TabelasRateio;
using Mapster;
using MapsterMapper;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;
public partial class VisitaService : IVisitaService
{
    /// <summary>
    /// UpdateTransaction either returns the request object or throws, so callers get the same dto
    /// instance back, with RowId, FLG_VERIFICADO and COD_RATEIO possibly rewritten.
    /// </summary>
    public async Task<UpdateVisitaColunaItemDto> UpdateVisitaColuna(Guid id, UpdateVisitaColunaItemDto dto) =>
        (await UpdateTransaction(dto, id))!;

    public async Task<UpdateVisitaColunaItemDto?> UpdateTransaction(UpdateVisitaColunaItemDto dto, Guid id)
    {
        // await using disposes the transaction when the method exits. Every add and update below,
        // and the single SaveChanges, belong to it.
        await using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            // A missing row id falls back to the route id. Only if that is also empty is a fresh
            // Guid generated a few lines below.
            if (dto.RowId == default)
                dto.RowId = id;

            List<VisitaColuna> colunaTransactions = [];
            dto.FLG_VERIFICADO = false;

            dto.RowId = dto.RowId == Guid.Empty ? Guid.NewGuid() : dto.RowId;

            var myDate = BrasiliaTime.Now;
            // The current culture drives both the TryParse check and the later decimal.Parse
            // calls, since the overload used there also reads the current culture.
            var cultureInfo = CultureInfo.CurrentCulture;

            // The header is looked up only when the request names one. An unknown id leaves rateio
            // null.
            Rateio? rateio = null;
            if (dto.COD_RATEIO != null)
                rateio = await _repository.Context.Set<Rateio>().FirstOrDefaultAsync(x => x.RowId == dto.COD_RATEIO);

            // If the named header was not found, the request's COD_RATEIO is replaced with a new
            // id. The main rows and any header created below then share that new id.
            Guid rowId = Guid.NewGuid();
            if (rateio != null && dto.COD_RATEIO != null && dto.COD_RATEIO != Guid.Empty)
                rowId = dto.COD_RATEIO.Value;
            else
                dto.COD_RATEIO = rowId;

            foreach (var coluna in dto.COLUNAS!)
            {

                // rg accepts plain integers or decimals with one dot or comma, such as "12", "1,5"
                // or ".5". numericRegex accepts a negative-exponent form such as "1.5E-3".
                var rg = new Regex(@"^(?:\d*[\.,])?\d+$");
                var numericRegex = new Regex(@"^(([0-9]+[.,])?[0-9]+E-[0-9]+)$");

                var stringToDecimal = Convert.ToString(coluna.Value.Value)!.Trim();

                var isIntegerOrDecimal = rg.IsMatch(stringToDecimal) || numericRegex.IsMatch(stringToDecimal);

                // When the current culture rejects the text, dots become commas before parsing.
                // Under pt-BR, "3.14" fails TryParse, becomes "3,14" and parses to 3.14. Text
                // matching neither pattern is stored in DscValor, and NumValor stays null.
                if (isIntegerOrDecimal && !decimal.TryParse(stringToDecimal, NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, cultureInfo, out _))
                    stringToDecimal = stringToDecimal.Replace(".", ",");

                // A client-supplied row id is kept so an existing row can be matched and updated.
                // An empty id gets a new one, and that row will be inserted.
                Guid key = coluna.Value.RowId == Guid.Empty ? Guid.NewGuid() : coluna.Value.RowId;

                var visitaColuna = new VisitaColuna
                {
                    RowId = key,
                    CodVisita = dto.COD_VISITA,
                    CodItem = dto.COD_ITEM,
                    CodColuna = coluna.Value.COD_COLUNA,
                    DscValor = (!isIntegerOrDecimal) ? coluna.Value.Value?.ToString() : string.Empty,
                    NumValor = (isIntegerOrDecimal) ? decimal.Parse(stringToDecimal, NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent) : null,
                    CodPropriedade = dto.COD_PROPRIEDADE,
                    FlgVerificado = dto.FLG_VERIFICADO,
                    DatInclusao = myDate,
                    CodUsuarioInclusao = dto.User,
                    Ativo = true,
                    CodRateio = rowId,
                };

                colunaTransactions.Add(visitaColuna);

                // Each detail entry adds the value stored under the same column key. Detail rows
                // point to the main row through CodVisitaColunaOri and, unlike main rows, get no
                // CodRateio.
                foreach (var detalhe in dto.LANCAMENTO_DETALHE ?? [])
                {

                    stringToDecimal = Convert.ToString(detalhe.COLUNAS![coluna.Key].Value)!.Trim();
                    isIntegerOrDecimal = rg.IsMatch(stringToDecimal) || numericRegex.IsMatch(stringToDecimal);
                    if (isIntegerOrDecimal && !decimal.TryParse(stringToDecimal, NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, cultureInfo, out _))
                        stringToDecimal = stringToDecimal.Replace(".", ",");
                    Guid keyLancDet = detalhe.COLUNAS![coluna.Key].RowId == Guid.Empty ? Guid.NewGuid() : detalhe.COLUNAS![coluna.Key].RowId;

                    var visitaColunaDetalhe = new VisitaColuna
                    {
                        RowId = keyLancDet,
                        CodVisita = detalhe.COD_VISITA,
                        CodItem = detalhe.COD_ITEM,
                        CodColuna = detalhe.COLUNAS![coluna.Key].COD_COLUNA,
                        DscValor = (!isIntegerOrDecimal) ? (string)detalhe.COLUNAS![coluna.Key].Value! : string.Empty,
                        NumValor = (isIntegerOrDecimal) ? decimal.Parse(stringToDecimal, NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent) : null,
                        CodPropriedade = dto.COD_PROPRIEDADE,
                        CodVisitaColunaOri = visitaColuna.RowId,
                        FlgVerificado = dto.FLG_VERIFICADO,
                        DatInclusao = myDate,
                        CodUsuarioInclusao = dto.User,
                        Ativo = true,
                    };

                    colunaTransactions.Add(visitaColunaDetalhe);

                }
            }

            // Live rows with these ids are fetched in one query, so the loop can tell inserts from
            // updates without a database check for each new row.
            var rowIdsToCheck = colunaTransactions.Select(d => d.RowId).Where(r => r != Guid.Empty).Distinct().ToList();

            var rowIdsJaExistentes = new HashSet<Guid>(await _repository.Context.Set<VisitaColuna>()
                .Where(x => rowIdsToCheck.Contains(x.RowId) && x.DatExclusao == null)
                .Select(x => x.RowId)
                .ToListAsync());

            // Holds the ids added in this call, so a row id repeated in the request is inserted
            // only once.
            var rowIdsJaIncluidosNaTransacao = new HashSet<Guid>();

            // False sorts before true, so main rows are attached before the detail rows that
            // reference them. LINQ's OrderBy is stable, so each group keeps its build order.
            var registrosComCodVisitaColunaOri = colunaTransactions.OrderBy(o => o.CodVisitaColunaOri != null);

            foreach (var visitaColuna in registrosComCodVisitaColunaOri)
            {

                if (visitaColuna.RowId != Guid.Empty)
                {
                    VisitaColuna? visitaColunaOri;

                    if (rowIdsJaExistentes.Contains(visitaColuna.RowId))
                    {
                        // The existing row is loaded with tracking, so the assignments below are
                        // written by the final SaveChanges.
                        visitaColunaOri = await _repository.Context.Set<VisitaColuna>().FirstOrDefaultAsync(x => x.RowId == visitaColuna.RowId);
                    }
                    else
                    {
                        visitaColunaOri = null;
                    }

                    // The column's RowId is matched against CodColuna. Only columns flagged as not
                    // calculated are written; a calculated column, an unknown column or a null
                    // flag leaves the row unsaved.
                    var coluna = await _repository.Context.Set<Coluna>().Where(w => w.RowId == visitaColuna.CodColuna).FirstOrDefaultAsync();

                    if (visitaColunaOri == null && coluna?.FlgColunaCalculada == false)
                    {
                        if (!rowIdsJaExistentes.Contains(visitaColuna.RowId) && !rowIdsJaIncluidosNaTransacao.Contains(visitaColuna.RowId))
                        {

                            await _repository.Context.Set<VisitaColuna>().AddAsync(visitaColuna);

                            rowIdsJaIncluidosNaTransacao.Add(visitaColuna.RowId);

                        }
                    }
                    else
                    {
                        if (visitaColunaOri != null && coluna?.FlgColunaCalculada == false)
                        {
                            visitaColunaOri.DscValor = visitaColuna.DscValor;
                            visitaColunaOri.NumValor = visitaColuna.NumValor;
                            visitaColunaOri.FlgVerificado = visitaColuna.FlgVerificado;
                            visitaColunaOri.FlgExcecaoInconsistencia = false;
                            // The CodOri fields get the integer codes of the related column, item,
                            // property, situation and visit, each looked up by RowId. A missing
                            // related record makes the null-forgiving access throw, and the
                            // transaction rolls back.
                            visitaColunaOri.CodOriColuna = _repository.Context.Set<Coluna>().Where(w => w.RowId == visitaColuna.CodColuna).FirstOrDefault()!.CodColuna;
                            visitaColunaOri.CodOriItem = _repository.Context.Set<Item>().Where(w => w.RowId == visitaColuna.CodItem).FirstOrDefault()!.CodItem;
                            visitaColunaOri.CodOriPropriedade = _repository.Context.Set<Propriedade>().Where(w => w.RowId == visitaColuna.CodPropriedade).FirstOrDefault()!.CodPropriedade;
                            if (visitaColuna.CodSituacaoVisita != null)
                                visitaColunaOri.CodOriSituacaoVisita = _repository.Context.Set<SituacaoVisita>().Where(w => w.RowId == visitaColuna.CodSituacaoVisita).FirstOrDefault()!.CodSituacaoVisita;
                            visitaColunaOri.CodOriVisita = _repository.Context.Set<Visita>().Where(w => w.RowId == visitaColuna.CodVisita).FirstOrDefault()!.CodVisita;
                            visitaColunaOri.DatAlteracao = myDate;
                            _repository.Context.Set<VisitaColuna>().Update(visitaColunaOri);
                        }
                    }
                }
            }

            // COD_RATEIO is always set by this point, so this block runs whenever a save list is
            // sent, even an empty one. In that case deletions still apply and the save branch is
            // skipped.
            if (dto.RATEIO_ITEMS_SAVE != null && dto.COD_RATEIO != null && dto.COD_RATEIO != Guid.Empty)
            {

                // Records whether the header existed before this call. The choice between Update
                // and Add at the end depends on it, since rateio may be created inside the loop.
                var haRateio = rateio != null;

                if (dto.RATEIO_ITEMS_DELETE != null)
                {
                    var rateioToDelete = dto.RATEIO_ITEMS_DELETE!.Adapt<List<RateioItem>>();

                    foreach (var item in rateioToDelete)
                    {
                        // Only items still live in the database are soft-deleted. The mapped
                        // object is attached with Update, so all of its mapped fields are written,
                        // not only the dates.
                        if (await _repository.Context.Set<RateioItem>().AnyAsync(a => a.RowId == item.RowId && a.DatExclusao == null))
                        {
                            if (item.CodSafra == Guid.Empty)
                                item.CodSafra = null;
                            item.DatExclusao = myDate;
                            item.DatAlteracao = myDate;
                            item.CodRateio = item.COD_RATEIO;
                            _repository.Context.Set<RateioItem>().Update(item);
                        }
                    }
                }




                if (dto.RATEIO_ITEMS_SAVE is not null && dto.RATEIO_ITEMS_SAVE.Count > 0)
                {
                    // The running totals cover only the items in this request. For items (2 at 10)
                    // and (3 at 20), the quantity becomes 5 and the unit price (2×10 + 3×20) / 5 =
                    // 16.
                    var qdeRateada = default(decimal);
                    var vlrTotal = default(decimal);
                    foreach (var model in dto.RATEIO_ITEMS_SAVE!)
                    {
                        if (model.COD_SAFRA == Guid.Empty)
                            model.COD_SAFRA = null;

                        // Read without tracking so the original inclusion date and user can be
                        // kept. The mapped item with the same key is attached by Update below, and
                        // a tracked copy would clash with it.
                        var rateioItemBd = await _repository.Context.Set<RateioItem>().AsNoTracking().FirstOrDefaultAsync(a => a.RowId == model.RowId && a.DatExclusao == null);

                        var rateioItem = model.Adapt<RateioItem>();
                        qdeRateada += model.NU_QUANTIDADE;
                        vlrTotal += (model.NU_QUANTIDADE * model.VLR_UNITARIO);
                        if (rateio != null)
                        {

                            rateio.NU_QUANTIDADE = qdeRateada;

                            if (qdeRateada == 0)
                            {
                                rateio.VLR_UNITARIO = 0;
                            }
                            else
                                rateio.VLR_UNITARIO = vlrTotal / qdeRateada;
                        }
                        else
                        {
                            // With no header, the first item creates one using that item's values.
                            // Later items overwrite its quantity and price with the running
                            // totals.
                            rateio = new()
                            {
                                RowId = rowId,
                                CodItem = model.COD_ITEM.GetValueOrDefault(),
                                CodVisita = model.COD_VISITA.GetValueOrDefault(),
                                DatReferencia = model.DAT_REFERENCIA,
                                VLR_UNITARIO = model.VLR_UNITARIO,
                                NU_QUANTIDADE = model.NU_QUANTIDADE,
                                DatInclusao = myDate,
                                CodUsuarioInclusao = dto.User,
                                Ativo = true,
                            };
                        }

                        rateioItem.CodRateio = rateio.RowId;
                        if (rateioItem.CodTalhaoCultura == Guid.Empty)
                            rateioItem.CodTalhaoCultura = null;


                        // A live item is updated. Otherwise a new item is added, unless it arrives
                        // already marked deleted, in which case it is ignored.
                        if (await _repository.Context.Set<RateioItem>().AnyAsync(a => a.RowId == model.RowId && a.DatExclusao == null))
                        {
                            rateioItem.DatAlteracao = myDate;
                            rateioItem.CodUsuarioAlteracao = dto.User;
                            rateioItem.DatInclusao = rateioItemBd != null ? rateioItemBd.DatInclusao : myDate;
                            rateioItem.CodUsuarioInclusao = rateioItemBd != null ? rateioItemBd.CodUsuarioInclusao : dto.User;
                            rateioItem.Ativo = true;
                            _repository.Context.Set<RateioItem>().Update(rateioItem);
                        }
                        else if (model.DatExclusao == null)
                        {
                            rateioItem.DatInclusao = myDate;
                            rateioItem.CodUsuarioInclusao = dto.User;
                            rateioItem.DatAlteracao = myDate;
                            rateioItem.CodUsuarioAlteracao = dto.User;
                            rateioItem.Ativo = true;
                            await _repository.Context.Set<RateioItem>().AddAsync(rateioItem);
                        }

                    }

                    if (rateio != null && haRateio)
                    {
                        rateio.DatAlteracao = myDate;
                        _repository.Context.Set<Rateio>().Update(rateio);
                    }
                    else if (rateio != null)
                    {
                        await _repository.Context.Set<Rateio>().AddAsync(rateio);
                    }

                    // This query reads the database, so rows added in this call are not returned.
                    // New main rows already carry the header id from when they were built.
                    var visitaColunaRef = await _repository.Context.Set<VisitaColuna>().Where(w => w.CodVisita == rateio!.CodVisita && w.CodItem == rateio.CodItem && w.DatExclusao == null).ToListAsync();

                    foreach (var item in visitaColunaRef)
                    {
                        item.DatAlteracao = myDate;
                        item.CodRateio = rateio!.RowId;
                        _repository.Context.Set<VisitaColuna>().Update(item);
                    }
                }
            }


            // One SaveChanges writes every insert, update and soft delete, and the commit follows
            // only if it succeeds.
            await _repository.Context.SaveChangesAsync();
            await transaction.CommitAsync();

            // Runs after the commit and receives every built row, including those skipped because
            // their column is calculated.
            await _cmsService.SaveMsgInconsistenciaRD(colunaTransactions, dto.User, isDelete: false);

            return dto;
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            // Only the message is carried over. The original exception type and stack trace are
            // lost to the caller.
            throw new Exception(ex.Message);
        }
    }
}
