/*
 * Creates and updates per-visit herd count indicator rows of three kinds (OvLeite, OvCorte and
 * Corte), and also reads a property's first visit and counts entries per reference date. Each
 * write loads or builds an entity, copies the dto's count fields onto it, stamps audit user and
 * time from BrasiliaTime.Now, and saves through the repository's Context. Most writes run inside
 * an explicit transaction that is rolled back on error, and the error is rethrown as a plain
 * Exception carrying only the message. Rejection is signalled differently per method: false, a
 * default-constructed dto, or an exception.
 */
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using System;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Application.Dtos.Relatorios;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    public partial class VisitaService : IVisitaService
    {
        public async Task<bool> UpdateVisitaIndicadoresOvLeite(Guid id, UpdateVisitaIndicadorOvLeiteDto dto)
        {
            // A route id that differs from dto.RowId returns false before any database work or
            // transaction.
            if (id != dto.RowId) return false;

            // The transaction is disposed by `using`, so the early return below exits without
            // committing and nothing is persisted.
            using var transaction = await _visitaIndicadorOvLeiteRepository.Context.Database.BeginTransactionAsync();
            try
            {
                var i = await _visitaIndicadorOvLeiteRepository.Entity
                            .FirstOrDefaultAsync(x => x.RowId == id);
                // A missing row also returns false, so the caller cannot tell it apart from an id
                // mismatch.
                if (i is null) return false;

                // Only the alteration audit pair is restamped; the inclusion user and date keep
                // their stored values.
                i.CodUsuarioAlteracao = dto.User;
                i.DatAlteracao = BrasiliaTime.Now;

                i.NuFem0A3 = dto.NuFem0A3;
                i.NuFem3A6 = dto.NuFem3A6;
                i.NuFem6Acima = dto.NuFem6Acima;
                i.NuMachos0A3 = dto.NuMachos0A3;
                i.NuMachos3A6 = dto.NuMachos3A6;
                i.NuMachos6Acima = dto.NuMachos6Acima;
                i.NuMatrizesAdultas = dto.NuMatrizesAdultas;
                i.NuMatrizesLactacao = dto.NuMatrizesLactacao;
                i.NuMatrizesSecas = dto.NuMatrizesSecas;
                i.NuProducaoLeite = dto.NuProducaoLeite;
                i.NuReprodutores = dto.NuReprodutores;
                i.NuRufioes = dto.NuRufioes;

                // The entity is already tracked from the query above; Update marks every property
                // modified, so all columns are written, not only the changed ones.
                _visitaIndicadorOvLeiteRepository.Context.Update(i);
                await _visitaIndicadorOvLeiteRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
                return true;
            }
            catch (Exception e)
            {
                await transaction.RollbackAsync();
                // The rethrow keeps only the message, so callers see a plain Exception without the
                // original type or inner exception.
                throw new Exception(e.Message);
            }
        }

        public async Task<VisitaIndicadorOvCorteReturnDto> UpdateVisitaIndicadoresOvCorte(Guid id, VisitaIndicadorOvCorteReturnDto dto)
        {
            // A mismatch returns a default-constructed dto rather than null or an exception, so
            // callers must inspect the result to detect rejection.
            if (id != dto.RowId) return new VisitaIndicadorOvCorteReturnDto();

            using var transaction = await _visitaIndicadorOvCorteRepository.Context.Database.BeginTransactionAsync();
            try
            {
                VisitaIndicadorOvCorte entity = await _visitaIndicadorOvCorteRepository.Entity
                                                .FirstOrDefaultAsync(x => x.RowId == id);
                if (entity is null) return new VisitaIndicadorOvCorteReturnDto();

                entity.CodUsuarioAlteracao = dto.User;
                entity.DatAlteracao = BrasiliaTime.Now;

                // Unlike the OvLeite counts, this set has NuFemDoadoras and no NuProducaoLeite.
                entity.NuFemeas6Acima = dto.NuFemeas6Acima;
                entity.NuFem0A3 = dto.NuFem0A3;
                entity.NuFem3A6 = dto.NuFem3A6;
                entity.NuFemDoadoras = dto.NuFemDoadoras;
                entity.NuMacho0A3 = dto.NuMacho0A3;
                entity.NuMacho3A6 = dto.NuMacho3A6;
                entity.NuMachos6Acima = dto.NuMachos6Acima;
                entity.NuMatrizesAdultas = dto.NuMatrizesAdultas;
                entity.NuMatrizesLactacao = dto.NuMatrizesLactacao;
                entity.NuMatrizesSecas = dto.NuMatrizesSecas;
                entity.NuReprodutores = dto.NuReprodutores;
                entity.NuRufioes = dto.NuRufioes;

                _visitaIndicadorOvCorteRepository.Context.Update(entity);
                await _visitaIndicadorOvCorteRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
                // The returned dto is mapped from the saved entity, so it reflects the stored
                // values, including the fresh audit stamps.
                return entity.Adapt<VisitaIndicadorOvCorteReturnDto>();
            }
            catch (Exception e)
            {
                await transaction.RollbackAsync();
                throw new Exception(e.Message);
            }
        }

        public async Task<VisitaIndicadorOvCorteReturnDto> CreateVisitaIndicadoresOvCorte(VisitaIndicadorOvCorteReturnDto dto)
        {
            // Only one live row per visit is allowed: a row with the same CodVisita and null
            // DatExclusao makes the method return an empty dto. The check runs untracked and
            // before the transaction opens.
            var indicador = await _visitaIndicadorOvCorteRepository.Entity.AsNoTracking()
                            .FirstOrDefaultAsync(w => w.CodVisita == dto.CodVisita && w.DatExclusao == null);

            if (indicador is not null)
                return new VisitaIndicadorOvCorteReturnDto();

            using var transaction = await _visitaIndicadorOvCorteRepository.Context.Database.BeginTransactionAsync();
            try
            {
                // Inclusion and alteration are stamped with the same user, but through two
                // separate reads of BrasiliaTime.Now.
                VisitaIndicadorOvCorte entity = new VisitaIndicadorOvCorte();
                entity.CodUsuarioInclusao = dto.User;
                entity.DatInclusao = BrasiliaTime.Now;
                entity.CodUsuarioAlteracao = dto.User;
                entity.DatAlteracao = BrasiliaTime.Now;
                entity.Ativo = true;
                // RowId is generated here instead of being taken from the dto.
                entity.RowId = Guid.NewGuid();

                entity.CodVisita = dto.CodVisita;
                entity.NuFemeas6Acima = dto.NuFemeas6Acima;
                entity.NuFem0A3 = dto.NuFem0A3;
                entity.NuFem3A6 = dto.NuFem3A6;
                entity.NuFemDoadoras = dto.NuFemDoadoras;
                entity.NuMacho0A3 = dto.NuMacho0A3;
                entity.NuMacho3A6 = dto.NuMacho3A6;
                entity.NuMachos6Acima = dto.NuMachos6Acima;
                entity.NuMatrizesAdultas = dto.NuMatrizesAdultas;
                entity.NuMatrizesLactacao = dto.NuMatrizesLactacao;
                entity.NuMatrizesSecas = dto.NuMatrizesSecas;
                entity.NuReprodutores = dto.NuReprodutores;
                entity.NuRufioes = dto.NuRufioes;

                await _visitaIndicadorOvCorteRepository.Context.AddAsync(entity);
                await _visitaIndicadorOvCorteRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
                return entity.Adapt<VisitaIndicadorOvCorteReturnDto>();
            }
            catch (Exception e)
            {
                await transaction.RollbackAsync();
                throw new Exception(e.Message);
            }
        }

        public async Task<Guid> CreateVisitaIndicadoresOvLeite(UpdateVisitaIndicadorOvLeiteDto dto)
        {
            // This create works as an upsert. It picks the latest live row for the visit, ordered
            // by DatAlteracao, then DatInclusao, then CodVisitaIndicadorOvLeite, all descending,
            // so ties resolve the same way each time. The read is untracked, so the context holds
            // no copy of it.
            var indicador = await _visitaIndicadorOvLeiteRepository.Entity.AsNoTracking()
                            .Where(w => w.CodVisita == dto.CodVisita && w.DatExclusao == null)
                            .OrderByDescending(o => o.DatAlteracao)
                            .ThenByDescending(o => o.DatInclusao)
                            .ThenByDescending(o => o.CodVisitaIndicadorOvLeite)
                            .FirstOrDefaultAsync();

            // Mapster fills the new instance from the dto, and the explicit assignments below then
            // set the counts. Any other mapped value, such as CodVisita, comes only from this
            // mapping.
            var entity = dto.Adapt<VisitaIndicadorOvLeite>();
            using var transaction = await _visitaIndicadorOvLeiteRepository.Context.Database.BeginTransactionAsync();
            try
            {

                // A single timestamp is read once, so on a new row the inclusion and alteration
                // dates are identical.
                var currentDate = BrasiliaTime.Now;

                entity.NuFem0A3 = dto.NuFem0A3;
                entity.NuFem3A6 = dto.NuFem3A6;
                entity.NuFem6Acima = dto.NuFem6Acima;
                entity.NuMachos0A3 = dto.NuMachos0A3;
                entity.NuMachos3A6 = dto.NuMachos3A6;
                entity.NuMachos6Acima = dto.NuMachos6Acima;
                entity.NuMatrizesAdultas = dto.NuMatrizesAdultas;
                entity.NuMatrizesLactacao = dto.NuMatrizesLactacao;
                entity.NuMatrizesSecas = dto.NuMatrizesSecas;
                entity.NuProducaoLeite = dto.NuProducaoLeite;
                entity.NuReprodutores = dto.NuReprodutores;
                entity.NuRufioes = dto.NuRufioes;

                // For an existing row, its RowId and inclusion audit are carried over, so the
                // write keeps the original creation user and date while the alteration pair takes
                // the caller and the current time.
                if (indicador != null)
                {
                    entity.RowId = indicador.RowId;
                    entity.CodUsuarioInclusao = indicador.CodUsuarioInclusao;
                    entity.DatInclusao = indicador.DatInclusao;
                    entity.CodUsuarioAlteracao = dto.User;
                    entity.DatAlteracao = currentDate;
                    entity.Ativo = true;

                    // A fresh detached instance is passed to Update, which attaches it with every
                    // property marked modified.
                    _visitaIndicadorOvLeiteRepository.Context.Update(entity);
                }
                else
                {
                    entity.RowId = Guid.NewGuid();
                    entity.CodUsuarioInclusao = dto.User;
                    entity.DatInclusao = currentDate;
                    entity.CodUsuarioAlteracao = dto.User;
                    entity.DatAlteracao = currentDate;
                    entity.Ativo = true;

                    // With no live row for the visit, a new RowId and both audit pairs from this
                    // call are used and the entity is inserted.
                    await _visitaIndicadorOvLeiteRepository.Context.AddAsync(entity);
                }

                await _visitaIndicadorOvLeiteRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception e)
            {
                await transaction.RollbackAsync();
                throw new Exception(e.Message);
            }

            // The RowId of the updated or inserted row is returned only after commit; a failure
            // surfaces as the rethrown exception instead.
            return entity.RowId;
        }


        /// <summary>
        /// Writes the dto's counts into the indicator row and saves; the dto comes back with the
        /// row's keys and audit fields.
        /// </summary>
        public async Task<VisitaIndicadoresReturnDto> UpdateVisitaIndicadoresCorte(Guid id, VisitaIndicadoresReturnDto dto)
        {
            // Unlike the other update methods, a mismatched id here throws instead of returning a
            // sentinel.
            if (id != dto.RowId) { throw new Exception("Dados informados são inválidos"); }

            // No explicit transaction is opened; the single SaveChangesAsync call is the only
            // write.
            try
            {
                // The row is tracked, so the assignments below are detected by change tracking
                // without an Update call. A missing row throws with its own message, which the
                // catch rethrows.
                VisitaIndicadorCorte data = await _visitaIndicadorCorteRepository.Entity
                                            .FirstOrDefaultAsync(x => x.RowId == id) ?? throw new Exception("Não encontrado Visita Indicadores Corte");

                // The key and audit fields are copied out before saving and are not restamped
                // here, so the returned dto reports the alteration user and date as they were
                // before this call.
                dto.COD_VISITA = data.CodVisita;
                dto.COD_VISITA_INDICADOR_CORTE = data.CodVisitaIndicadorCorte;
                dto.CodUsuarioAlteracao = data.CodUsuarioAlteracao;
                dto.CodUsuarioInclusao = data.CodUsuarioInclusao;
                dto.DatAlteracao = data.DatAlteracao;
                dto.DatInclusao = data.DatInclusao;

                // The dto's upper snake-case properties map one-to-one onto the entity's count
                // properties.
                data.NuDoadoras = dto.NU_DOADORAS;
                data.NuFem0A3 = dto.NU_FEM_0_A_3;
                data.NuFem3A6 = dto.NU_FEM_3_A_6;
                data.NuFemeas6Acima = dto.NU_FEMEAS_6_ACIMA;
                data.NuFemeasAleitamento = dto.NU_FEMEAS_ALEITAMENTO;
                data.NuFemeasRecria = dto.NU_FEMEAS_RECRIA;
                data.NuFemeasTerminacao = dto.NU_FEMEAS_TERMINACAO;
                data.NuMacho0A3 = dto.NU_MACHO_0_A_3;
                data.NuMacho3A6 = dto.NU_MACHO_3_A_6;
                data.NuMachos6Acima = dto.NU_MACHOS_6_ACIMA;
                data.NuMachosAleitamento = dto.NU_MACHOS_ALEITAMENTO;
                data.NuMachosRecria = dto.NU_MACHOS_RECRIA;
                data.NuMachosTerminacao = dto.NU_MACHOS_TERMINACAO;
                data.NuMatrizes = dto.NU_MATRIZES;
                data.NuReprodutores = dto.NU_REPRODUTORES;
                data.NuRufioes = dto.NU_RUFIOES;

                await _visitaIndicadorCorteRepository.Context.SaveChangesAsync();
                return dto;
            }
            catch (Exception e) { throw new Exception(e.Message); }
        }

        public async Task<VisitaReturnDto> GetPrimeiraVisita(Guid codPropriedade)
        {
            // No ordering is applied, so if several visits of the property carry
            // FlgPrimeiraVisita, which one comes back is not fixed by this query.
            var primeiraVisita = await _repository.Entity.AsNoTracking()
                .FirstOrDefaultAsync(w => w.CodPropriedade == codPropriedade && w.FlgPrimeiraVisita == true);
            return primeiraVisita.Adapt<VisitaReturnDto>();
        }

        public async Task<Guid> CreateVisitaIndicadoresCorte(VisitaIndicadorCorteReturnDto dto)
        {
            // Mapster builds the entity first; the explicit assignments then override the counts.
            // The dto's NuMacho6Acima feeds the entity's NuMachos6Acima.
            VisitaIndicadorCorte entity = dto.Adapt<VisitaIndicadorCorte>();

            using var transaction = await _visitaIndicadorCorteRepository.Context.Database.BeginTransactionAsync();
            try
            {
                // RowId replaces any mapped value. Only the inclusion audit pair is set; the
                // alteration fields keep whatever the mapping produced.
                entity.RowId = Guid.NewGuid();
                entity.CodUsuarioInclusao = dto.User;
                entity.DatInclusao = BrasiliaTime.Now;
                entity.Ativo = true;

                entity.NuFem0A3 = dto.NuFem0A3;
                entity.NuFem3A6 = dto.NuFem3A6;
                entity.NuFemeas6Acima = dto.NuFemeas6Acima;
                entity.NuMacho0A3 = dto.NuMacho0A3;
                entity.NuMacho3A6 = dto.NuMacho3A6;
                entity.NuMachos6Acima = dto.NuMacho6Acima;
                entity.NuReprodutores = dto.NuReprodutores;
                entity.NuRufioes = dto.NuRufioes;

                await _visitaIndicadorCorteRepository.Context.AddAsync(entity);
                await _visitaIndicadorCorteRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception e)
            {
                await transaction.RollbackAsync();
                throw new Exception(e.Message);
            }

            // The new RowId is returned only after the commit succeeds.
            return entity.RowId;
        }

        /// <summary>
        /// Buscar Quantidade de Registro (Meses)
        /// </summary>
        public async Task<List<RelIndicadoresParamDto>> GetMesesLancamentos(Guid idPropriedade)
        {
            // idPropriedade is matched against PropriedadeTecnico.RowId, not a property key. The
            // found link supplies both CodPropriedade and CodAtividade for the query, and its
            // absence throws.
            PropriedadeTecnico propriedade = await _propriedadeTecnicoRepository.Entity
                                            .FirstOrDefaultAsync(x => x.RowId == idPropriedade) ?? throw new Exception("Não Existe Técnico vinculado a esta Propriedade");

            // EF Core turns the interpolated values into query parameters. The query counts
            // VISITA_COLUNA rows whose visit and column are not deleted and whose column has
            // CO_COLUNA 'QUANTIDADE', grouped per DAT_REFERENCIA in ascending order. For example,
            // two such rows under one date and three under a later one yield QTD 2 then QTD 3.
            return await _repository.Context.Database.SqlQuery<RelIndicadoresParamDto>($@"
                                 SELECT 
	                                 V.DAT_REFERENCIA
	                                ,COUNT(*) QTD
                                FROM VISITA_COLUNA VC
                                INNER JOIN VISITA V ON V.ROWID = VC.COD_VISITA
                                INNER JOIN COLUNA C ON C.ROWID = VC.COD_COLUNA 
                                WHERE VC.DAT_EXCLUSAO IS NULL
                                AND V.DAT_EXCLUSAO IS NULL
                                AND C.DAT_EXCLUSAO IS NULL
                                AND V.COD_PROPRIEDADE = {propriedade.CodPropriedade}
                                AND V.COD_ATIVIDADE = {propriedade.CodAtividade}
                                AND C.CO_COLUNA = 'QUANTIDADE'
                                GROUP BY V.DAT_REFERENCIA 
                                ORDER BY V.DAT_REFERENCIA ASC
                              ").ToListAsync();
        }
    }
}
