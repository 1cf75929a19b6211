/*
 * Provides the visit-report service's operations for deleting report columns, exchanging
 * observations on a column or visit item, and reading the indicators and recommendations tied to a
 * property. Deleting a column soft-deletes it by setting Ativo to false and stamping
 * CodUsuarioExclusao and DatExclusao. The same flags go on its sibling columns, their
 * observations, the columns derived from them and their linked Rateio and RateioItem rows, all in
 * one database transaction. An observation thread is addressed either by a column id or, when
 * there is none, by the visit plus the item. Reading or posting in a thread stamps DatLeitura on
 * unread observations written by other users. The read queries skip rows that have DatExclusao set
 * and return DTOs ordered newest first.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Planejamento;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.UI.Services;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Collections.Generic;
using SolvoRa.Domain.Entities;
using System.Reflection.Metadata;
using Mapster;
using SolvoRa.Domain.Entities.TabelasRateio;
using System;
using Microsoft.Data.SqlClient;


namespace SolvoRa.Application.Services
{
    public partial class VisitaService : IVisitaService
    {
        public async Task<bool> DeleteVisitaColuna(Guid id, Guid userId)
        {
            // The transaction spans every soft-delete below, so the save and commit apply the
            // changes together or not at all.
            using var transaction = await _visitaColunaRepository.Context.Database.BeginTransactionAsync();
            try
            {
                // The id may be that of any column in the group; it serves only as the key for
                // finding its siblings.
                var entityExists = await _visitaColunaRepository.Entity
                        .FirstOrDefaultAsync(x => x.RowId == id);

                // An unknown id returns false with nothing changed, and the transaction is
                // disposed without a commit.
                if (entityExists is null) return false;




                // The group is every live column with the same CodItem, CodVisita and
                // CodPropriedade as the one found. For example, deleting one column of item X in
                // visit V at property P flags every live column of X in V at P.
                var entities = await _visitaColunaRepository.Entity
                    .Where(x => x.CodItem == entityExists.CodItem && x.CodVisita == entityExists.CodVisita && x.CodPropriedade == entityExists.CodPropriedade && x.DatExclusao == null)
                    .ToListAsync();

                // After the loop this holds the CodRateio of every column processed. Those
                // cost-sharing records and their items are flagged further down.
                var codRateios = new List<Guid?>();
                foreach (var entity in entities)
                {
                    // Null CodRateio values are skipped, so the Contains filters further down
                    // never compare against null.
                    if (entity.CodRateio != null) codRateios.Add(entity.CodRateio);
                    entity.Ativo = false;
                    entity.CodUsuarioExclusao = userId;
                    entity.DatExclusao = BrasiliaTime.Now;
                    _visitaColunaRepository.Context.Update(entity);

                    // Observations posted directly on this column are loaded untracked and then
                    // attached through Update with the same deletion stamps.
                    var entitiesObs = await _visitaObservacaoRepository.Entity.AsNoTracking()
                    .Where(w => w.CodVisitaColuna == entity.RowId && w.DatExclusao == null)
                    .ToListAsync();

                    if (entitiesObs != null)
                    {
                        foreach (var item in entitiesObs)
                        {
                            item.Ativo = false;
                            item.CodUsuarioExclusao = userId;
                            item.DatExclusao = BrasiliaTime.Now;
                            _visitaObservacaoRepository.Context.Update(item);
                        }
                    }

                    // Columns whose CodVisitaColunaOri points at this column are derived from it
                    // and are flagged with it; their own CodRateio values are not collected.
                    var ent = await _visitaColunaRepository.Entity.Where(x => x.CodVisitaColunaOri == entity.RowId).ToListAsync();

                    foreach (var item in ent)
                    {
                        item.Ativo = false;
                        item.CodUsuarioExclusao = userId;
                        item.DatExclusao = BrasiliaTime.Now;
                        _visitaColunaRepository.Context.Update(item);

                    }
                }

                // This catches observations kept at the visit and item level rather than on a
                // column. There is no CodVisitaColuna filter, so observations already flagged in
                // the loop match again and get the same stamps.
                var entitiesObserva = await _visitaObservacaoRepository.Entity
                    .AsNoTracking()
                    .Where(w => w.CodItem == entityExists.CodItem && w.CodVisita == entityExists.CodVisita && w.DatExclusao == null)
                    .ToListAsync();

                if (entitiesObserva != null)
                {
                    foreach (var item in entitiesObserva)
                    {
                        item.Ativo = false;
                        item.CodUsuarioExclusao = userId;
                        item.DatExclusao = BrasiliaTime.Now;
                        _visitaObservacaoRepository.Context.Update(item);
                    }
                }



                // Rateio items are matched by their parent CodRateio. If no column had a
                // CodRateio, the list is empty and nothing is flagged here or in the Rateio step.
                var entRateioItem = await _visitaColunaRepository.Context
                    .Set<RateioItem>()
                    .Where(x => codRateios.Contains(x.CodRateio) && x.DatExclusao == null)
                    .ToListAsync();
                foreach (var item in entRateioItem)
                {
                    item.Ativo = false;
                    item.CodUsuarioExclusao = userId;
                    item.DatExclusao = BrasiliaTime.Now;
                    _visitaColunaRepository.Context.Set<RateioItem>().Update(item);
                }

                // The Rateio parent records themselves are matched by RowId against the same
                // collected codes.
                var entRateio = await _visitaColunaRepository.Context.Set<Rateio>()
                    .Where(w => codRateios.Contains(w.RowId) && w.DatExclusao == null).ToListAsync();

                foreach (var item in entRateio)
                {
                    item.Ativo = false;
                    item.CodUsuarioExclusao = userId;
                    item.DatExclusao = BrasiliaTime.Now;
                    _visitaColunaRepository.Context.Set<Rateio>().Update(item);
                }

                // One save writes all the pending updates, and the commit that follows makes them
                // permanent.
                await _visitaColunaRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();

                // The call runs only after the commit. It receives the group's columns, which do
                // not include the derived ones flagged through CodVisitaColunaOri.
                await _cmsService.SaveMsgInconsistenciaRD(entities, userId, true);

                return true;
            }
            catch (Exception ex)
            {
                // The rollback discards any uncommitted writes. The new exception carries only the
                // original message.
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Marks a thread's unread observations from other users as read, then returns the whole
        /// thread. A thread is matched by COD_VISITA_COLUNA when that is given, otherwise by
        /// COD_ITEM plus COD_VISITA. For example, a null column id with item X and visit V targets
        /// the observations of X in V. When both the column id and COD_ITEM are null, nothing
        /// matches and an empty list comes back.
        /// </summary>
        public async Task<List<VisitaObservacaoResultDto>> MarcarObservacoes(Guid codPropriedadeTecnico,
            Guid? COD_VISITA = null, Guid? COD_ITEM = null, Guid? COD_VISITA_COLUNA = null)
        {
            // These rows are untracked and are attached through Update, then saved.
            var enties = await _visitaObservacaoRepository.Entity.AsNoTracking()
                 .Where(x => (COD_VISITA_COLUNA != null && x.CodVisitaColuna == COD_VISITA_COLUNA)
                            || (COD_VISITA_COLUNA == null && COD_ITEM != null && x.CodItem == COD_ITEM && x.CodVisita == COD_VISITA))
                 .Where(x => x.DatLeitura == null
                             && x.CodUsuario != codPropriedadeTecnico)
                 .ToListAsync();

            // Observations written by codPropriedadeTecnico are never stamped, so a user's own
            // messages stay unread until someone else reads them.
            foreach (var entitie in enties)
            {
                entitie.DatLeitura = BrasiliaTime.Now;
                _visitaObservacaoRepository.Context.Update(entitie);
            }

            // This save runs without an explicit transaction, so the read stamps persist even if
            // the query below fails.
            await _visitaObservacaoRepository.Context.SaveChangesAsync();

            // The returned thread covers read and unread observations, including the caller's own.
            // It leaves out deleted rows and rows with no linked user.
            return await _visitaObservacaoRepository.Entity
                .Include(x => x.CodUsuarioNavigation)
                .Where(x => ((COD_VISITA_COLUNA != null && x.CodVisitaColuna == COD_VISITA_COLUNA)
                        || (COD_VISITA_COLUNA == null && COD_ITEM != null && x.CodItem == COD_ITEM && x.CodVisita == COD_VISITA)) && x.CodUsuarioNavigation != null && x.DatExclusao == null)
                .Select(s => new VisitaObservacaoResultDto()
                {
                    RowId = s.RowId,
                    COD_USUARIO = s.CodUsuarioNavigation == null ? Guid.Empty : s.CodUsuarioNavigation.RowId,
                    DSC_USUARIO = s.CodUsuarioNavigation == null ? string.Empty : s.CodUsuarioNavigation.DscNome,
                    DSC_OBSERVACAO = s.DscObservacao,
                    DAT_OBSERVACAO = s.DatObservacao,
                })
                .OrderByDescending(o => o.DAT_OBSERVACAO)
                .ToListAsync();
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, a row matches when its CodVisitaColuna equals
        /// id. It also matches when id is Guid.Empty, the row has no column, and its visit and item
        /// equal COD_VISITA and COD_ITEM. For example, id = Guid.Empty with visit V and item X
        /// returns the column-less observations of X in V.
        /// </summary>
        public async Task<List<CreateVisitaObservacaoDto>> GetVisitaObservacaoColuna(Guid id, int i = 0, Guid? COD_VISITA = null
            , Guid? COD_ITEM = null)
        {
            return await _visitaObservacaoRepository.Entity
                    .Include(x => x.CodUsuarioNavigation)
                    .AsNoTracking()
                    .Where(f => (f.CodVisitaColuna == id || f.CodVisitaColuna == null && id == Guid.Empty && f.CodVisita == COD_VISITA
                    && f.CodItem == COD_ITEM)
                        && f.CodUsuarioNavigation != null
                        && f.DatExclusao == null)
                    .Select(s => new CreateVisitaObservacaoDto
                    {
                        RowId = s.RowId,
                        COD_VISITA_OBSERVACAO = s.CodVisitaObservacao,
                        COD_VISITA_COLUNA = s.CodVisitaColuna,
                        DSC_OBSERVACAO = s.DscObservacao,
                        DAT_OBSERVACAO = s.DatObservacao,
                        USUARIO = new VisitaObservacaoUsuarioChatDto()
                        {
                            RowId = s.CodUsuarioNavigation == null ? Guid.Empty : s.CodUsuarioNavigation.RowId,
                            DSC_NOME = s.CodUsuarioNavigation == null ? string.Empty : s.CodUsuarioNavigation.DscNome
                        }
                    })
                    .OrderByDescending(o => o.DAT_OBSERVACAO)
                    .ToListAsync();
        }


        /// <summary>
        /// Posting a message first marks the thread's unread messages from other users as read,
        /// then inserts the new one. Both writes share one transaction.
        /// </summary>
        public async Task<Guid> CreateVisitaObservacao(CreateVisitaObservacaoDto dto)
        {
            var entity = dto.Adapt<VisitaObservacao>();
            // The identity user in dto.User is translated into the technician id that is stored as
            // CodUsuario and compared against other posters.
            var codUsuario = await _visitaObservacaoRepository.GetIdPropriedadeTecnicoByIdIdentityUser(dto.User);

            // When the DTO has a column, the thread is that column. When it has none, only
            // column-less rows of the same visit and item count, which keeps item-level threads
            // apart from column threads.
            var observacao = await _visitaObservacaoRepository.Entity.AsNoTracking()
                    .Where(w => ((entity.CodVisitaColuna != null && w.CodVisitaColuna == entity.CodVisitaColuna)
                            || (entity.CodVisitaColuna == null && w.CodVisitaColuna == null && w.CodVisita == entity.CodVisita && w.CodItem == entity.CodItem))
                            && w.DatLeitura == null && w.CodUsuario != codUsuario)// Mandado so dados n lidos e pessoas diferentes
                    .ToListAsync();

            // The read query above runs before this transaction begins, so only the stamping and
            // the insert are atomic.
            using var transaction = await _visitaObservacaoRepository.Context.Database.BeginTransactionAsync();
            try
            {
                if (observacao != null && observacao.Count > 0)
                {
                    foreach (var item in observacao)
                    {
                        item.DatLeitura = BrasiliaTime.Now;
                        _visitaObservacaoRepository.Context.Update(item);
                    }
                }

                // CodUsuario is always overwritten with the resolved id, whatever the DTO mapped
                // into it.
                entity.CodUsuario = codUsuario;
                await _visitaObservacaoRepository.Context.AddAsync(entity);


                await _visitaObservacaoRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();

            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }

            // The RowId is read after the save, once the entity has been added and persisted.
            return entity.RowId;
        }

        public async Task<List<IndicadorRecomendadosDto>> GetIndicadorRecomendados(Guid id, Guid idPropriedade)
        {
            // The technician record supplies the CodPropriedade that scopes both branches of the
            // SQL.
            var codPropriedade = await _propriedadeRepository.GetPropriedadeTecnico(idPropriedade);
            try
            {
                // The four planning situations are passed as parameters rather than spliced into
                // the text.
                SqlParameter[] parameters = new SqlParameter[5]{
                    new SqlParameter("@COD_PROPRIEDADE", codPropriedade.CodPropriedade),
                    new SqlParameter("@COD_SITUACAO_1", SituacaoPlanejamentoReturnDto.ABERTO),
                    new SqlParameter("@COD_SITUACAO_2", SituacaoPlanejamentoReturnDto.CONCLUIDO),
                    new SqlParameter("@COD_SITUACAO_3", SituacaoPlanejamentoReturnDto.REFORMULANDO),
                    new SqlParameter("@COD_SITUACAO_4", SituacaoPlanejamentoReturnDto.SOLICITADA_REFORMULACAO)
                };

                // The first branch takes indicators cited in recommendations on the property's
                // live visits. The second takes indicators on goals of plans in any of the four
                // situations. UNION ALL keeps duplicates between the branches, and the outer
                // DISTINCT then collapses them.
                var query = @"
                                SELECT DISTINCT X.*
                            FROM (
	                            /*Recuperando Indicadores lançado no relatorio de recomendações do Relatório de Visita*/
	                            SELECT DISTINCT I.*
	                            FROM REL_VISITA_RECOMENDACAO R
                                JOIN INDICADOR I ON I.ROWID = R.COD_INDICADOR
	                            WHERE   R.COD_VISITA IN (SELECT X.ROWID FROM VISITA X WHERE X.COD_PROPRIEDADE = @COD_PROPRIEDADE AND X.DAT_EXCLUSAO IS NULL)
	                                    AND R.DAT_EXCLUSAO IS NULL
                                        AND I.DAT_EXCLUSAO IS NULL
	                                    AND R.COD_INDICADOR IS NOT NULL

	                            UNION ALL

	                            /*Recuperando Indicadores lançado em planejamentos com status EM ANDAMENTO ou ABERTO*/
	                            SELECT DISTINCT I.*
	                            FROM PLANEJAMENTO P
	                            INNER JOIN META M ON P.ROWID = M.COD_PLANEJAMENTO
                                JOIN INDICADOR I ON I.ROWID = M.COD_INDICADOR
	                            WHERE   P.DAT_EXCLUSAO IS NULL 
                                        AND M.DAT_EXCLUSAO IS NULL
			                            AND (P.COD_SITUACAO_PLANEJAMENTO = @COD_SITUACAO_1
                                            OR P.COD_SITUACAO_PLANEJAMENTO = @COD_SITUACAO_2
                                            OR P.COD_SITUACAO_PLANEJAMENTO = @COD_SITUACAO_3
                                            OR P.COD_SITUACAO_PLANEJAMENTO = @COD_SITUACAO_4
                                            )
			                            AND P.COD_PROPRIEDADE = @COD_PROPRIEDADE
                            ) X
                ";

                // The raw query's result columns are mapped onto IndicadorRecomendadosDto by the
                // repository helper.
                return await _repository.RawSqlQueryAsync<IndicadorRecomendadosDto>(query, parameters);
            }
            catch (Exception ex)
            {
                // Only the message of the original exception is kept.
                throw new Exception(ex.Message);
            }
        }

        public async Task<List<RecomendacoesVisitaReturnDto>> GetRecomendacoesVisita(Guid? codVisita, Guid idPropriedade)
        {
            // The technician id is the fallback scope, used when no visit is given or the given
            // visit is not found.
            var codPropriedadeTecnico = await _propriedadeRepository.GetPropriedadeTecnicoId(idPropriedade);
            var codPropriedade = codPropriedadeTecnico;
            try
            {
                // A visit that exists replaces the scope with its own CodPropriedade.
                // Recommendations from every live visit of that property are returned, not only
                // those of this visit.
                if (codVisita != null)
                {
                    var visitaEntityExists = await _repository.Context.Set<Visita>().FirstOrDefaultAsync(w => w.RowId == codVisita);
                    if (visitaEntityExists != null) codPropriedade = visitaEntityExists.CodPropriedade;
                }

                // The projection yields an empty indicator (Guid.Empty and an empty string) when
                // CodIndicador is null. Disabled is true for the CONCLUIDA, NAO_REALIZADA and
                // CANCELADA situations. Results are ordered by visit date, newest first.
                return _repository.Context
                       .Set<RelVisitaRecomendacao>().Include(x => x.CodVisitaNavigation)
                       .Include(i => i.CodIndicadorNavigation)
                       .Include(i => i.CodGrupoRecomendacaoNavigation)
                       .Include(i => i.CodRelVisSituacaoRecomendacaoNavigation)
                       .Where(f => f.DatExclusao == null && f.CodVisitaNavigation.CodPropriedade == codPropriedade && f.CodVisitaNavigation.DatExclusao == null)
                       .Select(s => new RecomendacoesVisitaReturnDto()
                       {
                           RowId = s.RowId,
                           COD_GRUPO_RECOMENDACAO = s.CodGrupoRecomendacao,
                           COD_INDICADOR = s.CodIndicador,
                           COD_REL_VIS_SITUACAO_RECOMENDACAO = s.CodRelVisSituacaoRecomendacao,
                           COD_REL_VISITA_RECOMENDACAO = s.CodRelVisitaRecomendacao,
                           COD_VISITA = s.CodVisita,
                           DSC_RECOMENDACAO = s.DscRecomendacao,
                           DAT_PERIODO_INICIAL = s.DatPeriodoInicial,
                           DAT_PERIODO_FINAL = s.DatPeriodoFinal,
                           DAT_VISITA = s.CodVisitaNavigation.DatVisita,
                           GRUPO_RECOMENDACAO = new GrupoRecomendacaoReturnDto()
                           {
                               RowId = s.CodGrupoRecomendacaoNavigation.RowId,
                               DscGrupoRecomendacao = s.CodGrupoRecomendacaoNavigation.DscGrupoRecomendacao
                           },
                           INDICADOR = new IndicadorReturnDto()
                           {
                               RowId = s.CodIndicador != null ? s.CodIndicadorNavigation.RowId : Guid.Empty,
                               DscIndicador = s.CodIndicador != null ? s.CodIndicadorNavigation.DscIndicador : string.Empty
                           },
                           REL_VIS_SITUACAO_RECOMENDACAO = new RelVisSituacaoRecomendacaoReturnDto()
                           {
                               RowId = s.CodRelVisSituacaoRecomendacaoNavigation.RowId,
                               DscNome = s.CodRelVisSituacaoRecomendacaoNavigation.DscNome
                           },
                           Disabled = s.CodRelVisSituacaoRecomendacao == RelVisSituacaoRecomendacao.CONCLUIDA || s.CodRelVisSituacaoRecomendacao == RelVisSituacaoRecomendacao.NAO_REALIZADA || s.CodRelVisSituacaoRecomendacao == RelVisSituacaoRecomendacao.CANCELADA
                       })
                       .OrderByDescending(o => o.DAT_VISITA)
                       .ToList();
            }
            catch (Exception ex)
            {
                // As in the other methods, only the message of the caught exception survives.
                throw new Exception(ex.Message);
            }
        }
    }
}
