/*
 * Reads and writes monthly animal-movement records per lot of a property, and builds a
 * month-by-month herd evolution from them. The evolution path resolves the property id and calls
 * GetEvolucaoRebanho, which merges months that have visits with months that only have movements.
 * For each month it loads the lots active at month end through GetLotePorCategoria and carries
 * each lot's previous total forward as its current count.
 * AnimalMovimentacaoOvinoCorteAtualizarLotes runs a similar carry-forward through
 * AtualizaPosteriores, but saves it back to the movements and the lot's animal count. The
 * remaining methods create, update, delete or list single records.
 */
using SolvoRa.Application.Dtos.AnimalMovimentacaoOvinoCorte;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Mapster;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace SolvoRa.Application.Services
{
    internal class AnimalMovimentacaoOvinoCorteService : IAnimalMovimentacaoOvinoCorteService
    {
        /// <summary>
        /// Main movement repository; its Context also opens the transactions and supplies the raw
        /// Visita set used below.
        /// </summary>
        private readonly IRepository<OvCorteAnimalMovimentacao> _repository;
        private readonly IRepository<OvCorteLote> _ovCorteLoteRepository;
        private readonly IRepository<OvCorteTransferencia> _ovCorteTransferenciaRepository;
        private readonly IAnimalCategoriaOvinoCorteService _animalCategoriaOvinoCorteService;

        public AnimalMovimentacaoOvinoCorteService(IRepository<OvCorteAnimalMovimentacao> repository, 
            IRepository<OvCorteLote> ovCorteLoteRepository,
            IRepository<OvCorteTransferencia> ovCorteTransferenciaRepository,
            IAnimalCategoriaOvinoCorteService animalCategoriaOvinoCorteService)
        {
            _repository = repository;
            _ovCorteLoteRepository = ovCorteLoteRepository;
            _ovCorteTransferenciaRepository = ovCorteTransferenciaRepository;
            _animalCategoriaOvinoCorteService = animalCategoriaOvinoCorteService;
        }

        /// <summary>
        /// Awaits the lot-category check before any lots are read. It then builds the evolution and
        /// sorts by lot name; LINQ OrderBy is stable, so rows of one lot keep the newest-first
        /// order GetEvolucaoRebanho returns.
        /// </summary>
        public async Task<List<AnimalMovimentacaoOvinoCorteReturnDto>> GetAnimalMovimentacaoOvinoCorteEvolucaoRebanho(Guid idPropriedade)
        {
            await _animalCategoriaOvinoCorteService.AnimalCategoriaOvinoCorteVerificaLotes(idPropriedade);
            var prop = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            var evol = GetEvolucaoRebanho(prop);
            return evol.OrderBy(o => o.NM_CORTE_LOTE).Adapt<List<AnimalMovimentacaoOvinoCorteReturnDto>>();
        }

        /// <summary>
        /// Upsert keyed by id: a null or empty id, or one that differs from dto.RowId, throws
        /// before any database work. An existing row has every field overwritten. Otherwise a new
        /// row is added with Ativo set and a freshly generated RowId, not id itself.
        /// </summary>
        public async Task<UpdateAnimalMovimentacaoOvinoCorteDto> UpdateAnimalMovimentacaoOvinoCorte(Guid id, UpdateAnimalMovimentacaoOvinoCorteDto dto)
        {
            if (id == Guid.Empty || id != dto.RowId)
                throw new Exception($"Erro ao alterar OvLeiteLoteProducao.");

            // Save and commit both run inside the try. On any failure the transaction is rolled
            // back and a new Exception carrying only the original message is thrown.
            using var transaction = await _repository.Context.Database.BeginTransactionAsync();
            try
            {
                var model = await _repository.GetById(id);
                if (model != null)
                {
                    model.CodOvCorteLote = dto.COD_CORTE_LOTE;
                    model.DatReferencia = dto.DAT_REFERENCIA;
                    model.NuQtdAnimaisAtual = dto.NU_QTD_ANIMAIS_ATUAL;
                    model.NuQtdInicial = dto.NU_QTD_INICIAL;
                    model.NuQtdNascimento = dto.NU_QTD_NASCIMENTO;
                    model.NuQtdAquisicao = dto.NU_QTD_AQUISICAO;
                    model.NuPesoMedio = dto.NU_PESO_MEDIO;
                    model.NuQtdMorte = dto.NU_QTD_MORTE;
                    model.NuQtdVenda = dto.NU_QTD_VENDA;
                    model.NuQtdConsumoDoacao = dto.NU_QTD_CONSUMO_DOACAO;
                    model.NuIdadeMedia = dto.NU_IDADE_MEDIA;
                    model.NuQtdTransferencia = dto.NU_QTD_TRANSFERENCIA;
                    model.CodOvCorteFase = dto.COD_CORTE_FASE;
                    model.FlgMigracaoDados = dto.FLG_MIGRACAO_DADOS;
                    model.CodTransferencia = dto.COD_TRANSFERENCIA;
                    model.Operacao = dto.OPERACAO;
                    _repository.Entity.Update(model);
                }
                else
                {
                    model = new OvCorteAnimalMovimentacao();
                    model.RowId = Guid.NewGuid();
                    model.CodOvCorteLote = dto.COD_CORTE_LOTE;
                    model.DatReferencia = dto.DAT_REFERENCIA;
                    model.NuQtdAnimaisAtual = dto.NU_QTD_ANIMAIS_ATUAL;
                    model.NuQtdInicial = dto.NU_QTD_INICIAL;
                    model.NuQtdNascimento = dto.NU_QTD_NASCIMENTO;
                    model.NuQtdAquisicao = dto.NU_QTD_AQUISICAO;
                    model.NuPesoMedio = dto.NU_PESO_MEDIO;
                    model.NuQtdMorte = dto.NU_QTD_MORTE;
                    model.NuQtdVenda = dto.NU_QTD_VENDA;
                    model.NuQtdConsumoDoacao = dto.NU_QTD_CONSUMO_DOACAO;
                    model.NuIdadeMedia = dto.NU_IDADE_MEDIA;
                    model.NuQtdTransferencia = dto.NU_QTD_TRANSFERENCIA;
                    model.CodOvCorteFase = dto.COD_CORTE_FASE;
                    model.FlgMigracaoDados = dto.FLG_MIGRACAO_DADOS;
                    model.CodTransferencia = dto.COD_TRANSFERENCIA;
                    model.Operacao = dto.OPERACAO;
                    model.Ativo = true;
                    await _repository.Entity.AddAsync(model);
                }
                await _repository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }

            // Returns the incoming dto as received, not the saved entity.
            return dto;
        }

        /// <summary>
        /// Returns lots of the property that have no deactivation or exclusion date and whose
        /// category is not excluded. The category filter applies only when categorias is non-null;
        /// an empty array matches no lot.
        /// </summary>
        public IEnumerable<OvCorteLote> GetLotePorCategoria(Guid codPropriedade, Guid[]? categorias = null, DateTime? datReferencia = null)
        {
            var query = _ovCorteLoteRepository.Context.Set<OvCorteLote>().AsNoTracking()
                .Include(i => i.CodCorteAnimalCategoriaNavigation).Where(w => w.DatDesativacao == null && w.CodPropriedade == codPropriedade && w.DatExclusao == null)
                .Where(w => w.CodCorteAnimalCategoriaNavigation.DatExclusao == null);

            if (categorias != null)
                query = query.Where(w => categorias.Contains(w.CodOvCorteAnimalCategoria));

            // Keeps lots activated on or before the reference date, or never given an activation
            // date. Example: for the last day of a month, a lot activated on the 15th is kept, but
            // one activated on the 2nd of the next month is not.
            if (datReferencia != null)
                query = query.Where(w => w.DatAtivacao <= datReferencia || w.DatAtivacao == null);

            // Materializes the query, so each call runs it once and returns an in-memory
            // collection.
            return [.. query];
        }

        /// <summary>
        /// Builds one row per lot per month, oldest month first internally, and returns the rows
        /// newest first. Months come from visits and from movements; lots active in a month but
        /// without a movement there get a synthetic row.
        /// </summary>
        private List<OvCorteAnimalMovimentacao> GetEvolucaoRebanho(Guid propriedadeTecnicoId)
        {
            var visitas = _repository.Context.Set<Visita>().AsNoTracking().Where(f => f.CodPropriedade == propriedadeTecnicoId && f.DatExclusao == null).OrderByDescending(o=>o.DatReferencia);

            // Visit year and month are collapsed to the first day of the month. Visits without a
            // year or month are skipped.
            var refsVisitas = visitas
                .Where(s => s.NumAnoReferencia != null && s.NumMesReferencia != null)
                .Select(s => new { s.RowId, NU_ANO_REFERENCIA = s.NumAnoReferencia, NU_MES_REFERENCIA = s.NumMesReferencia, DAT_REFERENCIA = new DateTime(s.NumAnoReferencia.GetValueOrDefault(), s.NumMesReferencia.GetValueOrDefault(), 1) })
                .GroupBy(g => new { g.NU_ANO_REFERENCIA, g.NU_MES_REFERENCIA, g.DAT_REFERENCIA });
            // Distinct first-of-month dates from visits. Two visits for month 5 of the same year
            // yield a single entry.
            var onlyRefs = refsVisitas.Select(s => s.Key.DAT_REFERENCIA).ToList();
            
            // Non-deleted movements whose lot belongs to this property and whose category exists
            // and is not excluded.
            var caele = _repository.Entity.AsNoTracking().Include(i => i.CodCorteLoteNavigation).ThenInclude(i=>i.CodCorteAnimalCategoriaNavigation)
                .Where(w => w.DatExclusao == null && w.CodCorteLoteNavigation != null && w.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation != null && w.CodCorteLoteNavigation.CodPropriedade == propriedadeTecnicoId && w.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation.DatExclusao == null);

            // Movement dates are truncated to the month. Only months absent from the visit list
            // are kept, once each. These are the months later flagged SEM_VISITA_CADASTRADA.
            // Deleted movements are left out.
            var lotesDif = caele.Select(s => new { DatReferencia = new DateTime(s.DatReferencia.Year, s.DatReferencia.Month, 1) }).AsEnumerable()
                .Where(w => !onlyRefs.Any(a => a.Year == w.DatReferencia.Year && a.Month == w.DatReferencia.Month))
                .Select(w => w.DatReferencia).GroupBy(g => g).Select(s => s.Key).ToList();

            // Adds the movement-only months to the visit months. Both sets are month starts, so
            // the later Contains checks against lotesDif match exactly.
            foreach (var d in lotesDif)
            {
                onlyRefs.Add(d);
            }
            var movimentacoes = new List<OvCorteAnimalMovimentacao>();

            // Ascending order is required because the carry-forward below only looks at rows
            // already appended for earlier months.
            onlyRefs = onlyRefs.OrderBy(o => o).ToList();

            foreach (var referencia in onlyRefs)
            {
                // Last day of the reference month: for the 1st of month 2, adding one month and
                // subtracting one day gives the 28th or 29th of month 2. Lots are filtered as
                // active by that day.
                var pref = referencia.AddMonths(1).AddDays(-1);
                var lotes = GetLotePorCategoria(propriedadeTecnicoId, datReferencia: pref);

                var lotesNaTemporef = lotes.Select(s => s.RowId).ToList();
                var dataInicio = new DateTime(referencia.Year, referencia.Month, 1);
                // Exclusive upper bound, so the range covers exactly one calendar month.
                var dataFim = dataInicio.AddMonths(1);
                var lotes2 = lotesNaTemporef.ToList();

                // Loads every non-deleted movement in the month, tracked and without a property
                // filter. The next line narrows it in memory to this month's active lots.
                var todasMovimentacoes = _repository.Entity
                    .Include(i => i.CodCorteLoteNavigation).ThenInclude(i => i.CodCorteAnimalCategoriaNavigation).AsTracking()
                    .Where(w => w.DatExclusao == null && w.DatReferencia >= dataInicio && w.DatReferencia < dataFim)
                    .ToList();

                var dadosBrutos = todasMovimentacoes.Where(w => lotes2.Contains(w.CodOvCorteLote)).ToList();
                // Active lots with no movement in this month; each gets a synthetic row below.
                var lotesSemVisita = lotes.Where(w => !dadosBrutos.Any(w1 => w1.CodOvCorteLote == w.RowId)).ToList();


                if (dadosBrutos != null)
                {
                    foreach (var movimentacao in dadosBrutos)
                    {
                        // Latest earlier row of the same lot. Because months are processed in
                        // ascending order, this is the nearest preceding month already built.
                        var anterior = movimentacoes.Where(w => w.DatReferencia < referencia && w.CodOvCorteLote == movimentacao.CodOvCorteLote)
                            .OrderByDescending(d => d.DatReferencia)
                            .FirstOrDefault();

                        if (movimentacao.CodCorteLoteNavigation != null)
                        {
                            movimentacao.COD_CORTE_ANIMAL_CATEGORIA = movimentacao.CodCorteLoteNavigation.CodOvCorteAnimalCategoria;
                            movimentacao.NM_CORTE_ANIMAL_CATEGORIA = movimentacao.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation.NmCategoria;
                            movimentacao.NM_CORTE_LOTE = movimentacao.CodCorteLoteNavigation.NmLote;
                        }
                        // Truncates to the month start so the date comparisons against referencia
                        // see whole months.
                        movimentacao.DatReferencia = new DateTime(movimentacao.DatReferencia.Year, movimentacao.DatReferencia.Month, 1);
                        // A lot's first month keeps its stored current count. Later months take
                        // the previous row's NU_QTD_TOTAL instead.
                        if (anterior != null)
                        {
                            movimentacao.NuQtdAnimaisAtual = anterior.NU_QTD_TOTAL;
                        }

                        // Marks rows of months that appear only in movements, not in visits.
                        if (lotesDif.Contains(referencia))
                            movimentacao.SEM_VISITA_CADASTRADA = true;

                        movimentacoes.Add(movimentacao);
                    }
                }

                foreach (var lote in lotesSemVisita)
                {
                    var anterior = movimentacoes.Where(w => w.DatReferencia < referencia && w.CodOvCorteLote == lote.RowId)
                            .OrderByDescending(d => d.DatReferencia)
                            .FirstOrDefault();
                    // Synthetic row for a lot with no movement this month. It carries the previous
                    // total, or 0 when the lot has no earlier row, and sets no other quantities.
                    var movLote = new OvCorteAnimalMovimentacao()
                    {
                        RowId = Guid.NewGuid(),
                        CodOvCorteLote = lote.RowId,
                        COD_CORTE_ANIMAL_CATEGORIA = lote.CodOvCorteAnimalCategoria,
                        NM_CORTE_ANIMAL_CATEGORIA = lote.CodCorteAnimalCategoriaNavigation.NmCategoria,
                        DatReferencia = referencia,
                        NuQtdAnimaisAtual = anterior != null ? anterior.NU_QTD_TOTAL : 0,
                        NM_CORTE_LOTE = lote.NmLote
                    };
                    if (lotesDif.Contains(referencia))
                        movLote.SEM_VISITA_CADASTRADA = true;
                    movimentacoes.Add(movLote);
                }
            }

            // Newest month first; the public caller then sorts by lot name.
            return movimentacoes.OrderByDescending(o => o.DatReferencia).ToList();
        }

        /// <summary>
        /// Recalculates current counts for every lot of the property from the month of referencia
        /// onward. Failures are rethrown as a new Exception with the message only.
        /// </summary>
        public async Task AnimalMovimentacaoOvinoCorteAtualizarLotes(Guid idPropriedade, DateTime referencia)
        {
            var prop = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            try
            {
                await SeedAtualizaOvLotesCorte(prop, referencia);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Iterates non-deleted lots of the property, without filtering on deactivation. A null
        /// date starts from the fixed early date, which includes every movement.
        /// </summary>
        private async Task SeedAtualizaOvLotesCorte(Guid propriedadeTecnicoId, DateTime? datReferencia)
        {
            var lotes = _ovCorteLoteRepository.Entity.AsNoTracking().Where(w => w.DatExclusao == null && w.CodPropriedade == propriedadeTecnicoId).ToList();
            foreach (var lote in lotes)
            {
                if (datReferencia != null)
                    await AtualizaPosteriores(lote.RowId, datReferencia.Value);
                else
                {
                    await AtualizaPosteriores(lote.RowId, new DateTime(1900, 01, 01));
                }
            }
        }

        /// <summary>
        /// Rewrites the current-count chain of one lot from the month of datReferencia and stores
        /// the last total on the lot. Each lot runs in its own transaction, so a failure leaves
        /// lots processed earlier committed.
        /// </summary>
        private async Task AtualizaPosteriores(Guid codLote, DateTime datReferencia)
        {

            // Loaded with tracking so the NuAnimais change below is saved.
            var lote = _ovCorteLoteRepository.Entity.FirstOrDefault(w => w.RowId == codLote);

            // A mid-month date is widened to the month start, so all movements in that month are
            // recalculated.
            var newDataRef = new DateTime(datReferencia.Year, datReferencia.Month, 1);
            var movimentacoes = _repository.Entity.AsNoTracking().Where(w => w.DatExclusao == null
                && w.DatReferencia >= newDataRef && w.CodOvCorteLote == codLote).OrderBy(o => o.DatReferencia).ToList();
            var transaction = await _repository.Context.Database.BeginTransactionAsync();
            try
            {
                if (movimentacoes != null)
                {
                    var qtd = 0;
                    var cont = 1;
                    // Example with movements A, B, C in date order: A takes the total of the
                    // movement just before it, if there is one. B then gets A's NU_QTD_TOTAL, C
                    // gets B's, and the lot's NuAnimais becomes C's total.
                    foreach (var mov in movimentacoes)
                    {
                        if (cont == 1)
                        {
                            // Only the first movement queries the database for its predecessor.
                            // The later ones reuse qtd from the previous iteration.
                            var anterior = _repository.Entity.AsNoTracking().Where(w => w.DatExclusao == null && w.CodOvCorteLote == codLote && w.DatReferencia < mov.DatReferencia)
                                .OrderByDescending(o => o.DatReferencia).FirstOrDefault();
                            if (anterior != null)
                            {
                                mov.NuQtdAnimaisAtual = anterior.NU_QTD_TOTAL;
                            }
                            qtd = mov.NU_QTD_TOTAL;
                        }
                        else
                        {
                            mov.NuQtdAnimaisAtual = qtd;
                        }
                        // The last movement in the list sets the lot's animal count.
                        if (cont == movimentacoes.Count())
                        {
                            lote.NuAnimais = mov.NU_QTD_TOTAL;
                            _ovCorteLoteRepository.Update(lote);
                        }
                            

                        // Read after NuQtdAnimaisAtual is assigned, so the next movement receives
                        // this movement's total as computed with the new current count.
                        qtd = mov.NU_QTD_TOTAL;
                        _repository.Update(mov);
                        cont++;
                    }
                    // Both saves run before the commit, on the transaction opened from
                    // _repository.Context.
                    await _repository.Context.SaveChangesAsync();
                    await _ovCorteLoteRepository.Context.SaveChangesAsync();
                }
                await transaction.CommitAsync();
            }
            catch (Exception e)
            {
                await transaction.RollbackAsync();
                throw new Exception(e.Message);
            }
            finally
            {
                // Disposes the transaction on success and on failure.
                transaction?.Dispose();
            }
        }

        /// <summary>
        /// Delegates to the repository's Delete with the acting user; its behaviour lives in the
        /// repository.
        /// </summary>
        public async Task DeleteAnimalMovimentacaoOvinoCorte(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }

        /// <summary>
        /// Lists non-deleted movements whose lot belongs to the resolved property, mapped with
        /// Mapster in the order the database returns them.
        /// </summary>
        public async Task<List<AnimalMovimentacaoOvinoCorteDto>> GetAllAnimalMovimentacaoOvinoCorte(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            var lst = await _repository.Entity.AsNoTracking()
                .Where(w => w.CodCorteLoteNavigation.CodPropriedade == propriedadeTecnicoId && w.DatExclusao == null)
                .ToListAsync();
            return lst.Adapt<List<AnimalMovimentacaoOvinoCorteDto>>();
        }

        public async Task<CreateAnimalMovimentacaoOvinoCorteDto> CreateAnimalMovimentacaoOvinoCorte(Guid idPropriedade, CreateAnimalMovimentacaoOvinoCorteDto dto)
        {
            var model = new OvCorteAnimalMovimentacao();
            // Keeps a caller-supplied RowId and generates one only when it is empty. A generated
            // id is not written back to the returned dto.
            model.RowId = dto.RowId == Guid.Empty ? Guid.NewGuid() : dto.RowId;
            model.CodOvCorteLote = dto.COD_CORTE_LOTE;
            model.DatReferencia = dto.DAT_REFERENCIA;
            model.NuQtdAnimaisAtual = dto.NU_QTD_ANIMAIS_ATUAL;
            model.NuQtdInicial = dto.NU_QTD_INICIAL;
            model.NuQtdNascimento = dto.NU_QTD_NASCIMENTO;
            model.NuQtdAquisicao = dto.NU_QTD_AQUISICAO;
            model.NuPesoMedio = dto.NU_PESO_MEDIO;
            model.NuQtdMorte = dto.NU_QTD_MORTE;
            model.NuQtdVenda = dto.NU_QTD_VENDA;
            model.NuQtdConsumoDoacao = dto.NU_QTD_CONSUMO_DOACAO;
            model.NuIdadeMedia = dto.NU_IDADE_MEDIA;
            model.NuQtdTransferencia = dto.NU_QTD_TRANSFERENCIA;
            model.CodOvCorteFase = dto.COD_CORTE_FASE;
            model.FlgMigracaoDados = dto.FLG_MIGRACAO_DADOS;
            model.CodTransferencia = dto.COD_TRANSFERENCIA;
            model.Operacao = dto.OPERACAO;
            // Stamps the inclusion time and user, then saves directly without an explicit
            // transaction.
            model.DatInclusao = BrasiliaTime.Now;
            model.CodUsuarioInclusao = dto.User;
            model.Ativo = true;
            await _repository.Entity.AddAsync(model);
            await _repository.Context.SaveChangesAsync();
            return dto;
        }
    }
}
