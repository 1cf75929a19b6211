/*
 * Reads and maintains monthly herd movements for the beef lots of a property. The evolution query
 * builds a list of months from dated visits plus months that only have movements, and for each
 * month returns the stored movement of every lot active by then or a synthesized one that carries
 * forward the lot's last known total, each paired with an animal values record or an unsaved
 * placeholder. The refresh path first recomputes, lot by lot, each movement's opening count from
 * the previous movement's total from a given month onward, then rebuilds one indicator record per
 * visit from those totals through GetVisitaIndicadorCorte. Create, update, delete and list work on
 * single movements through the injected repositories and their context.
 */
using SolvoRa.Application.Dtos.AnimalMovimentacaoCorte;
using SolvoRa.Application.Dtos.Referencia;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System.Collections.Generic;
using System.Linq;


namespace SolvoRa.Application.Services;

internal class AnimalMovimentacaoCorteService : IAnimalMovimentacaoCorteService
{
    /// <summary>
    /// Movement repository; its Context is also used for raw sets such as visits, lots, animal
    /// values and indicators, so all reads and transactions in this class go through it.
    /// </summary>
    private readonly IRepository<Domain.Entities.ProdutivoBovinoCorte.CorteAnimalMovimentacao> _repository;
    /// <summary>
    /// Category repository, read only to attach the category entity to each returned animal values
    /// record.
    /// </summary>
    private readonly IRepository<Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria> _corteAnimalCategoriaRepository;
    /// <summary>
    /// Lot repository, used to load lots and to write back a lot's current animal count after its
    /// movements are recomputed.
    /// </summary>
    private readonly IRepository<Domain.Entities.ProdutivoBovinoCorte.CorteLote> _corteLoteRepository;


    public AnimalMovimentacaoCorteService(IRepository<Domain.Entities.ProdutivoBovinoCorte.CorteAnimalMovimentacao> repository, IRepository<Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria> corteAnimalCategoriaRepository, IRepository<Domain.Entities.ProdutivoBovinoCorte.CorteLote> corteLoteRepository)
    {
        _repository = repository;
        _corteAnimalCategoriaRepository = corteAnimalCategoriaRepository;
        _corteLoteRepository = corteLoteRepository;
    }

    /// <summary>
    /// Returns one movement per lot per reference month, newest month first in the built list, then
    /// stably sorted by lot name so each lot's months stay newest first. Nothing loaded here is
    /// saved: movements come from untracked queries and placeholders are never added to the
    /// context.
    /// </summary>
    public async Task<List<AnimalMovimentacaoCorteReturnDto>> GetAnimalMovimentacaoCorteEvolucaoRebanho(Guid idPropriedade, string unidade)
    {
        var propriedadeTecnico = await _repository.GetPropriedadeTecnico(idPropriedade);
        // Any unit other than "KG" or "@" becomes null, and this value is only copied into
        // placeholder animal values records.
        if (unidade != "KG" && unidade != "@")
        {
            unidade = null;
        }


        var CorteAnimalCategoria = _repository.Context.Set<Domain.Entities.ProdutivoBovinoCorte.CorteLote>();

        // Only visits of the property's current activity with both reference year and month set
        // are used, so the .Value reads below cannot hit a null.
        var visitas = await _repository.Context.Set<Visita>().AsNoTracking().Where(f => f.CodPropriedade == propriedadeTecnico.CodPropriedade && f.CodAtividade == propriedadeTecnico.CodAtividade && f.DatExclusao == null && f.NumAnoReferencia != null && f.NumMesReferencia != null).ToListAsync();


        var visitasSelect = visitas.Select(s => new ReferenciaReturnDto()
        {
            RowId = s.RowId,
            COD_VISITA = s.RowId,
            NU_ANO_REFERENCIA = s.NumAnoReferencia,
            NU_MES_REFERENCIA = s.NumMesReferencia,
            DAT_REFERENCIA = new DateTime(s.NumAnoReferencia.Value, s.NumMesReferencia.Value, 1)
        });

        // The key includes the visit id, so each visit forms its own group; two visits in the same
        // month put that month into onlyRefs twice.
        var groupVisitas = visitasSelect.GroupBy(g => new
        {
            g.NU_ANO_REFERENCIA,
            g.NU_MES_REFERENCIA,
            g.DAT_REFERENCIA,
            g.COD_VISITA
        }).ToList();

        // Months that have at least one visit, as the first day of the month.
        var onlyRefs = groupVisitas.Select(s => s.Key.DAT_REFERENCIA).ToList();

        // Kept as a query; the next step pulls it into memory with AsEnumerable so the month
        // comparison against the in-memory onlyRefs list runs in C#.
        var movSet = _repository.Entity.AsNoTracking()
            .Where(w => w.DatExclusao == null && w.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation.DatExclusao == null && w.CodCorteLoteNavigation.CodPropriedade == propriedadeTecnico.CodPropriedade);

        // Collects the distinct months that have movements but no visit, truncated to day 1, so a
        // movement dated the 17th of a month with no visit adds that month's 1st.
        var groupMovDate = movSet
            .AsEnumerable()
            .Where(w => !onlyRefs.Any(w1 => w1.Value.Year == w.DatReferencia.Year && w1.Value.Month == w.DatReferencia.Month))
            .Select(s => new
            {
                DatReferencia = new DateTime(s.DatReferencia.Year, s.DatReferencia.Month, 1)
            }).GroupBy(g => g.DatReferencia)
                .Select(s => s.Key).ToList();

        // These visitless months are appended and later flagged with SEM_VISITA_CADASTRADA.
        foreach (var o in groupMovDate)
        {
            onlyRefs.Add(o);
        }

        // Newest month first; this order decides the order in which items enter list.
        onlyRefs = onlyRefs.OrderByDescending(o => o.Value).ToList();

        var list = new List<Domain.Entities.ProdutivoBovinoCorte.CorteAnimalMovimentacao>();

        foreach (var referencia in onlyRefs)
        {
            // Visit groups for this month, used only to pick the visit id that keys the animal
            // values lookup.
            var groupByAnoMes = groupVisitas.Where(w => w.Key.DAT_REFERENCIA.Value.Date == referencia.Value.Date);

            // Passing the last day of the month keeps lots activated at any point within it; the
            // 1st of a 30-day month yields its 30th.
            var lotes = GetLotePorCategoria((Guid)propriedadeTecnico.CodPropriedade, null, referencia.Value.AddMonths(1).AddDays(-1));

            var listLoteId = lotes.Select(s => s.RowId);

            // Stored movements of those lots dated in this month, with the lot and category loaded
            // for the names copied below.
            var query = _repository.Entity.AsNoTracking()
                    .Where(w => w.DatExclusao == null && listLoteId.Contains(w.CodCorteLote)
                        && w.DatReferencia.Year == referencia.Value.Year
                        && w.DatReferencia.Month == referencia.Value.Month).Include(i => i.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation);
            var listResult = query.AsEnumerable().Where(w => listLoteId.Contains(w.CodCorteLote)).OrderBy(o => o.DatReferencia).ToList();

            // Lots with no movement this month; each gets a synthesized movement in the second
            // loop.
            var onlyLotes = lotes
                .Where(w => !listResult.Any(w1 => w1.CodCorteLote == w.RowId))
                .ToList();

            // First visit of the month, or null for months that only have movements; a null id
            // makes the animal values lookup match only records without a visit.
            var codVisita = groupByAnoMes
                .Select(s => s.Key.COD_VISITA).FirstOrDefault();

            if (listResult != null)
            {
                var cont = 0;
                foreach (var movimentacao in listResult)
                {
                    // Animal values for this visit, property and the lot's category; when none
                    // exists a placeholder is built below.
                    var valoresAnimais = _repository.Context.Set<Domain.Entities.ProdutivoBovinoCorte.CorteValoresAnimais>().AsNoTracking().Include(i => i.CodCategoriaAnimalNavigation)
                        .FirstOrDefault(w => w.CodVisita == codVisita && w.CodPropriedade == propriedadeTecnico.CodPropriedade && w.CodCorteAnimalCategoria == movimentacao.CodCorteLoteNavigation.CodCorteAnimalCategoria);

                    // Lifetime value taken from the first animal values record of this category on
                    // the property, regardless of visit, so a placeholder can inherit it.
                    var NU_VIDA_UTIL = _repository.Context.Set<Domain.Entities.ProdutivoBovinoCorte.CorteValoresAnimais>().AsNoTracking()
                        .Where(w => w.CodPropriedade == propriedadeTecnico.CodPropriedade && w.CodCorteAnimalCategoria == movimentacao.CodCorteLoteNavigation.CodCorteAnimalCategoria)
                        .Select(s => s.NuVidaUtil).FirstOrDefault();

                    movimentacao.COD_CORTE_ANIMAL_CATEGORIA = movimentacao.CodCorteLoteNavigation.CodCorteAnimalCategoria;
                    movimentacao.NM_CORTE_ANIMAL_CATEGORIA = movimentacao.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation.NmCategoria;
                    movimentacao.NM_CORTE_LOTE = movimentacao.CodCorteLoteNavigation.NmLote;
                    // Truncates the returned date to the first of the month so it matches the
                    // month keys used elsewhere.
                    movimentacao.DatReferencia = new DateTime(movimentacao.DatReferencia.Year, movimentacao.DatReferencia.Month, 1);
                    // Months that only came from movements are marked as having no registered
                    // visit.
                    if (groupMovDate.Contains(referencia.Value))
                    {
                        movimentacao.SEM_VISITA_CADASTRADA = true;
                    }
                    if (valoresAnimais == null)
                    {
                        // Unsaved placeholder carrying the visit id, unit and category; a lifetime
                        // of zero or less, or none found, is stored as null.
                        movimentacao.CORTE_VALORES_ANIMAIS = new Domain.Entities.ProdutivoBovinoCorte.CorteValoresAnimais
                        {
                            RowId = Guid.NewGuid(),
                            CodVisita = codVisita != null ? codVisita.Value : null,
                            Unidade = unidade,
                            CodCorteAnimalCategoria = movimentacao.COD_CORTE_ANIMAL_CATEGORIA,
                            CodPropriedade = movimentacao.CodCorteLoteNavigation.CodPropriedade,
                            NuVidaUtil = NU_VIDA_UTIL > 0 ? NU_VIDA_UTIL : null
                        };

                    }
                    else
                    {
                        movimentacao.CORTE_VALORES_ANIMAIS = new Domain.Entities.ProdutivoBovinoCorte.CorteValoresAnimais();
                        movimentacao.CORTE_VALORES_ANIMAIS = valoresAnimais;
                    }
                    list.Add(movimentacao);
                    cont++;
                }
            }




            // Synthesizes a row for each lot without a movement in this month so every active lot
            // appears for every month.
            foreach (var lote in onlyLotes)
            {

                // Movements of this lot strictly before the month's first day; the newest one
                // supplies the carried-forward count.
                var movimentacoesAnteriores = _repository.Entity.AsNoTracking()
                        .Where(w => w.DatExclusao == null && w.CodCorteLote == lote.RowId
                            && w.DatReferencia < referencia.Value);

                var animalMov = movimentacoesAnteriores.OrderByDescending(o => o.DatReferencia).FirstOrDefault();


                var valoresAnimais = _repository.Context.Set<Domain.Entities.ProdutivoBovinoCorte.CorteValoresAnimais>().AsNoTracking().Include(i => i.CodCategoriaAnimalNavigation)
                .FirstOrDefault(w => w.CodVisita == codVisita && w.CodPropriedade == propriedadeTecnico.CodPropriedade && w.CodCorteAnimalCategoria == lote.CodCorteAnimalCategoria);

                var NU_VIDA_UTIL = _repository.Context.Set<Domain.Entities.ProdutivoBovinoCorte.CorteValoresAnimais>().AsNoTracking()
                    .Where(w => w.CodPropriedade == propriedadeTecnico.CodPropriedade && w.CodCorteAnimalCategoria == lote.CodCorteAnimalCategoria)
                    .Select(s => s.NuVidaUtil).FirstOrDefault();

                // The opening count is the newest earlier movement's NU_QTD_TOTAL, or 0 when the
                // lot has no earlier movement.
                var movimentacao = new Domain.Entities.ProdutivoBovinoCorte.CorteAnimalMovimentacao
                {
                    RowId = Guid.NewGuid(),
                    CodCorteLote = lote.RowId,
                    COD_CORTE_ANIMAL_CATEGORIA = lote.CodCorteAnimalCategoria,
                    NM_CORTE_ANIMAL_CATEGORIA = lote.CodCorteAnimalCategoriaNavigation.NmCategoria,
                    DatReferencia = referencia.Value,
                    NuQtdAnimaisAtual = animalMov?.NU_QTD_TOTAL ?? 0,
                    NM_CORTE_LOTE = lote.NmLote
                };

                if (groupMovDate.Contains(referencia.Value))
                {
                    movimentacao.SEM_VISITA_CADASTRADA = true;
                }
                if (valoresAnimais == null)
                {
                    movimentacao.CORTE_VALORES_ANIMAIS = new Domain.Entities.ProdutivoBovinoCorte.CorteValoresAnimais
                    {
                        RowId = Guid.NewGuid(),
                        CodVisita = codVisita != null ? codVisita.Value : null,
                        Unidade = unidade,
                        CodCorteAnimalCategoria = lote.CodCorteAnimalCategoria,
                        CodPropriedade = lote.CodPropriedade,
                        NuVidaUtil = NU_VIDA_UTIL > 0 ? NU_VIDA_UTIL : null
                    };

                }
                else
                {
                    movimentacao.CORTE_VALORES_ANIMAIS = new Domain.Entities.ProdutivoBovinoCorte.CorteValoresAnimais();
                    movimentacao.CORTE_VALORES_ANIMAIS = valoresAnimais;
                }
                list.Add(movimentacao);
            }
        }
        // OrderBy is deferred and is enumerated again by Adapt, but both passes yield the same
        // objects from list, so the categories attached here reach the mapped result.
        var listOrder = list.OrderBy(o => o.NM_CORTE_LOTE);
        foreach (var item in listOrder)
        {
            // One category lookup per item; when none is found the animal values navigation is
            // left as it was.
            var cc = _corteAnimalCategoriaRepository.Entity.AsNoTracking().FirstOrDefault(x => x.RowId == item.COD_CORTE_ANIMAL_CATEGORIA);

            if (cc != null)
            {
                item.CORTE_VALORES_ANIMAIS.CodCategoriaAnimalNavigation = cc;
            }
        }
        var retorno = Mapster.TypeAdapter.Adapt<List<AnimalMovimentacaoCorteReturnDto>>(listOrder).ToList();
        return retorno;
    }

    /// <summary>
    /// Inserts or partially updates the movement identified by dto.RowId inside a transaction and
    /// returns the dto as received.
    /// </summary>
    public async Task<UpdateAnimalMovimentacaoCorteDto> UpdateAnimalMovimentacaoCorte(Guid id, UpdateAnimalMovimentacaoCorteDto dto, Guid useriD)
    {
        // Loaded untracked, so the update branch must attach it with Context.Update, which marks
        // every property as modified.
        var entity = await _repository.Entity.AsNoTracking().Where(w => w.RowId == dto.RowId && w.DatExclusao == null).FirstOrDefaultAsync();

        using (var transaction = await _repository.Context.Database.BeginTransactionAsync())
        {
            try
            {
                // No live movement with that id, so a new one is created with a fresh RowId; the
                // dto's RowId is not reused.
                if (entity == null)
                {
                    entity = Mapster.TypeAdapter.Adapt<Domain.Entities.ProdutivoBovinoCorte.CorteAnimalMovimentacao>(dto);
                    // On insert every missing quantity, age and weight defaults to 0.
                    entity.NuQtdInicial = dto.NuQtdInicial ?? 0;
                    entity.NuQtdVenda = dto.NuQtdVenda ?? 0;
                    entity.NuQtdConsumoDoacao = dto.NuQtdConsumoDoacao ?? 0;
                    entity.NuQtdMorte = dto.NuQtdMorte ?? 0;
                    entity.NuQtdAquisicao = dto.NuQtdAquisicao ?? 0;
                    entity.NuQtdAnimaisAtual = dto.NuQtdAnimaisAtual ?? 0;
                    entity.NuQtdNascimento = dto.NuQtdNascimento ?? 0;
                    entity.NuQtdVenda = dto.NuQtdVenda ?? 0;
                    entity.NuQtdTransferencia = dto.NuQtdTransferencia ?? 0;
                    entity.NuIdadeMedia = dto.NuIdadeMedia ?? 0;
                    entity.NuPesoMedio = dto.NuPesoMedio ?? 0;
                    entity.RowId = Guid.NewGuid();
                    entity.DatInclusao = BrasiliaTime.Now;
                    entity.CodUsuarioInclusao = useriD;
                    entity.CodUsuarioAlteracao = useriD;
                    entity.DatAlteracao = BrasiliaTime.Now;
                    entity.Ativo = true;
                    _ = await _repository.Context.AddAsync(entity);
                }
                else
                {
                    //CORTE ANIMAL MOVIMENTAÇÃO
                    entity.NuQtdInicial = dto.NuQtdInicial != null ? dto.NuQtdInicial : entity.NuQtdInicial;
                    // On update each field keeps its stored value when the dto field is null, so a
                    // caller can send only what changed.
                    entity.NuQtdConsumoDoacao = dto.NuQtdConsumoDoacao != null ? dto.NuQtdConsumoDoacao : entity.NuQtdConsumoDoacao;
                    entity.NuQtdMorte = dto.NuQtdMorte != null ? dto.NuQtdMorte : entity.NuQtdMorte;
                    entity.NuQtdAquisicao = dto.NuQtdAquisicao != null ? dto.NuQtdAquisicao : entity.NuQtdAquisicao;
                    entity.NuQtdAnimaisAtual = dto.NuQtdAnimaisAtual != null ? dto.NuQtdAnimaisAtual : entity.NuQtdAnimaisAtual;
                    entity.NuQtdNascimento = dto.NuQtdNascimento != null ? dto.NuQtdNascimento : entity.NuQtdNascimento;
                    entity.NuQtdVenda = dto.NuQtdVenda != null ? dto.NuQtdVenda : entity.NuQtdVenda;
                    entity.NuQtdTransferencia = dto.NuQtdTransferencia != null ? dto.NuQtdTransferencia : entity.NuQtdTransferencia;
                    entity.NuIdadeMedia = dto.NuIdadeMedia != null ? dto.NuIdadeMedia : entity.NuIdadeMedia;
                    entity.NuPesoMedio = dto.NuPesoMedio != null ? dto.NuPesoMedio : entity.NuPesoMedio;
                    entity.DatAlteracao = BrasiliaTime.Now;
                    entity.CodUsuarioAlteracao = useriD;
                    _repository.Context.Update(entity);
                }

                // Saving before the commit makes the write part of the transaction; any failure
                // rolls it back.
                await _repository.Context.SaveChangesAsync();


                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                // Rolls back and rethrows a new exception carrying only the original message.
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }

            return dto;
        }
    }

    /// <summary>
    /// Lots of a property that are not deactivated or deleted and whose category exists and is not
    /// deleted, optionally limited to the given categories and to lots activated on or before
    /// datReferencia or with no activation date.
    /// </summary>
    public IEnumerable<Domain.Entities.ProdutivoBovinoCorte.CorteLote> GetLotePorCategoria(
        Guid codPropriedade,
        Guid[]? categorias = null,
        DateTime? datReferencia = null)
    {
        var list = _repository.Context.Set<Domain.Entities.ProdutivoBovinoCorte.CorteLote>()
            .AsNoTracking()
            .Include(i => i.CodCorteAnimalCategoriaNavigation)
            .Where(w => w.DatDesativacao == null && w.CodPropriedade == codPropriedade && w.DatExclusao == null
                    && w.CodCorteAnimalCategoriaNavigation != null && w.CodCorteAnimalCategoriaNavigation.DatExclusao == null);

        // A null array means no category filter; an empty array matches no lot.
        if (categorias != null)
            list = list.Where(w => categorias.Contains(w.CodCorteAnimalCategoria));

        if (datReferencia != null)
            list = list.Where(w => w.DatAtivacao <= datReferencia || w.DatAtivacao == null);

        // Runs the query now, so callers iterating the result more than once do not query again.
        return [.. list];
    }

    /// <summary>
    /// Recomputes movement chains from the reference month onward for every lot, then rebuilds the
    /// visit indicators; indicators read movement totals, so this order matters.
    /// </summary>
    public async Task GetAnimalMovimentacaoCorteAtualizarLotes(Guid idPropriedade, DateTime referencia)
    {
        var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

        try
        {

            // Uses the id returned by GetPropriedadeTecnicoId as the property code in both steps.
            await SeedAtualizaLotesCorte(propriedadeTecnicoId, referencia);
            AtualizarVisitaIndicadorCorte(propriedadeTecnicoId);
        }
        catch (Exception e)
        {
            throw new Exception(e.Message);
        }
    }

    /// <summary>
    /// Each lot is processed by AtualizaPosteriores with its own transaction, so a failure on one
    /// lot leaves lots already processed committed.
    /// </summary>
    private async Task SeedAtualizaLotesCorte(Guid propriedadeTecnicoId, DateTime datReferencia)
    {

        var listLote = await _corteLoteRepository.Entity.AsNoTracking().Where(w => w.DatExclusao == null && w.CodPropriedade == propriedadeTecnicoId)
            .ToListAsync();

        foreach (var lote in listLote)
        {


            await AtualizaPosteriores(lote.RowId, datReferencia);


        }
    }
    /// <summary>
    /// Walks a lot's movements from the first day of datReferencia's month onward in date order and
    /// sets each opening count from the previous movement's total, then stores the last total on
    /// the lot.
    /// </summary>
    private async Task AtualizaPosteriores(Guid codLote, DateTime datReferencia)
    {

        // Loaded with tracking so the count written to NuAnimais is saved through the lot
        // repository.
        var lote = await _corteLoteRepository.Entity.FirstOrDefaultAsync(w => w.RowId == codLote && w.DatExclusao == null);

        var newDataRef = new DateTime(datReferencia.Year, datReferencia.Month, 1);

        // Movements dated on or after the month's first day, oldest first; the chain depends on
        // this order.
        var movimentacoes = await _repository.Entity.AsNoTracking()
                                            .Where(w => w.DatExclusao == null
                                            && w.DatReferencia >= newDataRef && w.CodCorteLote == codLote)
                                            .OrderBy(o => o.DatReferencia)
                                            .ToListAsync();


        using (var transaction = await _repository.Context.Database.BeginTransactionAsync())
        {
            try
            {
                if (movimentacoes != null)
                {
                    // Holds the NU_QTD_TOTAL of the movement just processed, read after its
                    // opening count was set.
                    var nuQtdAnimasAtual = 0;
                    var cont = 1;
                    foreach (var mov in movimentacoes)
                    {
                        // The first movement in range takes its opening count from the newest
                        // movement before it; with none, its own value is kept.
                        if (cont == 1)
                        {
                            var mov1 = await _repository.Entity.Where(w => w.DatExclusao == null && w.CodCorteLote == codLote
                                                                                 && w.DatReferencia < mov.DatReferencia)
                                                                                .OrderByDescending(o => o.DatReferencia).FirstOrDefaultAsync();

                            if (mov1 != null)
                            {
                                mov.NuQtdAnimaisAtual = mov1.NU_QTD_TOTAL;
                            }

                            nuQtdAnimasAtual = mov.NU_QTD_TOTAL;
                        }
                        else
                        {
                            // Later movements take the previous one's total; with movements in
                            // months M, M+1 and M+2, M+1 gets M's total and M+2 gets M+1's.
                            mov.NuQtdAnimaisAtual = nuQtdAnimasAtual;
                        }

                        // The last movement's total becomes the lot's current animal count.
                        if (cont == movimentacoes.Count())
                        {
                            lote.NuAnimais = mov.NU_QTD_TOTAL;
                            _corteLoteRepository.Update(lote);
                        }

                        nuQtdAnimasAtual = mov.NU_QTD_TOTAL;
                        _repository.Update(mov);
                        cont++;
                    }

                    // Both repositories save before the commit; with no movements in range nothing
                    // is saved or committed.
                    await _repository.SaveAsync();
                    await _corteLoteRepository.SaveAsync();
                    await transaction.CommitAsync();
                }
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
        }
    }


    /// <summary>
    /// Rebuilds the indicator record of every dated visit of the property's current activity,
    /// inserting when none exists and otherwise overwriting the counts, all in one synchronous
    /// transaction.
    /// </summary>
    private void AtualizarVisitaIndicadorCorte(Guid propriedadeTecnicoId)
    {

        using (var transaction = _repository.Context.Database.BeginTransaction())
        {
            try
            {

                var visitaIndicadorCorte = _repository.Context.Set<Domain.Entities.ProdutivoBovinoCorte.VisitaIndicadorCorte>();
                // The open technician link, without DatTermino, supplies the activity filter and
                // the user written to the audit fields.
                var propriedadeTecnico = _repository.Context.Set<PropriedadeTecnico>().Where(w => w.CodPropriedade == propriedadeTecnicoId && w.DatTermino == null).FirstOrDefault();

                var visitas = _repository.Context.Set<Visita>().AsNoTracking().Where(f => f.CodPropriedade == propriedadeTecnicoId && f.CodAtividade == propriedadeTecnico.CodAtividade && f.DatExclusao == null && f.NumAnoReferencia != null && f.NumMesReferencia != null).ToList();

                var visitasSelect = visitas.Select(s => new ReferenciaReturnDto()
                {
                    RowId = s.RowId,
                    COD_VISITA = s.RowId,
                    NU_ANO_REFERENCIA = s.NumAnoReferencia,
                    NU_MES_REFERENCIA = s.NumMesReferencia,
                    DAT_REFERENCIA = new DateTime(s.NumAnoReferencia.Value, s.NumMesReferencia.Value, 1)
                });

                var groupVisitas = visitasSelect.GroupBy(g => new
                {
                    g.NU_ANO_REFERENCIA,
                    g.NU_MES_REFERENCIA,
                    g.DAT_REFERENCIA,
                    g.COD_VISITA
                }).ToList();

                // One pass per visit, since the grouping key includes the visit id.
                foreach (var datRef in groupVisitas)
                {

                    var codVisita = datRef.Select(s => s.COD_VISITA).FirstOrDefault();

                    // Computes the counts; a RowId of Guid.Empty means no undeleted indicator
                    // exists for this visit.
                    var indicador = GetVisitaIndicadorCorte((Guid)codVisita, propriedadeTecnicoId);

                    if (indicador.RowId == Guid.Empty)
                    {
                        var entityAdd = new Domain.Entities.ProdutivoBovinoCorte.VisitaIndicadorCorte()
                        {
                            NuFemeasAleitamento = indicador.NuFemeasAleitamento,
                            NuFemeasRecria = indicador.NuFemeasRecria,
                            NuFemeasTerminacao = indicador.NuFemeasTerminacao,
                            NuMachosAleitamento = indicador.NuMachosAleitamento,
                            NuMachosRecria = indicador.NuMachosRecria,
                            NuMachosTerminacao = indicador.NuMachosTerminacao,
                            NuMatrizes = indicador.NuMatrizes,
                            NuReprodutores = indicador.NuReprodutores,
                            NuRufioes = indicador.NuRufioes,
                            NuDoadoras = indicador.NuDoadoras,
                            CodVisitaIndicadorCorte = indicador.CodVisitaIndicadorCorte,
                            RowId = Guid.NewGuid(),
                            CodVisita = codVisita.Value,
                            DatInclusao = BrasiliaTime.Now,
                            DatAlteracao = BrasiliaTime.Now,
                            CodUsuarioInclusao = propriedadeTecnico.CodUsuarioTecnico.Value,
                            CodUsuarioAlteracao = propriedadeTecnico.CodUsuarioTecnico.Value
                        };

                        visitaIndicadorCorte.Add(entityAdd);
                    }
                    else
                    {
                        // Fetched with tracking from the set so the assignments below are saved;
                        // if it is missing the exception rolls back every visit.
                        var entityUpdate = visitaIndicadorCorte.Where(w => w.RowId == indicador.RowId).FirstOrDefault();

                        if (entityUpdate == null)
                        {
                            throw new Exception("Erro ao atualizar indicador corte, registro não encontrado");
                        }
                        entityUpdate.NuFemeasAleitamento = indicador.NuFemeasAleitamento;
                        entityUpdate.NuFemeasRecria = indicador.NuFemeasRecria;
                        entityUpdate.NuFemeasTerminacao = indicador.NuFemeasTerminacao;
                        entityUpdate.NuMachosAleitamento = indicador.NuMachosAleitamento;
                        entityUpdate.NuMachosRecria = indicador.NuMachosRecria;
                        entityUpdate.NuMachosTerminacao = indicador.NuMachosTerminacao;
                        entityUpdate.NuMatrizes = indicador.NuMatrizes;
                        entityUpdate.NuReprodutores = indicador.NuReprodutores;
                        entityUpdate.NuRufioes = indicador.NuRufioes;
                        entityUpdate.NuDoadoras = indicador.NuDoadoras;
                        entityUpdate.CodVisitaIndicadorCorte = indicador.CodVisitaIndicadorCorte;
                        entityUpdate.DatAlteracao = BrasiliaTime.Now;
                        entityUpdate.CodUsuarioAlteracao = propriedadeTecnico.CodUsuarioTecnico.Value;
                        visitaIndicadorCorte.Update(entityUpdate);
                    }

                }

                // One save for all visits, so either every indicator is written or none is.
                _repository.Context.SaveChanges();

                transaction.Commit();
            }
            catch (Exception e)
            {
                transaction.Rollback();
                throw new Exception(e.Message);
            }
        }
    }

    /// <summary>
    /// Builds, without saving, the per-category animal counts for a visit: the sum of totals of
    /// movements in the visit's year and month, or, when that sum is not positive, the latest
    /// earlier total of each lot summed.
    /// </summary>
    public Domain.Entities.ProdutivoBovinoCorte.VisitaIndicadorCorte GetVisitaIndicadorCorte(Guid codVisita, Guid codPropriedade)
    {
        // The visit gives the year and month for the current counts and its DatReferencia as the
        // cutoff for earlier movements.
        var visita = _repository.Context.Set<Visita>().Where(w => w.RowId == codVisita).FirstOrDefault();

        // Movements in the visit's reference month on non-deleted lots of the property.
        var result = _repository.Entity
            .Include(i => i.CodCorteLoteNavigation)
        .Where(w => w.DatExclusao == null && w.CodCorteLoteNavigation.DatExclusao == null && w.CodCorteLoteNavigation.CodPropriedade == codPropriedade
        && w.DatReferencia.Year == visita.NumAnoReferencia && w.DatReferencia.Month == visita.NumMesReferencia)
        .ToList();


        // Earlier movements newest first, so after grouping by lot, First() is each lot's most
        // recent movement.
        var resultOrdered = _repository.Entity
            .Include(i => i.CodCorteLoteNavigation)
        .Where(w => w.DatExclusao == null && w.CodCorteLoteNavigation.DatExclusao == null && w.CodCorteLoteNavigation.CodPropriedade == codPropriedade
        && w.DatReferencia < visita.DatReferencia)
        .OrderByDescending(o => o.DatReferencia)
        .ToList();

        // Existing indicator, used only for its RowId and code so the caller can choose between
        // insert and update.
        var indicador = _repository.Context.Set<Domain.Entities.ProdutivoBovinoCorte.VisitaIndicadorCorte>().Where(w => w.CodVisita == codVisita && w.DatExclusao == null).FirstOrDefault();

        var InticadorReturn = new Domain.Entities.ProdutivoBovinoCorte.VisitaIndicadorCorte();
        // If this month's breeder total is 0, lot A's earlier totals are 10 (newest) and 8 and lot
        // B's is 5, the count is 10 + 5 = 15; each category below uses the same rule.
        InticadorReturn.NuReprodutores = result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.M_REPRODUTORES).Sum(s => s.NU_QTD_TOTAL) > 0 ?
            result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.M_REPRODUTORES).Sum(s => s.NU_QTD_TOTAL) :
            resultOrdered.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.M_REPRODUTORES).GroupBy(g => g.CodCorteLote).Sum(g => g.First().NU_QTD_TOTAL);

        InticadorReturn.NuRufioes = result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.M_RUFIOES).Sum(s => s.NU_QTD_TOTAL) > 0 ?
            result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.M_RUFIOES).Sum(s => s.NU_QTD_TOTAL) :
            resultOrdered.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.M_RUFIOES).GroupBy(g => g.CodCorteLote).Sum(g => g.First().NU_QTD_TOTAL);

        InticadorReturn.NuMatrizes = result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.F_MATRIZES).Sum(s => s.NU_QTD_TOTAL) > 0 ?
            result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.F_MATRIZES).Sum(s => s.NU_QTD_TOTAL) :
            resultOrdered.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.F_MATRIZES).GroupBy(g => g.CodCorteLote).Sum(g => g.First().NU_QTD_TOTAL);

        InticadorReturn.NuFemeasAleitamento = result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.F_FEMEAS_ALEITAMENTO).Sum(s => s.NU_QTD_TOTAL) > 0 ?
            result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.F_FEMEAS_ALEITAMENTO).Sum(s => s.NU_QTD_TOTAL) :
            resultOrdered.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.F_FEMEAS_ALEITAMENTO).GroupBy(g => g.CodCorteLote).Sum(g => g.First().NU_QTD_TOTAL);

        InticadorReturn.NuFemeasRecria = result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.F_FEMEAS_RECRIA).Sum(s => s.NU_QTD_TOTAL) > 0 ?
            result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.F_FEMEAS_RECRIA).Sum(s => s.NU_QTD_TOTAL) :
            resultOrdered.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.F_FEMEAS_RECRIA).GroupBy(g => g.CodCorteLote).Sum(g => g.First().NU_QTD_TOTAL);

        InticadorReturn.NuFemeasTerminacao = result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.F_FEMEAS_TERMINACAO).Sum(s => s.NU_QTD_TOTAL) > 0 ?
            result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.F_FEMEAS_TERMINACAO).Sum(s => s.NU_QTD_TOTAL) :
            resultOrdered.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.F_FEMEAS_TERMINACAO).GroupBy(g => g.CodCorteLote).Sum(g => g.First().NU_QTD_TOTAL);

        InticadorReturn.NuMachosAleitamento = result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.M_MACHOS_ALEITAMENTO).Sum(s => s.NU_QTD_TOTAL) > 0 ?
            result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.M_MACHOS_ALEITAMENTO).Sum(s => s.NU_QTD_TOTAL) :
            resultOrdered.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.M_MACHOS_ALEITAMENTO).GroupBy(g => g.CodCorteLote).Sum(g => g.First().NU_QTD_TOTAL);

        InticadorReturn.NuMachosRecria = result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.M_MACHOS_RECRIA).Sum(s => s.NU_QTD_TOTAL) > 0 ?
            result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.M_MACHOS_RECRIA).Sum(s => s.NU_QTD_TOTAL) :
            resultOrdered.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.M_MACHOS_RECRIA).GroupBy(g => g.CodCorteLote).Sum(g => g.First().NU_QTD_TOTAL);

        InticadorReturn.NuMachosTerminacao = result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.M_MACHOS_TERMINACAO).Sum(s => s.NU_QTD_TOTAL) > 0 ?
            result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.M_MACHOS_TERMINACAO).Sum(s => s.NU_QTD_TOTAL) :
            resultOrdered.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.M_MACHOS_TERMINACAO).GroupBy(g => g.CodCorteLote).Sum(g => g.First().NU_QTD_TOTAL);

        InticadorReturn.NuDoadoras = result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.F_DOADORAS).Sum(s => s.NU_QTD_TOTAL) > 0 ?
            result.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.F_DOADORAS).Sum(s => s.NU_QTD_TOTAL) :
            resultOrdered.Where(w => w.CodCorteLoteNavigation.CodCorteAnimalCategoria == Domain.Entities.ProdutivoBovinoCorte.CorteAnimalCategoria.F_DOADORAS).GroupBy(g => g.CodCorteLote).Sum(g => g.First().NU_QTD_TOTAL);

        // True when an undeleted indicator is already stored for the visit.
        InticadorReturn.VISITA_INDICADOR_SALVA = _repository.Context.Set<Domain.Entities.ProdutivoBovinoCorte.VisitaIndicadorCorte>().Where(w => w.CodVisita == codVisita && w.DatExclusao == null).Any() ? true : false;
        // Guid.Empty when no indicator exists; AtualizarVisitaIndicadorCorte treats that as the
        // signal to insert.
        InticadorReturn.RowId = indicador?.RowId ?? Guid.Empty;
        InticadorReturn.CodVisitaIndicadorCorte = indicador?.CodVisitaIndicadorCorte;

        return InticadorReturn;
    }

    /// <summary>
    /// Maps the dto to a new movement, fills audit fields from dto.User and saves at once, without
    /// a transaction; the dto is returned as received.
    /// </summary>
    public async Task<CreateAnimalMovimentacaoCorteDto> CreateAnimalMovimentacaoCorte(Guid idPropriedade, CreateAnimalMovimentacaoCorteDto dto)
    {
        var entity = dto.Adapt<Domain.Entities.ProdutivoBovinoCorte.CorteAnimalMovimentacao>();
        // A RowId supplied in the dto is kept; only an empty one is replaced.
        if (entity.RowId == Guid.Empty) entity.RowId = Guid.NewGuid();
        entity.DatInclusao = BrasiliaTime.Now;
        entity.CodUsuarioInclusao = dto.User;
        entity.DatAlteracao = BrasiliaTime.Now;
        entity.CodUsuarioAlteracao = dto.User;
        entity.Ativo = true;
        await _repository.Context.AddAsync(entity);
        await _repository.Context.SaveChangesAsync();
        return dto;
    }

    public async Task DeleteAnimalMovimentacaoCorte(Guid id, Guid userId)
    {
        // Deletion, including how the user id is recorded, is handled by the repository.
        await _repository.Delete(id, userId);
    }

    public async Task<List<AnimalMovimentacaoCorteDto>> GetAllAnimalMovimentacaoCorte(Guid idPropriedade)
    {
        var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        // All non-deleted movements of the property's lots, across every month, mapped to list
        // DTOs.
        var lst = await _repository.Entity.AsNoTracking()
            .Where(w => w.CodCorteLoteNavigation.CodPropriedade == propriedadeTecnicoId && w.DatExclusao == null)
            .ToListAsync();
        return lst.Adapt<List<AnimalMovimentacaoCorteDto>>();
    }
}
