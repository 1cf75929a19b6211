/*
 * Splits a plot into new plots, reactivates plots under a parent plot, edits movement records,
 * changes a plot's stage or deactivates it, and lists a property's forage-production crops. Writes
 * change plots through _talhaoRepository, add MovimentacaoTalhao movement rows and HisTalhao
 * history snapshots, then save through the repositories' contexts. DividirUnirTalhao,
 * CreateMovimentarByTipo and UpdateMovimentarByTipo each open a database transaction, roll it back
 * on any exception and rethrow. CreateMovimentarByTipo checks area with CalcularAreaDisponivel and
 * CalcularAreaReativar before passing each plot to ProcessarTalhaoMovimentacao. UpdateMovimentar
 * builds its movement rows with CriarMovimentacao.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Talhao;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.TabelasRateio;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace SolvoRa.Application.Services
{
    public partial class TalhaoService : ITalhaoService
    {
        /// <summary>
        /// Takes the resulting plots as DTOs. The first DTO's origin list decides the operation,
        /// and the same first DTO is returned unchanged once the commit succeeds.
        /// </summary>
        public async Task<TalhaoDivisaoDto> DividirUnirTalhao(TalhaoDivisaoDto[] model, Guid userId)
        {
            using var transaction = await _talhaoRepository.Context.Database.BeginTransactionAsync();
            try
            {
                // An empty array is rejected inside the try, so the transaction opened above is
                // rolled back before the exception leaves.
                if (model.Length == 0)
                {
                    throw new Exception("Sem talhões para efetuar a operação!");
                }
                // More than one origin id on the first DTO means "U"; one origin id, or a null
                // origin array, means "D". For example, two origins give "U" and one origin gives
                // "D".
                var flgTipoMovimeno = model.First().COD_TALHOES_ORIGEM?.Length > 1 ? "U" : "D";
                var talhoesDivisoes = model.Adapt<List<Domain.Entities.Talhao.Talhao>>();
                var firstTalhao = talhoesDivisoes.First();

                // Only the first origin id of the first DTO is looked up, with its cultures
                // included. A missing row yields null, and the null check below then skips the
                // origin update.
                var talhaoOrigem = await _talhaoRepository.Entity
                    .Include(x => x.TalhaoCulturas)
                    .Where(x => x.RowId == (model.First().COD_TALHOES_ORIGEM.FirstOrDefault()))
                    .FirstOrDefaultAsync();
                // When dividing, the movement is recorded against the existing origin plot.
                // Otherwise it is recorded against the first new plot.
                Domain.Entities.Talhao.Talhao talhaoMovimentar = flgTipoMovimeno == "D" ? talhaoOrigem : firstTalhao;


                // The movement date is the first new plot's activation date, or the current
                // Brasília time when no activation date is given.
                var movimento = new MovimentacaoTalhao
                {
                    DatMovimentacao = firstTalhao.DatAtivacao ?? BrasiliaTime.Now
                };

                // With flag "U" this block is skipped, so only the save and commit below run.
                if (flgTipoMovimeno == "D")
                {
                    movimento.CodTipoMovimentacao = TipoMovimentacaoTalhao.DIVIDIR;

                    if (talhaoMovimentar != null)
                    {
                        talhaoMovimentar.FlgAtivo = false;
                        // The origin is dated inactive as of the day before now, so it no longer
                        // counts as active on the day the new plots start.
                        talhaoMovimentar.DatInativacao = BrasiliaTime.Now.AddDays(-1);
                        _talhaoRepository.Entity.Update(talhaoMovimentar);
                        movimento.CodTalhao = talhaoMovimentar.RowId;
                        movimento.RowId = Guid.NewGuid();

                        movimento.Ativo = true;
                        // The movement is attached through the origin's navigation collection, so
                        // it is saved with the tracked origin rather than through the movement
                        // repository.
                        talhaoMovimentar.MovimentacaoTalhaos.Add(movimento);
                    }

                    // Criando as entidades Talhao
                    foreach(var item in talhoesDivisoes)
                    {
                        // Each new plot keeps a single fresh culture row copied from the first
                        // culture mapped from its DTO, with a new RowId. Every DTO therefore needs
                        // at least one culture, or the FirstOrDefault calls below dereference
                        // null.
                        var talhaoCultura = new TalhaoCultura
                        {
                            Ativo = true,
                            RowId = Guid.NewGuid(),
                            CodCultura = item.TalhaoCulturas.FirstOrDefault().CodCultura,
                            VlrCustoFormacao = item.TalhaoCulturas.FirstOrDefault().VlrCustoFormacao,
                            VlrCustoTotal = item.TalhaoCulturas.FirstOrDefault().VlrCustoTotal,
                            VidaUtil = item.TalhaoCulturas.FirstOrDefault().VidaUtil,
                            DatAtivacao = item.TalhaoCulturas.FirstOrDefault().DatAtivacao,
                            Observacao = item.TalhaoCulturas.FirstOrDefault().Observacao,
                            NuEspacamentoColuna = item.TalhaoCulturas.FirstOrDefault().NuEspacamentoColuna,
                            NuEspacamentoLinha = item.TalhaoCulturas.FirstOrDefault().NuEspacamentoLinha,
                            NuQtdPlantas = item.TalhaoCulturas.FirstOrDefault().NuQtdPlantas,
                            VariedadeClone = item.TalhaoCulturas.FirstOrDefault().VariedadeClone
                        };

                        item.TalhaoCulturas = new List<TalhaoCultura>() { talhaoCultura };


                        await _talhaoRepository.Entity.AddAsync(item);
                    }
                    
                }
                

                // A single save writes the origin update, the movement and every new plot, and the
                // commit makes them visible together.
                await _talhaoRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();

                return model.First();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                // Callers receive a plain Exception with only the message, so the original
                // exception type and stack trace are not passed on.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Reactivates each plot in request.TalhoesMovimentar under request.CodTalhaoPai. All plots
        /// are processed in one transaction, and the first movement created is returned.
        /// </summary>
        public async Task<MovimentacaoTalhaoReturnDto> CreateMovimentarByTipo(MovimentacaoTalhaoRequest request)
        {
            using var transaction = await _talhaoRepository.Context.Database.BeginTransactionAsync();
            try
            {
                var talhaoPai = await _talhaoRepository.GetById(request.CodTalhaoPai);
                if (talhaoPai == null)
                {
                    throw new KeyNotFoundException("Talhão pai não encontrado ou inativo");
                }

                // The area check runs before any plot is touched. If the selected plots exceed the
                // free area of the parent, nothing is written.
                decimal areaDisponivel = await CalcularAreaDisponivel(request.CodTalhaoPai);

                decimal areaTotalSelecionada = await CalcularAreaReativar(request.TalhoesMovimentar);

                // Example: a 100 ha parent with active children of 30 ha and 20 ha has 50 ha free.
                // Selecting plots of 20 ha and 40 ha gives 60 ha, which throws here.
                if (areaTotalSelecionada > areaDisponivel)
                {
                    throw new InvalidOperationException($"Área dos talhões selecionados ({areaTotalSelecionada} ha) " +
                        $"é maior que área disponível ({areaDisponivel} ha)");
                }

                var movimentacoes = new List<MovimentacaoTalhao>();

                foreach (var talhaoId in request.TalhoesMovimentar)
                {
                    var movimentacao = await ProcessarTalhaoMovimentacao(talhaoId, request, transaction);
                    movimentacoes.Add(movimentacao);
                }

                // Three saves run on the repositories' contexts. All of them fall inside the
                // transaction begun on the plot repository's context before the commit.
                await _talhaoRepository.Context.SaveChangesAsync();
                await _movimentacaoTalhaoRepository.Context.SaveChangesAsync();
                await _historicoTalhaoRepository.Context.SaveChangesAsync();

                await transaction.CommitAsync();

                return movimentacoes.FirstOrDefault().Adapt<MovimentacaoTalhaoReturnDto>();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Overwrites type, stage, safra, date and observation on an existing movement, and stamps
        /// the alteration time and user from the request.
        /// </summary>
        public async Task<MovimentacaoTalhaoReturnDto> UpdateMovimentarByTipo(Guid id, MovimentacaoTalhaoRequest request)
        {
            using var transaction = await _movimentacaoTalhaoRepository.Context.Database.BeginTransactionAsync();
            try
            {
                var movimentacao = await _movimentacaoTalhaoRepository.GetById(id)
                    ?? throw new KeyNotFoundException("Movimentação não encontrada");

                movimentacao.CodTipoMovimentacao = request.CodTipoMovimentacao;
                movimentacao.CodEstagioTalhao = request.CodEstagioTalhao;
                movimentacao.CodSafra = request.CodSafra;
                movimentacao.DatMovimentacao = request.DatMovimentacao;
                // An empty observation is stored as null. A null observation stays null, and any
                // other text is kept as sent.
                movimentacao.DscObservacao = request.DscObservacao != string.Empty ? request.DscObservacao : null;
                movimentacao.DatAlteracao = BrasiliaTime.Now;
                movimentacao.CodUsuarioAlteracao = request.User;
                _movimentacaoTalhaoRepository.Update(movimentacao);

                await _movimentacaoTalhaoRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();

                return movimentacao.Adapt<MovimentacaoTalhaoReturnDto>();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Free area is the parent's total area minus the sum of its children that are active, not
        /// deleted and not leased. The children are filtered in memory after GetAll. Example: a
        /// parent of 80 ha with children of 25 ha and 15 ha leaves 40 ha.
        /// </summary>
        private async Task<decimal> CalcularAreaDisponivel(Guid codTalhaoPai)
        {
            var talhoesCadastrados = _talhaoRepository.GetAll().Result.Where(w => w.CodTalhaoPai == codTalhaoPai
                && w.FlgAtivo == true
                && w.DatExclusao == null
                && w.FlgArrendado == false).ToList();

            // The parent is loaded again here. A missing parent would fail on NuAreaTotal, but
            // CreateMovimentarByTipo checks for it first.
            var talhaoPai = await _talhaoRepository.GetById(codTalhaoPai);
            var areaOcupada = talhoesCadastrados.Sum(s => s.NuAreaTotal);

            return talhaoPai.NuAreaTotal - areaOcupada;
        }

        /// <summary>
        /// Sums the total area of the selected plots that are not deleted, whatever their active
        /// flag. Ids that match no row add nothing, so an empty list gives zero.
        /// </summary>
        private async Task<decimal> CalcularAreaReativar(List<Guid> talhoesIds)
        {
            var talhoes = _talhaoRepository.GetAll().Result.Where(w => talhoesIds.Contains(w.RowId) &&
                w.DatExclusao == null).ToList();

            // The method does no awaited work of its own. This line lets it be declared async
            // while GetAll().Result runs synchronously.
            await Task.CompletedTask;

            return talhoes.Sum(t => t.NuAreaTotal);
        }

        /// <summary>
        /// Reactivates one plot, attaches it to the requested parent, queues a history snapshot and
        /// queues a movement row. Nothing is saved here, because CreateMovimentarByTipo saves after
        /// the loop.
        /// </summary>
        private async Task<MovimentacaoTalhao> ProcessarTalhaoMovimentacao(Guid talhaoId, MovimentacaoTalhaoRequest request,
            Microsoft.EntityFrameworkCore.Storage.IDbContextTransaction transaction
        )
        {
            var dbTransaction = transaction.GetDbTransaction();

            // The plot is read without tracking. The Update call below then attaches it as
            // modified, so every column is written on save.
            var talhao = await _talhaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == talhaoId)
                ?? throw new KeyNotFoundException($"Talhão {talhaoId} não encontrado");

            // A safra that is missing or not found leaves the plot's safra unchanged, and the
            // movement takes the request's date.
            var safra = await _talhaoRepository.Context.Set<Safra>().FirstOrDefaultAsync(x => x.RowId == request.CodSafra);

            talhao.FlgAtivo = true;
            talhao.DatInativacao = null;
            talhao.CodTalhaoPai = request.CodTalhaoPai;

            if (request.CodEstagioTalhao.HasValue)
            {
                talhao.CodEstagioTalhao = request.CodEstagioTalhao.Value;
            }

            if (safra != null)
            {
                talhao.CodSafra = safra.RowId;
            }

            _talhaoRepository.Update(talhao);

            // The snapshot is taken after the activation, parent, stage and safra changes, so
            // history records the plot's new state.
            HisTalhao hisModel = RetornaHisTalhao(talhao);
            await _historicoTalhaoRepository.Context.AddAsync(hisModel);

            var movimentacao = CriarMovimentacao(
                request.User,
                talhaoId,
                request.CodTipoMovimentacao,
                request.CodEstagioTalhao,
                request.CodSafra,
                safra != null ? safra.DatInicial : request.DatMovimentacao,
                request.DscObservacao);

            // When the request carries a safra id, it is set on the movement even if no safra row
            // was found for it.
            if (request.CodSafra != null)
                movimentacao.CodSafra = (Guid)request.CodSafra;

            await _movimentacaoTalhaoRepository.Context.AddAsync(movimentacao);

            return movimentacao;
        }

        /// <summary>
        /// Lists the property's forage-production crops with no plot or visit filter.
        /// </summary>
        public async Task<List<TalhaoCulturaDto>> GetProducaoVolumosoSafra(Guid idPropriedade)
        {
            return await GetSafrasVolumoso(null, null, idPropriedade);
        }

        public async Task<List<TalhaoCulturaDto>> GetSafrasVolumoso(Guid? codTalhao, 
            Guid? codVisita, Guid idPropriedade)
        {
            try
            {
                // Crops are matched on the property id returned by GetPropriedadeTecnicoId, not on
                // idPropriedade directly.
                var propriedadeTecnicoId = await _movimentacaoTalhaoStatusRepository.GetPropriedadeTecnicoId(idPropriedade);

                // Loads non-deleted forage-production crops with their plot, culture and
                // allocation items, and with each allocation's item. The rows are untracked, so
                // the label written below is never saved.
                var query = await _talhaoCulturaRepository.Entity
                    .AsNoTracking()
                    .Include(i => i.CodTalhaoNavigation)
                    .Include(i => i.CodCulturaNavigation)
                    .Include(i => i.RateioItems)
                    .ThenInclude(ri => ri.CodRateioNavigation)
                    .ThenInclude(r => r.CodItemNavigation)
                    .Where(w => w.CodTalhaoNavigation.CodPropriedade == propriedadeTecnicoId &&
                                  w.FlgProducaoVolumoso == true 
                                  && w.DatExclusao == null)
                    .ToListAsync();

                // The visit filter applies only when both ids are given. When the visit id matches
                // no visit, the property-wide list is returned unfiltered.
                if (codTalhao != null && codVisita != null)
                {
                    var visita = await _visitaRepository.GetById((Guid)codVisita);

                    if (visita != null)
                    {
                        // A crop passes when the visit is on or after activation and on or before
                        // inactivation. A null inactivation date means the crop is still active.
                        query = query.Where(w => w.CodTalhao == codTalhao
                        && visita.DatReferencia >= w.DatAtivacao
                        && (w.DatInativacao == null || visita.DatReferencia <= w.DatInativacao))
                    .ToList();
                    }
                }

                var lista = query.ToList();

                foreach (var item in lista)
                {
                    foreach (var rateioItem in item.RateioItems)
                    {
                        if (rateioItem.CodRateioNavigation?.CodItemNavigation != null)
                        {
                            // Each allocation item with a resolved item gets a label of the item
                            // name, a dash and the reference date as two-digit month and
                            // four-digit year. Items without one keep their current label.
                            rateioItem.ItemReferencia = $"{rateioItem.CodRateioNavigation.CodItemNavigation.NmItem} - {rateioItem.DatReferencia:MM/yyyy}";
                        }
                    }
                }
                return lista.Adapt<List<TalhaoCulturaDto>>();
            }
            catch (Exception ex)
            {

                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Builds an active movement stamped with the current Brasília time and user. When a safra
        /// row matches codSafra, its start date replaces dataMovimentacao. An empty observation
        /// becomes null.
        /// </summary>
        private async Task<MovimentacaoTalhao> CriarMovimentacao(Guid codTalhao,
                       Guid codTipoMovimentacao,
                       Guid? codEstagio,
                       Guid? codSafra,
                       DateTime dataMovimentacao,
                       Guid user,
                       string observacao = "",
                       bool autoCreateBd = true
                       )
        {
            var safra = await _talhaoRepository.Context.Set<Safra>().FirstOrDefaultAsync(x => x.RowId == codSafra);
            MovimentacaoTalhao model = new MovimentacaoTalhao
            {
                RowId = Guid.NewGuid(),
                CodTalhao = codTalhao,
                CodTipoMovimentacao = codTipoMovimentacao,
                DscObservacao = observacao != string.Empty ? observacao : null,
                DatMovimentacao = safra != null
                    ? safra.DatInicial
                    : dataMovimentacao,
                CodEstagioTalhao = codEstagio,
                CodSafra = codSafra,
                DatInclusao = BrasiliaTime.Now,
                CodUsuarioInclusao = user,
                DatAlteracao = BrasiliaTime.Now,
                CodUsuarioAlteracao = user,
                Ativo = true
            };

            // With autoCreateBd true, the default, the movement is added and saved at once. With
            // false, it is returned unsaved for the caller to add.
            if (autoCreateBd)
            {
                await _movimentacaoTalhaoRepository.Context.AddAsync(model);
                await _movimentacaoTalhaoRepository.SaveAsync();
            }

            return model;
        }

        /// <summary>
        /// Changes the stage of each listed plot, or deactivates it. For each plot, movements and
        /// deactivation reasons are saved as they are created, and the plot update and history
        /// follow in a save at the end of that plot's iteration.
        /// </summary>
        public async Task<UpdateMovimentarDto> UpdateMovimentar(UpdateMovimentarDto dto)
        {
            try
            {
                if (dto.COD_TALHOES_ORIGEM == null || dto.COD_TALHOES_ORIGEM.Length == 0)
                {
                    throw new Exception("Informe um talhão para realizar a movimentação!");
                }

                foreach (Guid codTalhao in dto.COD_TALHOES_ORIGEM)
                {
                    Domain.Entities.Talhao.Talhao talhaoAtualizar = await _talhaoRepository.GetById(codTalhao)
                        ?? throw new Exception("Talhão Não encontrado");

                    MovimentacaoTalhao movimentacao;
                    // An active flag records a stage movement and requires DAT_MOVIMENTACAO. An
                    // inactive flag marks the plot inactive and records a deactivation movement
                    // dated by DAT_INATIVACAO.
                    if (dto.FLG_ATIVO)
                    {
                        if ( !dto.DAT_MOVIMENTACAO.HasValue)
                        {
                            if (!dto.DAT_MOVIMENTACAO.HasValue)
                            {
                                throw new Exception("Data ou Safra não informada na Movimentação");
                            }
                        }

                        //criar movimentação do talhão do estágio
                        movimentacao = await CriarMovimentacao(
                                               talhaoAtualizar.RowId,
                                               TipoMovimentacaoTalhao.ESTAGIO,
                                               dto.COD_ESTAGIO_TALHAO,
                                               dto.COD_SAFRA,
                                               dto.DAT_MOVIMENTACAO.Value,
                                               dto.User);
                    }
                    else
                    {
                        talhaoAtualizar.FlgAtivo = dto.FLG_ATIVO;
                        // The cast requires DAT_INATIVACAO to have a value when FLG_ATIVO is
                        // false. Without one, it throws before any change to this plot is saved.
                        movimentacao = await CriarMovimentacao(
                                               talhaoAtualizar.RowId,
                                               TipoMovimentacaoTalhao.DESATIVAR,
                                               dto.COD_ESTAGIO_TALHAO,
                                               dto.COD_SAFRA,
                                               (DateTime)dto.DAT_INATIVACAO,
                                               dto.User);
                    }

                    if (dto.COD_SAFRA.HasValue)
                    {
                       talhaoAtualizar.CodSafra = dto.COD_SAFRA;
                    }

                    // The inactivation date is copied from the DTO in both branches, including
                    // null.
                    talhaoAtualizar.DatInativacao = dto.DAT_INATIVACAO;

                    if (dto.MOTIVOS_DESATIVACAO != null)
                    {
                        foreach (Guid codMotivoDesativacao in dto.MOTIVOS_DESATIVACAO)
                        {
                            // Each reason id must exist, or the loop throws. Reasons already saved
                            // for this plot, and the movement saved above, are not undone by that
                            // throw.
                            MotivoDesativacao? motivoDesativacao = _motivoDesativacaoRepository.Entity.Find(codMotivoDesativacao);
                            if (motivoDesativacao != null)
                            {
                                MotivoDesativacaoTalhao motivoDesativacaoTalhao = new()
                                {
                                    RowId = Guid.NewGuid(),
                                    CodTalhao = talhaoAtualizar.RowId,
                                    CodMotivoDesativacao = motivoDesativacao.RowId,
                                    DatDesativacao = dto.DAT_INATIVACAO.GetValueOrDefault(),
                                    CodMovimentacaoTalhao = movimentacao.RowId,
                                    DatInclusao = BrasiliaTime.Now,
                                    CodUsuarioInclusao = dto.User,
                                    DatAlteracao = BrasiliaTime.Now,
                                    CodUsuarioAlteracao = dto.User,
                                    Ativo = true
                                };

                                await _motivoDesativacaoRepository.Context.AddAsync(motivoDesativacaoTalhao);
                                await _motivoDesativacaoRepository.Context.SaveChangesAsync();
                            }
                            else
                            {
                                throw new Exception("Motivo informado não cadastrado");
                            }
                        }
                    }

                    if (dto.COD_ESTAGIO_TALHAO.HasValue)
                    {
                        talhaoAtualizar.CodEstagioTalhao = dto.COD_ESTAGIO_TALHAO;
                    }

                    _talhaoRepository.Context.Update(talhaoAtualizar);

                    DateTime dtNow = BrasiliaTime.Now;
                    // The snapshot is built after the safra, inactivation date, reasons and stage
                    // are applied, so history records the updated plot.
                    HisTalhao hisModel = RetornaHisTalhao(talhaoAtualizar);

                    _talhaoRepository.Context.Set<HisTalhao>().Add(hisModel);
                    await _talhaoRepository.Context.SaveChangesAsync();
                }

                return dto;
            }
            catch (Exception ex)
            {

                throw new Exception(ex.Message);
            }


        }
    }
}
