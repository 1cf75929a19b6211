/*
 * Handles OleVenda sale records tied to visit column values, and serves the lookup lists used with
 * them. CreateOleVenda first calls SaveVisitaColuna, which inserts or updates the visit column
 * values and commits them in a transaction of its own. It then adds or updates each sale, links
 * the sale to those column rows through OleVndVisCol records, and soft-deletes removed sales and
 * their links before one final save. Soft deletion means setting DatExclusao. Most read methods
 * return only rows whose DatExclusao is null, and OleVendaGetByVisitasColunas returns the active
 * sales linked to any of the given visit column ids.
 */
using SolvoRa.Application.Dtos.Olericultura;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Olericultura;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    /// <summary>
    /// The only state held is the injected repositories and base service, so each call works only
    /// from its arguments and the database.
    /// </summary>
    internal class OlericulturaService : IOlericulturaService
    {
        private readonly IRepository<OleHortalica> _oleHortalicaRepository;
        private readonly IRepository<OleHorUndMedida> _oleHorUndMedidaRepository;
        private readonly IRepository<OleTipoHortalica> _oleTipoHortalicaRepository;
        private readonly IRepository<OleVenda> _oleVendaRepository;
        private readonly IRepository<VisitaColuna> _visitaColunaRepository;
        private readonly IRepository<OleVndVisCol> _oleVndVisColRepository;
        private readonly IBaseService _baseService;

        public OlericulturaService(
            IBaseService baseService,
            IRepository<OleHortalica> oleHortalicaRepository,
            IRepository<OleHorUndMedida> oleHorUndMedidaRepository,
            IRepository<OleTipoHortalica> oleTipoHortalicaRepository,
            IRepository<OleVndVisCol> oleVndVisColRepository,
            IRepository<OleVenda> oleVendaRepository,
            IRepository<VisitaColuna> visitaColunaRepository)
        {
            _oleHortalicaRepository = oleHortalicaRepository;
            _oleHorUndMedidaRepository = oleHorUndMedidaRepository;
            _oleTipoHortalicaRepository = oleTipoHortalicaRepository;
            _oleVendaRepository = oleVendaRepository;
            _visitaColunaRepository = visitaColunaRepository;
            _oleVndVisColRepository = oleVndVisColRepository;
            _baseService = baseService;
        }
        #region [ MÉTODOS AUXILIARES ]
        /// <summary>
        /// Saves the visit column values that the base service prepares from the DTO and commits
        /// them in their own transaction. It returns the full prepared set, including items it
        /// skipped. Rows whose column is missing or has FlgColunaCalculada set are neither inserted
        /// nor updated. On failure the transaction is rolled back and a new Exception carrying only
        /// the original message is thrown.
        /// </summary>
        private async Task<HashSet<VisitaColuna>> SaveVisitaColuna(OleVendaTelaDto dto, Guid userId, DateTime _data)
        {
            using IDbContextTransaction transaction = await _visitaColunaRepository.Context.Database.BeginTransactionAsync();
            try
            {
                var listVisitaColuna = _baseService.PrepareDataVisitaColuna(dto);
                #region [ CRIA/ATUALIZA VISITA_COLUNA ]
                // OrderBy on a bool puts false before true, so items with no CodVisitaColunaOri
                // are handled before the items that point to an origin row.
                foreach (VisitaColuna item in listVisitaColuna.OrderBy(o => o.CodVisitaColunaOri != null))
                {
                    // Items without an id are skipped here but still returned, so Guid.Empty can
                    // appear in the caller's list of ids.
                    if (item.RowId == Guid.Empty) continue;

                    VisitaColuna? vcUpd = await _visitaColunaRepository.GetById(item.RowId);
                    Coluna? coluna = _visitaColunaRepository.Context.Set<Coluna>().Where(w => w.RowId == item.CodColuna).FirstOrDefault();

                    // Insert branch: GetById found nothing, and the column exists and is not
                    // calculated.
                    if (vcUpd is null && coluna is not null && !coluna.FlgColunaCalculada)
                    {
                        // A second check inserts only when no active row, meaning one without
                        // DatExclusao, already has this id.
                        if (!await _visitaColunaRepository.Entity.AnyAsync(w => w.RowId == item.RowId && w.DatExclusao == null))
                        {
                            item.DatInclusao = _data;
                            item.CodUsuarioInclusao = userId;
                            await _visitaColunaRepository.Context.AddAsync(item);
                        }
                    }
                    else if (vcUpd is not null && coluna is not null && !coluna.FlgColunaCalculada)
                    {
                        // Update branch: copies the entered values, clears the inconsistency
                        // exception flag and records the user who made the change.
                        vcUpd.DscValor = item.DscValor;
                        vcUpd.NumValor = item.NumValor;
                        vcUpd.FlgVerificado = item.FlgVerificado;
                        vcUpd.FlgExcecaoInconsistencia = false;
                        vcUpd.DatAlteracao = _data;
                        vcUpd.CodUsuarioAlteracao = userId;
                        vcUpd.DatAlteracao = BrasiliaTime.Now;
                        _visitaColunaRepository.Context.Update(vcUpd);
                    }
                }
                // This synchronous save writes every add and update from the loop before the
                // commit. The sale changes in CreateOleVenda are saved later, so a failure there
                // leaves these column values committed.
                _visitaColunaRepository.Context.SaveChanges();
                await transaction.CommitAsync();
                #endregion
                return listVisitaColuna;
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region [ MÉTODOS DOMÍNIO (MANUTENÇÃO) ]
        /// <inheritdoc/>
        public async Task<OleVendaTelaDto> CreateOleVenda(OleVendaTelaDto dto, Guid userId)
        {
            // One timestamp is shared by the new column rows and by the soft deletions below.
            DateTime _data = BrasiliaTime.Now;
            try
            {
                // A DTO without an id gets a new one here, and a DTO that already has an id keeps
                // it.
                dto.RowId = dto.RowId == Guid.Empty ? Guid.NewGuid() : dto.RowId;

                var lstVs = await SaveVisitaColuna(dto, userId, _data);
                // These are the ids of every prepared column row, and each sale below is linked
                // against them.
                var listVs = lstVs.Select(s => s.RowId).ToList();
                if (dto.VENDA_OLERICULTURA != null)
                {
                    foreach (OleVendaDto oleVendaDto in dto.VENDA_OLERICULTURA)
                    {
                        bool atualiza = false;
                        OleVenda oleVenda = oleVendaDto.Adapt<OleVenda>();
                        // The lookup is untracked and ignores soft-deleted sales. A DTO whose id
                        // matches only a deleted sale is treated as new: for example, RowId X with
                        // DatExclusao set is saved as a new sale with a fresh RowId Y.
                        var oleVendaFind = await _oleVendaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(a => a.RowId == oleVendaDto.RowId && a.DatExclusao == null);
                        if (oleVendaFind is null)
                        {
                            oleVenda.RowId = Guid.NewGuid();
                            oleVendaDto.RowId = oleVenda.RowId;
                        }
                        else
                        {
                            atualiza = true;
                            // The stored inclusion date and user replace whatever the mapped DTO
                            // held, so an updated sale keeps its original creator.
                            oleVenda.DatInclusao = oleVendaFind.DatInclusao;
                            oleVenda.CodUsuarioInclusao = oleVendaFind.CodUsuarioInclusao;
                        }

                        #region [ OleVndVisCol ]
                        foreach (var vs in listVs)
                        {
                            // A link is added only when the column row exists in the database and
                            // there is no active link yet for this sale and column, so saving
                            // again does not duplicate links. For a new sale the second test finds
                            // nothing, because the sale's id was just generated.
                            bool exi = await _oleVendaRepository.Context.Set<VisitaColuna>().AnyAsync(w => w.RowId == vs);
                            if(exi)
                                exi = !await _oleVendaRepository.Context.Set<OleVndVisCol>().AnyAsync(w => w.DatExclusao == null && w.CodOleVenda == oleVenda.RowId && w.CodVisitaColuna == vs);
                            if (exi)
                            {
                                oleVenda.OleVndVisCols ??= new List<OleVndVisCol>();
                                oleVenda.OleVndVisCols.Add(new OleVndVisCol()
                                {
                                    RowId = Guid.NewGuid(),
                                    CodOleVenda = oleVenda.RowId,
                                    CodVendaNavigation = oleVenda,
                                    CodVisitaColuna = vs,
                                    Ativo = true,
                                });
                            }
                        }
                        #endregion
                        // New sales are added together with their links. Existing sales are
                        // attached with Update, which also attaches the new links reachable from
                        // the entity.
                        if (!atualiza)
                        {
                            await _oleVendaRepository.Context.AddAsync(oleVenda);
                        }
                        else
                        {
                            _oleVendaRepository.Context.Update(oleVenda);
                        }
                    }
                }
                if (dto.REMOVED_VENDA_OLERICULTURA != null && dto.REMOVED_VENDA_OLERICULTURA.Count > 0)
                {
                    // Every sale row is loaded and tracked, including deleted ones, and then
                    // filtered in memory by the removed ids. Removed ids with no matching row are
                    // ignored.
                    List<OleVenda> oleVendas = await _oleVendaRepository.Entity.ToListAsync();
                    oleVendas = oleVendas.Where(w => dto.REMOVED_VENDA_OLERICULTURA.Contains(w.RowId)).ToList();
                    foreach (OleVenda item in oleVendas)
                    {
                        // Only active links are soft-deleted, and they get the same timestamp as
                        // their sale.
                        var vv = await _oleVendaRepository.Context.Set<OleVndVisCol>().Where(w => w.CodOleVenda == item.RowId && w.DatExclusao == null).ToListAsync();
                        foreach (var v in vv)
                        {
                            v.DatExclusao = _data;
                            _oleVendaRepository.Context.Set<OleVndVisCol>().Update(v);
                        }
                        item.DatExclusao = _data;
                        _oleVendaRepository.Update(item);
                    }
                }
                // One save writes all sale adds, updates, new links and soft deletions. It is not
                // part of the transaction that was used for the column values.
                await _oleVendaRepository.Context.SaveChangesAsync();

            }
            catch (Exception ex)
            {
                // Any failure, including one from SaveVisitaColuna, is thrown again as a plain
                // Exception whose message is this prefix followed by the inner message.
                throw new Exception("Erro ao criar venda de olericultura: " + ex.Message);
            }
            // The returned DTO holds the ids generated for new sales.
            return dto;
        }

        /// <inheritdoc/>
        public async Task<List<OleHortalicaDto>> GetOleHortalica()
        {
            // No DatExclusao filter is applied here, so which rows come back is decided by GetAll.
            return TypeAdapter.Adapt<List<OleHortalicaDto>>(await _oleHortalicaRepository.GetAll());
        }
        /// <inheritdoc/>
        public async Task<List<OleHorUndMedidaDto>> GetOleHorUndMedida()
        {
            // Returns only active rows, with CodUnidadeMedidaNavigation loaded so the mapping can
            // use it.
            var lst = await _oleHorUndMedidaRepository.Entity.AsNoTracking().
                Include(x => x.CodUnidadeMedidaNavigation)
                .Where(a => a.DatExclusao == null)
                .ToListAsync();
            return lst.Adapt<List<OleHorUndMedidaDto>>();
        }
        /// <inheritdoc/>
        public async Task<List<OleTipoHortalicaDto>> GetOleTipoHortalica()
        {
            return TypeAdapter.Adapt<List<OleTipoHortalicaDto>>(await _oleTipoHortalicaRepository.GetAll());
        }
        /// <inheritdoc/>
        public async Task<List<OleVendaDto>> GetOleVenda()
        {
            // Returns active sales with the three navigations loaded, so the mapped DTOs carry the
            // related data.
            var lst = await _oleVendaRepository.Entity.AsNoTracking()
                .Include(x => x.CodHortalicaNavigation)
                .Include(x => x.CodTipoHortalicaNavigation)
                .Include(x => x.CodUnidadeMedidaNavigation)
                .Where(a => a.DatExclusao == null)
                .ToListAsync();
            return lst.Adapt<List<OleVendaDto>>();
        }
        /// <inheritdoc/>
        public async Task<List<OleVndVisColDto>> GetOleVndVisCol()
        {
            // Reads the link set through the sale repository's context and returns active links
            // with both navigations loaded.
            var lst = await _oleVendaRepository.Context.Set<OleVndVisCol>().AsNoTracking()
                .Include(x => x.CodVendaNavigation)
                .Include(x => x.CodVisitaColunaNavigation)
                .Where(a => a.DatExclusao == null)
                .ToListAsync();
            return lst.Adapt<List<OleVndVisColDto>>();
        }
        #endregion

        #region [ OUTROS MÉTODOS ]
        /// <inheritdoc/>
        public async Task<List<OleVendaDto>> OleVendaGetByVisitasColunas(IList<Guid> listVisitaColuna)
        {
            try
            {
                // An empty id list returns an empty result without querying. A null list throws at
                // Count, and the catch below throws that again as a plain Exception.
                if (listVisitaColuna.Count == 0)
                {
                    return await Task.FromResult(new List<OleVendaDto>());
                }

                // All active sales are loaded with their links and navigations, and the match on
                // visit column ids runs in memory. For example, ids {A} return a sale whose links
                // point to A and B, but not a sale linked only to C.
                var listVendaOlericultura = (await _oleVendaRepository.Entity.AsNoTracking()
                .Include(i => i.OleVndVisCols).Include(i => i.CodTipoHortalicaNavigation)
                .Include(i => i.CodHortalicaNavigation)
                .Include(i => i.CodUnidadeMedidaNavigation)
                .Where(w => w.DatExclusao == null).ToListAsync())
                .Where(w => w.OleVndVisCols != null && w.OleVndVisCols.Any(a => listVisitaColuna.Contains(a.CodVisitaColuna))).ToList();

                return listVendaOlericultura.Adapt<List<OleVendaDto>>();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
    }
}
