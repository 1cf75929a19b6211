/*
 * Creates a Talhao (plot) with its culture rows, an ATIVAR movement and a history row inside one
 * database transaction. It also lists a property's annual-agriculture plots with their activation
 * periods, builds movement records and deletes a plot with its history and cultures. CreateTalhao
 * only tracks the culture rows and writes them with the first SaveChangesAsync, after the
 * activation-date check. TalhaoGardatixByPropriedade calls GardatixGetByTalhao once per plot, and
 * that method pairs each ATIVAR movement with a DESATIVAR movement to form periods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Enumerators;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Atividade = SolvoRa.Domain.Entities.Atividade;


namespace SolvoRa.Application.Services
{
    public partial class TalhaoService : ITalhaoService
    {
        /// <summary>
        /// Returns the incoming dto unchanged, so ids generated here are not handed back.
        /// idPropriedade is used only to look up CodPropriedade when the dto leaves it null.
        /// </summary>
        public async Task<CreateTalhaoDto> CreateTalhao(Guid idPropriedade, CreateTalhaoDto dto)
        {
            var entity = dto.Adapt<Talhao>();
            // Set from the top-level activation date. The annual loop below re-evaluates it only
            // when that date is present, so a null DAT_ATIVACAO always reaches the check before
            // saving with this still false.
            var temAtivacao = dto.DAT_ATIVACAO != null;

            // One timestamp is shared by the plot, its cultures and the movement's DatAlteracao.
            // The movement's and history's DatInclusao read the clock again, so they can differ
            // slightly.
            var dataAgora = BrasiliaTime.Now;

            // This lookup runs before the transaction starts and is not part of it.
            if (dto.COD_PROPRIEDADE == null)
                entity.CodPropriedade = await _talhaoRepository.GetPropriedadeTecnicoId(idPropriedade);

            // Because of the using declaration, the transaction is disposed on every exit, and EF
            // Core rolls back a transaction that is disposed uncommitted.
            using var transaction = await _talhaoRepository.Context.Database.BeginTransactionAsync();
            try
            {
                #region Talhao
                // The plot's RowId is assigned before any culture, movement or history row is
                // built, because each of them copies it into CodTalhao.
                entity.RowId = Guid.NewGuid();
                entity.Ativo = true;
                entity.CodUsuarioInclusao = dto.User;
                entity.DatInclusao = dataAgora;
                // Only exactly 1 maps to true. Null, 0 or any other number gives false.
                entity.FlgPerenidadeAnual = dto.FLG_PERENIDADE_ANUAL != null && dto.FLG_PERENIDADE_ANUAL == 1;
                entity.DscObservacao = dto.DSC_OBSERVACAO;
                entity.FlgArrendado = dto.FLG_ARRENDADO;
                entity.DatAtivacao = dto.DAT_ATIVACAO;
                entity.FlgConsorciada = dto.FLG_CONSORCIADA;
                entity.DatPlantio = dto.DAT_PLANTIO;
                entity.CodSafra = dto.COD_SAFRA;
                entity.CodEstagioTalhao = dto.COD_ESTAGIO_TALHAO;
                // Clears whatever Adapt may have mapped into the collection, so adding the plot
                // does not insert children of its own. Cultures are added only as the explicit
                // rows below.
                entity.TalhaoCulturas = null;

                #region INICIO FORMACAO
                // Annual plots get one row per listed culture that has a CodCultura, and a null or
                // empty list adds none. Every other activity gets exactly one row built from
                // CULTURA_ATIVA, even when that is null.
                if (dto.COD_ATIVIDADE != null && dto.COD_ATIVIDADE == Atividade.Atividade.AGRICULTURA_ANUAL)
                {
                    if (dto.TALHAO_CULTURA != null && dto.TALHAO_CULTURA.Count > 0)
                    {
                        foreach (var item in dto.TALHAO_CULTURA.Where(w => w.CodCultura != null).ToList())
                        {
                            if (dto.DAT_ATIVACAO != null)
                                temAtivacao = item.DatAtivacao != null;

                            var talhaoCultura = new TalhaoCultura();
                            talhaoCultura.Ativo = true;
                            talhaoCultura.RowId = Guid.NewGuid();
                            talhaoCultura.CodUsuarioInclusao = dto.User;
                            talhaoCultura.DatInclusao = dataAgora;
                            talhaoCultura.CodTalhao = entity.RowId;
                            talhaoCultura.CodCultura = item.CodCultura;
                            // DatAtivacao is read with .Value, so each annual culture with a
                            // CodCultura must carry it or this throws InvalidOperationException.
                            // DatInativacao is copied only when given.
                            talhaoCultura.DatAtivacao = item.DatAtivacao.Value.Date;
                            if (item.DatInativacao != null)
                                talhaoCultura.DatInativacao = item.DatInativacao.Value.Date;
                            talhaoCultura.OrdemCultura = item.OrdemCultura;
                            talhaoCultura.NmSafraCultura = item.NmSafraCultura;
                            talhaoCultura.Observacao = item.Observacao;
                            // Each culture runs its own query for its Safra. When no RowId
                            // matches, the navigation stays null.
                            talhaoCultura.CodAnoSafraNavigation = await _talhaoCulturaRepository.Context.Set<Safra>().FirstOrDefaultAsync(f => f.RowId == item.CodSafra);
                            talhaoCultura.DatColheita = item.DatColheita;
                            // The raw status number is cast directly to the enum, so values
                            // outside its members are kept as they are.
                            talhaoCultura.StatusCultura = item.StatusCultura == null ? null : (GardatixStatusCulturaEnum)item.StatusCultura;
                            talhaoCultura.TipoCultura = item.TipoCultura;

                            // AddAsync only starts tracking. The row reaches the database with the
                            // SaveChangesAsync call after the activation check.
                            await _talhaoRepository.Context.Set<TalhaoCultura>().AddAsync(talhaoCultura);
                        }
                    }
                }
                else
                {
                    // VlrCustoTotal starts out equal to the formation cost. With CULTURA_ATIVA
                    // null, every culture field is null and DatAtivacao takes its type's default.
                    var talhaoCultura = new TalhaoCultura()
                    {
                        Ativo = true,
                        RowId = Guid.NewGuid(),
                        CodUsuarioInclusao = dto.User,
                        DatInclusao = dataAgora,
                        CodTalhao = entity.RowId,
                        CodCultura = dto.CULTURA_ATIVA?.COD_CULTURA,
                        VlrCustoFormacao = dto.CULTURA_ATIVA?.VLR_CUSTO_FORMACAO,
                        VlrCustoTotal = dto.CULTURA_ATIVA?.VLR_CUSTO_FORMACAO,
                        VidaUtil = dto.CULTURA_ATIVA?.VIDA_UTIL,
                        DatAtivacao = dto.CULTURA_ATIVA != null ? dto.CULTURA_ATIVA.DAT_ATIVACAO : default,
                        Observacao = dto.DSC_OBSERVACAO,
                        NuEspacamentoColuna = dto.CULTURA_ATIVA?.NU_ESPACAMENTO_COLUNA,
                        NuEspacamentoLinha = dto.CULTURA_ATIVA?.NU_ESPACAMENTO_LINHA,
                        NuQtdPlantas = dto.CULTURA_ATIVA?.NU_QTD_PLANTAS,
                        VariedadeClone = dto.CULTURA_ATIVA?.VARIEDADE_CLONE
                    };

                    await _talhaoRepository.Context.Set<TalhaoCultura>().AddAsync(talhaoCultura);
                }

                #endregion

                #region CULTURAS SECUNDÁRIAS
                // Secondary cultures are added only for a consortium plot with a non-null list.
                // Each entry is a culture id and becomes a row flagged FlgCulturaSecundaria.
                if (dto.FLG_CONSORCIADA && dto.CULTURA_ATIVA2 != null)
                {
                    foreach (var culturaSecundaria in dto.CULTURA_ATIVA2)
                    {
                        var cultura = new TalhaoCultura()
                        {
                            Ativo = true,
                            RowId = Guid.NewGuid(),
                            CodUsuarioInclusao = dto.User,
                            DatInclusao = dataAgora,
                            CodCultura = culturaSecundaria,
                            CodTalhao = entity.RowId,
                            FlgCulturaSecundaria = true,
                            DatAtivacao = dto.DAT_ATIVACAO.GetValueOrDefault()
                        };

                        await _talhaoRepository.Context.Set<TalhaoCultura>().AddAsync(cultura);
                    }
                }


                #endregion

                #endregion

                #region MOVIMENTAÇÃO
                // This ATIVAR movement is what GardatixGetByTalhao later reads as the start of the
                // plot's first active period.
                var movimentacao = new MovimentacaoTalhao()
                {
                    RowId = Guid.NewGuid(),
                    DatMovimentacao = dto.DAT_ATIVACAO.GetValueOrDefault(),
                    CodTalhao = entity.RowId,
                    CodTipoMovimentacao = TipoMovimentacaoTalhao.ATIVAR,
                    CodEstagioTalhao = dto.COD_ESTAGIO_TALHAO,
                    CodSafra = dto.COD_SAFRA,
                    DscObservacao = dto.DSC_OBSERVACAO,
                    DatInclusao = BrasiliaTime.Now,
                    CodUsuarioInclusao = dto.User,
                    DatAlteracao = dataAgora,
                    CodUsuarioAlteracao = dto.User,
                    Ativo = true
                };
                #endregion

                #region HISTÓRICO TALHÃO
                // Stores a snapshot of the plot as created. FlgPerenidadeAnual follows the same
                // equals-1 rule as the plot.
                var hisNovo = new HisTalhao
                {
                    RowId = Guid.NewGuid(),
                    CodTalhao = entity.RowId,
                    CodTalhaoPai = dto.COD_TALHAO_PAI,
                    CodTipoIrrigacao = dto.COD_TIPO_IRRIGACAO,
                    NmTalhao = dto.NM_TALHAO,
                    NuAreaTotal = dto.NU_AREA_TOTAL,
                    DatAtivacao = dto.DAT_ATIVACAO,
                    FlgAtivo = dto.FLG_ATIVO,
                    CodAtividade = dto.COD_ATIVIDADE,
                    FlgArrendado = dto.FLG_ARRENDADO,
                    FlgPerenidadeAnual = dto.FLG_PERENIDADE_ANUAL == 1,
                    CodUsuarioInclusao = dto.User,
                    DatInclusao = BrasiliaTime.Now,
                    Ativo = true
                };
                #endregion

                // The check runs only after every culture row has been tracked, so a missing date
                // discards them all through the rollback.
                try
                {
                    if (!temAtivacao)
                        throw new Exception("Data da Ativação não pode ser nula!");

                    await _talhaoRepository.Context.AddAsync(entity);
                    // This first save writes the plot and the culture rows tracked on this
                    // context. Movement and history follow in separate saves under the same
                    // transaction.
                    await _talhaoRepository.Context.SaveChangesAsync();

                    await _movimentacaoTalhaoRepository.Context.AddAsync(movimentacao);
                    await _movimentacaoTalhaoRepository.Context.SaveChangesAsync();


                    await _hisTalhaoRepository.Context.AddAsync(hisNovo);
                    await _hisTalhaoRepository.Context.SaveChangesAsync();

                    // The commit comes only after all three saves succeed. A failure in any of
                    // them goes to the rollback below.
                    await transaction.CommitAsync();

                }
                catch (Exception ex)
                {
                    await transaction.RollbackAsync();
                    // Callers receive a plain Exception that carries only the original message.
                    throw new Exception(ex.Message);
                }
            }
            catch (Exception)
            {
                // Exceptions thrown before the inner try, such as the InvalidOperationException
                // from a missing culture date, leave here. The transaction is still rolled back
                // when it is disposed.
                throw;
            }

            return dto;
        }

        public async Task<List<TalhaoGardatixDto>> TalhaoGardatixByPropriedade(Guid idPropriedade)
        {
            // DatExclusao later than now still counts as a live plot. Only plots with a parent
            // plot (CodTalhaoPai) are listed.
            var resp = (await _talhaoRepository.Entity.AsNoTracking().Include(i => i.TalhaoCulturas).Where(w => w.CodPropriedade == idPropriedade
                    && (w.DatExclusao == null || w.DatExclusao > BrasiliaTime.Now)
                    && w.CodAtividade == Atividade.Atividade.AGRICULTURA_ANUAL
                    && w.CodTalhaoPai != null).ToListAsync())
                    .Adapt<List<TalhaoGardatixDto>>();

            // Each plot costs two more queries, one for activations and one for deactivations, run
            // inside GardatixGetByTalhao.
            foreach (var item in resp)
            {
                item.GARDATIX_MOVIMENTACOES = GardatixGetByTalhao(item.RowId);
            }

            // OrderBy is stable, so plots with the same Disabled value keep the relative order
            // they had in the query result.
            return resp.OrderBy(x => x.Disabled).ToList();
        }

        /// <summary>
        /// Returns one entry per activation, ordered by date, and each entry carries its paired
        /// deactivation if one was found. Deactivations that no activation claims are not returned.
        /// </summary>
        private List<GardatixMovimentacaoTalhaoDto> GardatixGetByTalhao(Guid codTalhao)
        {
            // The query is not run here. It is composed into two separate filtered queries below,
            // and each one runs on its own ToList.
            var qMovimentacao = _movimentacaoTalhaoRepository.Entity.AsNoTracking().Where(x => x.CodTalhao == codTalhao);

            List<GardatixMovimentacaoTalhaoDto> resp = [];

            var datasAtivacao = qMovimentacao.Where(w => w.CodTipoMovimentacao == TipoMovimentacaoTalhao.ATIVAR).OrderBy(w => w.DatMovimentacao)
                                            .Select(s => new GardatixMovimentacaoTalhaoDto
                                            {
                                                DAT_ATIVACAO = s.DatMovimentacao,
                                                COD_ATIVACAO = s.RowId
                                            })
                                            .ToList();

            var datasDesativacao = qMovimentacao.Where(w => w.CodTipoMovimentacao == TipoMovimentacaoTalhao.DESATIVAR).OrderBy(w => w.DatMovimentacao)
                                                .Select(s => new GardatixMovimentacaoTalhaoDto
                                                {
                                                    DAT_DESATIVACAO = s.DatMovimentacao,
                                                    COD_DESATIVACAO = s.RowId
                                                })
                                                .ToList();

            // Holds the RowIds of deactivations already paired, so no deactivation closes two
            // periods.
            var processados = new List<Guid>();

            foreach (var item in datasAtivacao)
            {
                // This pairs each activation with the first deactivation on or after its date that
                // no earlier activation has claimed. Both lists are sorted by date, so the search
                // finds the nearest one. With activations on day 1 and day 10 and
                // deactivations on day 5 and day 12, day 1 pairs with day 5 and day 10 pairs with
                // day 12.
                var nextDesativacao = datasDesativacao.FirstOrDefault(w =>
                    w.DAT_DESATIVACAO >= item.DAT_ATIVACAO &&
                    !processados.Contains(w.COD_DESATIVACAO.GetValueOrDefault())
                );

                if (nextDesativacao != null)
                {
                    item.COD_DESATIVACAO = nextDesativacao.COD_DESATIVACAO;
                    item.DAT_DESATIVACAO = nextDesativacao.DAT_DESATIVACAO;
                    processados.Add(nextDesativacao.COD_DESATIVACAO.GetValueOrDefault());
                }

                // An activation with no later unclaimed deactivation is still returned, with its
                // deactivation fields left unset. An activation on day 15 after deactivations on
                // days 5 and 12 is one example.
                resp.Add(item);
            }

            return resp;
        }

        /// <summary>
        /// Builds a movement without saving or tracking it. Both an empty and a null observation
        /// end up stored as null, and the two timestamps read the clock separately.
        /// </summary>
        public static MovimentacaoTalhao CriarMovimentacao(
            Guid user,
            Guid codTalhao,
            Guid codTipoMovimentacao,
            Guid? codEstagio,
            Guid? codSafra,
            DateTime dataMovimentacao,
            string observacao = "")
        {
            return new MovimentacaoTalhao
            {
                RowId = Guid.NewGuid(),
                Ativo = true,
                DatInclusao = BrasiliaTime.Now,
                CodUsuarioInclusao = user,
                DatAlteracao = BrasiliaTime.Now,
                CodUsuarioAlteracao = user,
                CodTalhao = codTalhao,
                CodTipoMovimentacao = codTipoMovimentacao,
                DscObservacao = observacao != string.Empty ? observacao : null,
                DatMovimentacao = dataMovimentacao,
                CodEstagioTalhao = codEstagio,
                CodSafra = codSafra
            };
        }

        /// <summary>
        /// Returns false only when the plot is not found. The deletions then run in this order:
        /// history rows, the plot, then its cultures, each through the repository with userId.
        /// </summary>
        public async Task<bool> DeleteTalhao(Guid id, Guid userId)
        {
            // Busca o talhão pelo ID
            var talhao = await _talhaoRepository.GetByIdComNavigations(id);

            if (talhao == null) return false;

            try
            {

                //  deletar dados relacionados 
                if (talhao.HisTalhaoCodTalhaoNavigations.Count > 0)
                {
                    foreach (var his in talhao.HisTalhaoCodTalhaoNavigations)
                    {
                        // Each history row is fetched again through its own repository, and the
                        // RowId of that fetched row is what gets passed to Delete.
                        var hisTalhao = await _hisTalhaoRepository.GetById(his.RowId);
                        await _hisTalhaoRepository.Delete(hisTalhao.RowId, userId);
                    }
                }

                await _talhaoRepository.Delete(id, userId);

                // The cultures are read untracked after the plot's delete. A plot with no cultures
                // skips the loop.
                var culturasTalhao = await _talhaoCulturaRepository.Entity.AsNoTracking().Where(w => w.CodTalhao == id).ToListAsync();

                foreach (var item in culturasTalhao)
                {
                    await _talhaoCulturaRepository.Delete(item.RowId, userId);
                }

                return true;
            }
            catch (Exception ex)
            {
                // As in CreateTalhao, only the message of the original exception reaches the
                // caller.
                throw new Exception(ex.Message);
            }
        }
    }

}
