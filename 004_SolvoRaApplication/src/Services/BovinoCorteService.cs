/*
 * Creates or updates a per-property, per-category cattle value record and writes history rows for
 * it, all inside one database transaction. It also builds chart rows from visit-dated value
 * records and converts values between the "KG" and "@" units. The update path begins its
 * transaction on the value repository's context. It then saves both repositories before
 * committing, so the value rows and history rows are persisted together or rolled back together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.CorteValoresAnimais;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    public class BovinoCorteService : IBovinoCorteService
    {
        /// <summary>
        /// Holds the current value rows. Its Context also starts the transaction and tracks the
        /// value entities being inserted or updated.
        /// </summary>
        private readonly IRepository<CorteValoresAnimais> _corteValoresAnimaisRepository;
        /// <summary>
        /// Receives the history snapshots added during an update. Its SaveAsync runs after the
        /// value repository's save and before the commit.
        /// </summary>
        private readonly IRepository<CorteHisValoresAnimais> _hisValoresAnimaisRepository;

        public BovinoCorteService(
            IRepository<CorteValoresAnimais> corteValoresAnimaisRepository,
            IRepository<CorteHisValoresAnimais> hisValoresAnimaisRepository)
        {
            _corteValoresAnimaisRepository = corteValoresAnimaisRepository;
            _hisValoresAnimaisRepository = hisValoresAnimaisRepository;
        }
        public async Task<UpdateCorteValoresAnimaisDto> UpdateCorteValoresAnimais(
            Guid id,
            UpdateCorteValoresAnimaisDto dto)
        {
            // The entity is built entirely from the DTO, so any field the DTO leaves empty
            // overwrites the stored value on update, except the audit fields restored below.
            var entity = dto.Adapt<CorteValoresAnimais>();
            entity.RowId = id;

            // This check runs before any transaction is opened, so a missing unit fails without
            // touching the database.
            if (entity.Unidade == null)
            {
                throw new Exception("Dados informados são inválidos: UNIDADE é obrigatório.");
            }
            using var transaction = await _corteValoresAnimaisRepository.Context.Database.BeginTransactionAsync();
            try
            {
                var current = await _corteValoresAnimaisRepository.GetById(id);

                // When no row exists for the id, the new row gets a fresh RowId rather than the
                // requested id, and the history row below references that fresh RowId.
                if (current == null)
                {
                    entity.RowId = Guid.NewGuid();
                    entity.DatInclusao = BrasiliaTime.Now;
                    entity.CodUsuarioInclusao = dto.User;
                    entity.Ativo = true;
                    await _corteValoresAnimaisRepository.Context.AddAsync(entity);
                }
                else
                {
                    // UPDATE -> MANTER CAMPOS DE NOT CHANGES
                    entity.CodValoresAnimais = current.CodValoresAnimais;
                    // The creation audit fields are copied from the stored row because the DTO
                    // mapping does not carry them.
                    entity.DatInclusao = current.DatInclusao;
                    entity.CodUsuarioInclusao = current.CodUsuarioInclusao;
                    entity.CodUsuarioAlteracao = dto.User;
                    entity.DatAlteracao = BrasiliaTime.Now;
                    entity.Ativo = true;
                    _corteValoresAnimaisRepository.Update(entity);
                }

                // SE REPRODUTOR OU RUFIÃO, REDEFINIR VARIAS LINHAS POR TEMPO E GERAR HISTORICO.
                if (new Guid[] { CorteAnimalCategoria.M_REPRODUTORES, CorteAnimalCategoria.M_RUFIOES }.Contains(entity.CodCorteAnimalCategoria))
                {
                    // Loads the other live rows of the same property and category without
                    // tracking. Update can then attach each one as modified; the row being saved
                    // is excluded by RowId.
                    var outrosReg = _corteValoresAnimaisRepository.Entity
                        .AsNoTracking()
                        .Where(w => w.RowId != entity.RowId
                        && w.DatExclusao == null
                        && w.CodPropriedade == entity.CodPropriedade
                        && w.CodCorteAnimalCategoria == entity.CodCorteAnimalCategoria).ToList();

                    foreach (var s in outrosReg)
                    {
                        // Every sibling row takes this row's useful-life value, and each one gets
                        // its own history snapshot with the new value.
                        s.NuVidaUtil = entity.NuVidaUtil;
                        _corteValoresAnimaisRepository.Update(s);
                        await _hisValoresAnimaisRepository.Context.AddAsync(new CorteHisValoresAnimais
                        {
                            RowId = Guid.NewGuid(),
                            CodPropriedade = s.CodPropriedade,
                            CodValoresAnimais = s.RowId,
                            CodCategoriaAnimal = s.CodCorteAnimalCategoria,
                            VlrUnitario = s.VlrUnitario,
                            NuVidaUtil = s.NuVidaUtil,
                            PesoMedioCategoria = s.PesoMedioCategoria,
                            VlrMedioCategoria = s.VlrMedioCategoria,
                            Unidade = s.Unidade,
                            DatInclusao = s.DatInclusao,
                            CodUsuarioInclusao = s.CodUsuarioInclusao,
                            DatAlteracao = s.DatAlteracao,
                            CodUsuarioAlteracao = s.CodUsuarioAlteracao,
                            Ativo = true
                        }, default);
                    }
                }

                // Gerar o registro de histórico do Registro Modificado.
                await _hisValoresAnimaisRepository.Context.AddAsync(new CorteHisValoresAnimais
                {
                    RowId = Guid.NewGuid(),
                    CodPropriedade = entity.CodPropriedade,
                    CodValoresAnimais = entity.RowId,
                    CodCategoriaAnimal = entity.CodCorteAnimalCategoria,
                    VlrUnitario = entity.VlrUnitario,
                    NuVidaUtil = entity.NuVidaUtil,
                    PesoMedioCategoria = entity.PesoMedioCategoria,
                    VlrMedioCategoria = entity.VlrMedioCategoria,
                    Unidade = entity.Unidade,
                    DatInclusao = entity.DatInclusao,
                    CodUsuarioInclusao = entity.CodUsuarioInclusao,
                    DatAlteracao = entity.DatAlteracao,
                    CodUsuarioAlteracao = entity.CodUsuarioAlteracao,
                    Ativo = true
                }, default);

                // Both saves must succeed before the commit. A failure in either one falls into
                // the catch blocks, which roll back the whole unit.
                await _corteValoresAnimaisRepository.SaveAsync();
                await _hisValoresAnimaisRepository.SaveAsync();
                await transaction.CommitAsync();
            }
            catch (DbUpdateConcurrencyException ex)
            {
                await transaction.RollbackAsync();
                // After rollback, the record is read again to decide the message. If it is gone,
                // the caller gets "not found"; otherwise the caller gets a concurrency conflict.
                var existing = await _corteValoresAnimaisRepository.GetById(id);
                if (existing == null)
                {
                    throw new Exception("O registro não foi encontrado!");
                }

                throw new Exception("Conflito de concorrência ao atualizar valores" + "");
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                // Rethrows as a plain Exception carrying only the original message, so the
                // original exception type is not passed to callers.
                throw new Exception(ex.Message);
            }
            // Returns the incoming DTO unchanged, not the saved entity, so generated ids and audit
            // fields are not reported back.
            return dto;
        }

        /// <summary>
        /// Returns chart points ordered by visit reference date, with each value expressed in the
        /// requested unit where a conversion applies.
        /// </summary>
        public async Task<List<CorteCaloresAnimaisGraficoDto>> VlrBovinoCorteGraf(string unidade, DateTime? datInicial, DateTime? datFinal, Guid[] categorias)
        {
            try
            {
                // Both bounds are required because the query compares against them inclusively.
                if (!datInicial.HasValue || !datFinal.HasValue)
                { throw new Exception("data inicial ou final não informada"); }

                // The date range, deletion and navigation filters run in the database. The
                // categorias filter runs in memory after ToListAsync, so a null array would throw
                // there.
                var result = (from s in (await _corteValoresAnimaisRepository.Entity.Include(v => v.CodVisitaNavigation).Include(w => w.CodCategoriaAnimalNavigation)
                         .Where(w => w.DatExclusao == null
                         && w.CodCorteAnimalCategoria == w.CodCategoriaAnimalNavigation.RowId
                         && w.CodVisitaNavigation != null && w.CodVisitaNavigation.DatReferencia >= datInicial && w.CodVisitaNavigation.DatReferencia <= datFinal).ToListAsync())
                         where categorias.Contains(s.CodCorteAnimalCategoria)
                         select new CorteCaloresAnimaisGraficoDto
                         {
                             // REFERENCIA is built as month "/" year from the visit, and .Value
                             // throws if either of them is null.
                             DAT_REFERENCIA = s.CodVisitaNavigation.DatReferencia,
                             REFERENCIA = s.CodVisitaNavigation.NumMesReferencia.Value + "/" + s.CodVisitaNavigation.NumAnoReferencia.Value,
                             NM_CATEGORIA = s.CodCategoriaAnimalNavigation.NmCategoria,
                             UNIDADE = s.Unidade,
                             VALOR = s.VlrUnitario,
                             INCONSISTENTE = s.Unidade == null || s.Unidade != "KG" && s.Unidade != "@"
                         }).OrderBy(o => o.DAT_REFERENCIA).ToList();

                // Converte unidades se necessário
                foreach (CorteCaloresAnimaisGraficoDto? item in result)
                {
                    // Rows already in the requested unit and rows flagged INCONSISTENTE keep their
                    // original value. Any requested unit other than "KG" or "@" also leaves every
                    // value unchanged.
                    if (item.UNIDADE != unidade && item.INCONSISTENTE != true)
                    {
                        if (item.UNIDADE == "KG" && unidade == "@")
                        {
                            // Converts a per-KG value to a per-"@" value, for example 10 becomes
                            // 150. UNIDADE itself is not rewritten, so it still shows the stored
                            // unit.
                            item.VALOR = item.VALOR * Convert.ToDecimal(15);
                        }
                        if (item.UNIDADE == "@" && unidade == "KG")
                        {
                            // Converts the other way, for example 150 per "@" becomes 10 per KG.
                            item.VALOR = item.VALOR / Convert.ToDecimal(15);
                        }
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                // Any failure, including the missing-date check, is rethrown as a plain Exception
                // that keeps only the message.
                throw new Exception(ex.Message);
            }
        }
    }

}
