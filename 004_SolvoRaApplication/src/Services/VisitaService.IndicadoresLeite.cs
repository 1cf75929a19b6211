/*
 * Handles the write and read paths for a visit's milk-production indicators, indicator report rows
 * and recommendation rows, plus an annual check on how many entries a property has. Every create
 * or update opens an EF Core transaction on the repository's own context, fills in the audit
 * fields from dto.User and BrasiliaTime.Now, saves, and commits. On any exception the transaction
 * is rolled back and a new plain Exception carrying only the message is thrown. Updates return
 * false when the route id differs from dto.RowId or the row is not found. Reads use AsNoTracking
 * and skip rows whose DatExclusao is set.
 */
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Fip;
using SolvoRa.Application.Dtos.Indicador;
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Requests.Visita;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;


namespace SolvoRa.Application.Services
{
    public partial class VisitaService : IVisitaService    
    {
        /// <summary>
        /// Overwrites every count field of an existing milk indicator row with the dto values,
        /// matching the row by RowId.
        /// </summary>
        public async Task<bool> UpdateVisitaIndicadoresLeite(Guid id, UpdateVisitaIndicadorLeiteDto dto)
        {
            // The mismatch is rejected before a transaction is opened, so nothing needs to be
            // rolled back.
            if (id != dto.RowId)
            {
                return false;
            }

            // SaveChangesAsync runs inside this transaction, so the changes are only kept once
            // CommitAsync succeeds.
            var transaction = await _visitaIndicadorLeiteRepository.Context.Database.BeginTransactionAsync();

            try
            {
                // This query is tracked, unlike the reads further down, so the property changes
                // below are seen by the context.
                var visitaExists = await _visitaIndicadorLeiteRepository.Entity.FirstOrDefaultAsync(x => x.RowId == id);
                if (visitaExists == null)
                {
                    // The return runs inside the try block, so the finally block still disposes
                    // the uncommitted transaction. Nothing has been written at this point.
                    return false;
                }

                // Only the alteration audit pair is stamped here; the inclusion user and date keep
                // their stored values.
                visitaExists.CodUsuarioAlteracao = dto.User;
                visitaExists.DatAlteracao = BrasiliaTime.Now;
                visitaExists.NuFem0A12Aleitamento = dto.NuFem0A12Aleitamento;
                visitaExists.NuFem0A12Desaleitadas = dto.NuFem0A12Desaleitadas;
                visitaExists.NuFem12A24 = dto.NuFem12A24;
                visitaExists.NuFem24A36 = dto.NuFem24A36;
                visitaExists.NuFemDoadora = dto.NuFemDoadora;
                visitaExists.NuFemMaior36 = dto.NuFemMaior36;
                visitaExists.NuFemReceptora = dto.NuFemReceptora;
                visitaExists.NuMachos0A12Aleitamento = dto.NuMachos0A12Aleitamento;
                visitaExists.NuMachos0A12Desaleitados = dto.NuMachos0A12Desaleitados;
                visitaExists.NuMachosMaior12 = dto.NuMachosMaior12;
                visitaExists.NuProducaoLeite = dto.NuProducaoLeite;
                visitaExists.NuReprodutores = dto.NuReprodutores;
                visitaExists.NuRufioes = dto.NuRufioes;
                visitaExists.NuVacasLactacao = dto.NuVacasLactacao;
                visitaExists.NuVacasSecas = dto.NuVacasSecas;
                // The sync date and the key fields CodVisita and CodVisitaIndicadorLeite are also
                // taken from the dto, so an update can move the row to another visit.
                visitaExists.DatSincronizacao = dto.DatSincronizacao;
                visitaExists.CodVisita = dto.CodVisita;
                visitaExists.CodVisitaIndicadorLeite = dto.CodVisitaIndicadorLeite;

                // Update marks every property as modified, so all columns are written back, not
                // just the ones that changed.
                _visitaIndicadorLeiteRepository.Context.Update(visitaExists);
                await _visitaIndicadorLeiteRepository.Context.SaveChangesAsync();

                await transaction.CommitAsync();

                return true;
            }
            catch (Exception ex)
            {
                // The rethrow wraps only ex.Message, so callers receive neither the original
                // exception type nor its stack trace.
                await transaction.RollbackAsync();

                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on success, on failure and on the not-found return, so the transaction is
                // always released.
                transaction?.Dispose();
            }
        }

        /// <summary>
        /// Returns true when the property has QUANTIDADE values recorded on at least 12 distinct
        /// reference dates within the dto's date range. The visit's technician, activity and
        /// project must match the property's own values.
        /// </summary>
        public async Task<bool> ValidaAnual(RelatorioIndicadoresFiltroDto dto)
        {
            // A null CodPropriedade is passed on as its type's default value rather than rejected.
            var propriedade = await _propriedadeRepository.GetPropriedadeTecnico(dto.CodPropriedade.GetValueOrDefault());
            if (propriedade == null) 
                return false;

            // All four property keys and both dates must be present. If any one is missing the
            // method returns false without running the query.
            if (!propriedade.CodUsuarioTecnico.HasValue ||
                !propriedade.CodAtividade.HasValue ||
                !propriedade.CodProjeto.HasValue ||
                !propriedade.CodPropriedade.HasValue ||
                !dto.DatInicial.HasValue ||
                !dto.DatFinal.HasValue)
                return false;

            // The values are bound as SqlParameters instead of being written into the SQL text.
            var parameters = new[]
            {
                new Microsoft.Data.SqlClient.SqlParameter("@COD_TECNICO", propriedade.CodUsuarioTecnico),
                new Microsoft.Data.SqlClient.SqlParameter("@COD_ATIVIDADE", propriedade.CodAtividade),
                new Microsoft.Data.SqlClient.SqlParameter("@COD_PROJETO", propriedade.CodProjeto),
                new Microsoft.Data.SqlClient.SqlParameter("@COD_PROPRIEDADE", propriedade.CodPropriedade),
                new Microsoft.Data.SqlClient.SqlParameter("@REF_INI", dto.DatInicial),
                new Microsoft.Data.SqlClient.SqlParameter("@REF_FIM", dto.DatFinal),
            };

            try
            {
                // The innermost query emits one row per value that is non-null and not deleted, in
                // a QUANTIDADE column, on a matching visit dated within the inclusive range. The
                // middle query groups these by DAT_REFERENCIA, so each date counts once however
                // many values it has. The outer query counts those dates. For example, 12 dates
                // with one value each gives true, while 11 dates with five values each gives
                // false. Two visits in the same month on different days count as two dates.
                var result = await _repository.RawSqlQueryAsync<ValidaLancDto>(@"
                SELECT CAST(CASE WHEN COUNT(*) >= 12 THEN 1 ELSE 0 END AS bit) OK
                FROM (
                    SELECT DADOS.DAT_REFERENCIA, SUM(CONT_LANC) AS QTD_LANC
                    FROM(
                        SELECT
                            V.DAT_REFERENCIA,
                            1 AS CONT_LANC
                        FROM VISITA_COLUNA VC
                        JOIN VISITA V ON V.ROWID = VC.COD_VISITA
                        JOIN COLUNA C ON C.ROWID = VC.COD_COLUNA
                        WHERE VC.COD_PROPRIEDADE = @COD_PROPRIEDADE
                            AND VC.DAT_EXCLUSAO IS NULL
                            AND V.DAT_EXCLUSAO IS NULL
                            AND C.DAT_EXCLUSAO IS NULL
                            AND V.COD_TECNICO = @COD_TECNICO
                            AND V.COD_ATIVIDADE = @COD_ATIVIDADE
                            AND V.COD_PROJETO = @COD_PROJETO
                            AND V.DAT_REFERENCIA >= @REF_INI
                            AND V.DAT_REFERENCIA <= @REF_FIM
                            AND VC.NUM_VALOR IS NOT NULL
                            AND C.CO_COLUNA = 'QUANTIDADE'
                    ) AS DADOS
                    GROUP BY DADOS.DAT_REFERENCIA
                ) A", parameters);

                // The COUNT aggregate yields one row, and an empty or null result still maps to
                // false.
                return result.FirstOrDefault()?.OK ?? false;
            }
            catch (Exception ex)
            {
                // Unlike the write methods, this keeps the original exception as the inner
                // exception.
                throw new ApplicationException("Erro na validação anual", ex);
            }
        }

        /// <summary>
        /// Inserts a new indicator report row mapped from the dto and returns its generated id.
        /// </summary>
        public async Task<Guid> CreateRelatorioVisitaIndicador(RelVisitaIndicadorRequestDto dto)
        {
            // Mapping happens before the transaction opens, so a mapping error needs no rollback.
            var entity = dto.Adapt<RelVisitaIndicador>();
            var transaction = await _relVisitaIndicadorRepository.Context.Database.BeginTransactionAsync();

            try
            {
                // Any RowId sent in the dto is replaced by a fresh Guid.
                entity.RowId = Guid.NewGuid();
                entity.CodUsuarioInclusao = dto.User;
                entity.DatInclusao = BrasiliaTime.Now;
                entity.Ativo = true;

                await _relVisitaIndicadorRepository.Context.AddAsync(entity);
                await _relVisitaIndicadorRepository.Context.SaveChangesAsync();

                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();

                throw new Exception(ex.Message);
            }
            finally
            {
                transaction?.Dispose();
            }

            // This line is reached only after a successful commit, because the catch block always
            // rethrows.
            return entity.RowId;
        }

        /// <summary>
        /// Upserts the milk indicator for dto.CodVisita and returns the RowId of the row that was
        /// written.
        /// </summary>
        public async Task<Guid> CreateVisitaIndicadoresLeite(UpdateVisitaIndicadorLeiteDto dto)
        {
            // Picks the newest non-deleted row for the visit by alteration date, then inclusion
            // date, then CodVisitaIndicadorLeite. AsNoTracking is required because a second
            // instance with the same RowId is passed to Update below, and a tracked copy would
            // conflict with it.
            var indicador = await _visitaIndicadorLeiteRepository.Entity
                                                        .AsNoTracking()
                                                        .Where(w => w.CodVisita == dto.CodVisita && w.DatExclusao == null)
                                                        .OrderByDescending(o => o.DatAlteracao)
                                                        .ThenByDescending(o => o.DatInclusao)
                                                        .ThenByDescending(o => o.CodVisitaIndicadorLeite)
                                                        .FirstOrDefaultAsync();

            // Every data column comes from the dto. From an existing row, only the identity and
            // inclusion audit are carried over.
            var entity = dto.Adapt<VisitaIndicadorLeite>();
            var transaction = await _visitaIndicadorLeiteRepository.Context.Database.BeginTransactionAsync();

            try
            {
                // One timestamp is captured so that the inclusion and alteration dates of a new
                // row are identical.
                var currentDate = BrasiliaTime.Now;

                // When a row already exists, its RowId and original inclusion data are kept. Every
                // other column is replaced by the mapped dto value.
                if (indicador != null)
                {
                    entity.RowId = indicador.RowId;
                    entity.CodUsuarioInclusao = indicador.CodUsuarioInclusao;
                    entity.DatInclusao = indicador.DatInclusao;
                    entity.CodUsuarioAlteracao = dto.User;
                    entity.DatAlteracao = currentDate;
                    entity.Ativo = true;

                    _visitaIndicadorLeiteRepository.Context.Update(entity);
                }
                else
                {
                    // A new row gets a fresh id, with the same user and time for both inclusion
                    // and alteration.
                    entity.RowId = Guid.NewGuid();
                    entity.CodUsuarioAlteracao = entity.CodUsuarioInclusao = dto.User;
                    entity.DatAlteracao = entity.DatInclusao = currentDate;
                    entity.Ativo = true;

                    await _visitaIndicadorLeiteRepository.Context.AddAsync(entity);
                }

                await _visitaIndicadorLeiteRepository.Context.SaveChangesAsync();

                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();

                throw new Exception(ex.Message);
            }
            finally
            {
                transaction?.Dispose();
            }

            return entity.RowId;
        }

        /// <summary>
        /// Overwrites the period, indicator, visit, crop, result, value and observation of an
        /// existing indicator report row, following the same rules as the milk indicator update.
        /// </summary>
        public async Task<bool> UpdateVisitaIndicador(Guid id, RelVisitaIndicadorRequestDto dto)
        {
            if (id != dto.RowId)
            {
                return false;
            }

            var transaction = await _relVisitaIndicadorRepository.Context.Database.BeginTransactionAsync();

            try
            {
                var visitaExists = await _relVisitaIndicadorRepository.Entity.FirstOrDefaultAsync(x => x.RowId == id);

                if (visitaExists == null)
                {
                    return false;
                }

                visitaExists.CodUsuarioAlteracao = dto.User;
                visitaExists.DatAlteracao = BrasiliaTime.Now;
                visitaExists.DatPeriodoInicial = dto.DatPeriodoInicial;
                visitaExists.DatPeriodoFinal = dto.DatPeriodoFinal;
                visitaExists.CodIndicador = dto.CodIndicador;
                visitaExists.DscObservacao = dto.DscObservacao;
                visitaExists.CodVisita = dto.CodVisita;
                visitaExists.CodSafra = dto.CodSafra;
                visitaExists.NuResultado = dto.NuResultado;
                visitaExists.VlrInidicador = dto.VlrInidicador;

                // Update marks every property as modified, so all columns of the tracked row are
                // written back.
                _relVisitaIndicadorRepository.Context.Update(visitaExists);

                await _relVisitaIndicadorRepository.Context.SaveChangesAsync();

                await transaction.CommitAsync();

                return true;
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                // Only the message is kept in the exception that is rethrown.
                throw new Exception(ex.Message);
            }
            finally
            {
                transaction?.Dispose();
            }
        }

        /// <summary>
        /// Passes the id and acting user straight to the repository's Delete. No transaction is
        /// opened here.
        /// </summary>
        public async Task<bool> DeleteVisitaIndicador(Guid id, Guid userId)
        {
            var result = await _relVisitaIndicadorRepository.Delete(id, userId);

            return result;
        }

        /// <summary>
        /// Inserts a recommendation row mapped from the dto with a new id and inclusion audit, and
        /// returns that id.
        /// </summary>
        public async Task<Guid> CreateRelVisitaRecomendacao(RelVisitaRecomendacaoRequestDto dto)
        {
            var entity = dto.Adapt<RelVisitaRecomendacao>();
            var transaction = await _relVisitaRecomendacaoRepository.Context.Database.BeginTransactionAsync();

            try
            {
                entity.RowId = Guid.NewGuid();
                entity.CodUsuarioInclusao = dto.User;
                entity.DatInclusao = BrasiliaTime.Now;
                entity.Ativo = true;
                // An empty Guid from the dto is stored as null, meaning the recommendation has no
                // indicator.
                entity.CodIndicador = dto.CodIndicador == Guid.Empty ? null : dto.CodIndicador;

                await _relVisitaRecomendacaoRepository.Context.AddAsync(entity);
                await _relVisitaRecomendacaoRepository.Context.SaveChangesAsync();

                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                transaction?.Dispose();
            }

            return entity.RowId;
        }

        /// <summary>
        /// Updates only the group, situation, period, description and indicator of a
        /// recommendation, plus the alteration audit. CodVisita and the inclusion data stay as
        /// stored.
        /// </summary>
        public async Task<bool> UpdateRelVisitaRecomendacao(Guid id, RelVisitaRecomendacaoRequestDto dto)
        {
            if (id != dto.RowId)
            {
                return false;
            }

            var transaction = await _relVisitaRecomendacaoRepository.Context.Database.BeginTransactionAsync();

            try
            {
                var visitaExists = await _relVisitaRecomendacaoRepository.Entity.FirstOrDefaultAsync(x => x.RowId == id);
                if (visitaExists == null)
                {
                    return false;
                }

                visitaExists.CodGrupoRecomendacao = dto.CodGrupoRecomendacao;
                visitaExists.CodRelVisSituacaoRecomendacao = dto.CodRelVisSituacaoRecomendacao;

                visitaExists.DatPeriodoFinal = dto.DatPeriodoFinal;
                visitaExists.DatPeriodoInicial = dto.DatPeriodoInicial;

                visitaExists.DscRecomendacao = dto.DscRecomendacao;
                // Applies the same empty-Guid-to-null rule as the create method.
                visitaExists.CodIndicador = dto.CodIndicador == Guid.Empty ? null : dto.CodIndicador;

                visitaExists.CodUsuarioAlteracao = dto.User;
                visitaExists.DatAlteracao = BrasiliaTime.Now;

                _relVisitaRecomendacaoRepository.Context.Update(visitaExists);

                await _relVisitaRecomendacaoRepository.Context.SaveChangesAsync();

                await transaction.CommitAsync();

                return true;
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                transaction?.Dispose();
            }
        }

        /// <summary>
        /// Delegates the deletion to the repository together with the acting user.
        /// </summary>
        public async Task<bool> DeleteRelVisitaRecomendacao(Guid id, Guid userId)
        {
            var result = await _relVisitaRecomendacaoRepository.Delete(id, userId);

            return result;
        }

        /// <summary>
        /// Lists the recommendations whose group description contains "IQA" for visits to a
        /// property, newest alteration first.
        /// </summary>
        public async Task<List<FipRecomendacaoReturnDto>> GetRelVisitaRecomendacaoAmbiental(Guid idPropriedade)
        {
            // The argument is replaced by what GetPropriedadeTecnicoId returns for it. That
            // returned value is what the visits are matched against.
            idPropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            // The recommendation, its group and its visit must all be undeleted, and a
            // recommendation without a group is excluded. The "IQA" test on the description is
            // translated to SQL, so whether it is case-sensitive depends on the database
            // collation.
            var entity = await _relVisitaRecomendacaoRepository.Entity
                                                               .AsNoTracking()
                                                               .Where(x => x.DatExclusao == null && x.CodGrupoRecomendacaoNavigation != null
                                                                                   && x.CodGrupoRecomendacaoNavigation.DatExclusao == null
                                                                                   && x.CodGrupoRecomendacaoNavigation.DscGrupoRecomendacao.Contains("IQA")
                                                                                   && x.CodVisitaNavigation.DatExclusao == null
                                                                               && x.CodVisitaNavigation.CodPropriedade == idPropriedade)
                                                               .OrderByDescending(o => o.DatAlteracao)
                                                               .ToListAsync();

            // If no rows match, the result is an empty list.
            var result = entity.Adapt<List<FipRecomendacaoReturnDto>>();
            return result;
        }

        /// <summary>
        /// The id is a visit id, matched against CodVisita, not the indicator's own RowId.
        /// </summary>
        public async Task<VisitaIndicadorOvLeiteReturnDto> GetByIdVisitaIndicadorOvLeite(Guid id)
        {
            // There is no ordering, so if a visit has several undeleted rows, which one is
            // returned is not defined.
            var entity = await _visitaIndicadorOvLeiteRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null &&
                            x.CodVisita == id)
                .FirstOrDefaultAsync();

            var result = entity.Adapt<VisitaIndicadorOvLeiteReturnDto>();

            return result;
        }

        /// <summary>
        /// Runs the same query and mapping as GetByIdVisitaIndicadorOvLeite, with no extra
        /// filtering by category.
        /// </summary>
        public async Task<VisitaIndicadorOvLeiteReturnDto> GetFemeasByCategoryOvLeite(Guid id)
        {
            var entity = await _visitaIndicadorOvLeiteRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null &&
                            x.CodVisita == id)
                .FirstOrDefaultAsync();

            var result = entity.Adapt<VisitaIndicadorOvLeiteReturnDto>();

            return result;
        }
    }
}
