/*
 * Stores, edits and lists service animals of a property, working on the CorteAnimalServico entity
 * through one generic repository and its EF Core context. The caller's property id is first
 * resolved to the stored property code with GetPropriedadeTecnicoId, and the reads then filter on
 * that code. Writes run inside an explicit database transaction that is rolled back on failure and
 * rethrown as a new Exception carrying only the original message. Listing by state goes through
 * PrepareQuery, which maps a one-letter code to a combination of deletion date and the dead,
 * slaughtered and sold flags.
 */
using SolvoRa.Application.Dtos.AnimalServicoCorte;
using SolvoRa.Application.Dtos.AnimalServicoOvinoCorte;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    internal class AnimalServicoCorteService : IAnimalServicoCorteService
    {
        private readonly IRepository<Domain.Entities.ProdutivoBovinoCorte.CorteAnimalServico> _repository;

        public AnimalServicoCorteService(IRepository<Domain.Entities.ProdutivoBovinoCorte.CorteAnimalServico> repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Returns the dto it was given, not the saved entity, so values set here (stamps, user,
        /// resolved property code) are not seen by the caller.
        /// </summary>
        public async Task<CreateAnimalServicoCorteDto> CreateAnimalServicoCorte(Guid idPropriedade, CreateAnimalServicoCorteDto dto)
        {
            var entity = dto.Adapt<Domain.Entities.ProdutivoBovinoCorte.CorteAnimalServico>();

            // A null or empty property code is replaced by the code resolved from idPropriedade,
            // while a code sent in the dto is kept as mapped. This lookup runs before the
            // transaction opens.
            if (dto.COD_PROPRIEDADE == null || dto.COD_PROPRIEDADE == Guid.Empty)
                entity.CodPropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            using var transaction = await _repository.Context.Database.BeginTransactionAsync();

            try
            {
                // Inclusion and alteration stamps both get the local time and the same user, so a
                // new row starts with matching creation and change data.
                entity.DatInclusao = DateTime.Now;
                entity.CodUsuarioInclusao = dto.User;

                entity.DatAlteracao = DateTime.Now;
                entity.CodUsuarioAlteracao = dto.User;

                await _repository.Context.AddAsync(entity);
                await _repository.Context.SaveChangesAsync();

                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }

            return dto;
        }

        public async Task DeleteAnimalServicoCorte(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }

        /// <summary>
        /// The filter runs in the database; the query is executed when Adapt enumerates it into the
        /// list.
        /// </summary>
        public async Task<List<AnimalServicoCorteDto>> GetAnimalServico(Guid idPropriedade, string filtroAnimais)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            var query = _repository.Entity.AsNoTracking().Where(x => x.CodPropriedade == propriedadeTecnicoId);

            query = PrepareQuery(query, filtroAnimais);
            return query.Adapt<List<AnimalServicoCorteDto>>();
        }

        public async Task<UpdateAnimalServicoCorteDto> UpdateAnimalServicoCorte(Guid id, UpdateAnimalServicoCorteDto dto)
        {
            // The route id must be non-empty and equal the dto's RowId, and the entry date is
            // required; both checks run before any transaction opens.
            if (id == Guid.Empty || id != dto.RowId)
                throw new Exception("Erro ao alterar OvLeiteLoteProducao.");

            if (dto.DAT_ENTRADA == null)
                throw new Exception("Data de Entrada não pode ser nula!");

            using var transaction = await _repository.Context.Database.BeginTransactionAsync();

            try
            {
                // When no row has this id, nothing is written, the transaction is disposed without
                // commit, and the dto is still returned.
                var entity = await _repository.GetById(id);

                if (entity != null)
                {
                    // Clearing DatExclusao means that saving an edit also restores a soft-deleted
                    // row.
                    entity.DatExclusao = null;
                    entity.NmAnimal = dto.NM_ANIMAL;
                    entity.DatEntrada = (DateTime)dto.DAT_ENTRADA;
                    entity.DatSaida = dto.DAT_SAIDA ?? null;
                    // Missing numeric values are stored as their type's default, zero.
                    entity.VidaUtil = dto.VIDA_UTIL.GetValueOrDefault();
                    entity.Valor = dto.VALOR.GetValueOrDefault();
                    entity.FlgSexo = dto.FLG_SEXO;
                    entity.CodEspecie = dto.COD_ESPECIE.GetValueOrDefault();
                    // A null flag is stored as false; otherwise Convert.ToBoolean decides the
                    // value.
                    entity.FlgAnimalAbate = dto.FLG_ANIMAL_ABATE != null && Convert.ToBoolean(dto.FLG_ANIMAL_ABATE);
                    entity.FlgAnimalMorto = dto.FLG_ANIMAL_MORTO != null && Convert.ToBoolean(dto.FLG_ANIMAL_MORTO);
                    entity.FlgAnimalVendido = dto.FLG_ANIMAL_VENDIDO != null && Convert.ToBoolean(dto.FLG_ANIMAL_VENDIDO);

                    entity.DatAlteracao = DateTime.Now;
                    entity.CodUsuarioAlteracao = dto.User;

                    _repository.Entity.Update(entity);
                    await _repository.Context.SaveChangesAsync();
                    await transaction.CommitAsync();
                }

            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }

            return dto;
        }

        /// <summary>
        /// Each branch needs an exact code: R keeps not-deleted rows with no exit flag, E deleted
        /// rows with no exit flag, and M, A and V rows with only that one flag set, whatever their
        /// deletion date. Any other code, including null, matches nothing, and a row with two flags
        /// set, say dead and sold, never appears.
        /// </summary>
        private IQueryable<Domain.Entities.ProdutivoBovinoCorte.CorteAnimalServico> PrepareQuery(IQueryable<Domain.Entities.ProdutivoBovinoCorte.CorteAnimalServico> query, string filtroAnimais)
        {
            return query.Where(w => (w.DatExclusao == null && w.FlgAnimalMorto == false && w.FlgAnimalAbate == false && w.FlgAnimalVendido == false && filtroAnimais == "R")
                                  || (w.DatExclusao != null && w.FlgAnimalMorto == false && w.FlgAnimalAbate == false && w.FlgAnimalVendido == false && filtroAnimais == "E")
                                  || (w.FlgAnimalMorto == true && w.FlgAnimalAbate == false && w.FlgAnimalVendido == false && filtroAnimais == "M")
                                  || (w.FlgAnimalAbate == true && w.FlgAnimalMorto == false && w.FlgAnimalVendido == false && filtroAnimais == "A")
                                  || (w.FlgAnimalMorto == false && w.FlgAnimalAbate == false && w.FlgAnimalVendido == true && filtroAnimais == "V"));
        }

        /// <summary>
        /// Unlike GetAnimalServico, this returns every not-deleted row of the property regardless
        /// of its flags.
        /// </summary>
        public async Task<List<AnimalServicoCorteDto>> GetAllAnimalServicoCorte(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            var lst = await _repository.Entity.AsNoTracking()
                .Where(w => w.CodPropriedade == propriedadeTecnicoId && w.DatExclusao == null)
                .ToListAsync();
            return lst.Adapt<List<AnimalServicoCorteDto>>();
        }
    }
}
