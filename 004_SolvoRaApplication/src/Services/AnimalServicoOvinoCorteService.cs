/*
 * Manages service animals stored as OvCorteAnimalServico through a generic repository and its EF
 * Core context: creation, field edits, batch exit moves and filtered listing. As in
 * AnimalServicoCorteService, the caller's property id is resolved to the stored property code
 * before reads and before creates that lack a code. Each write runs in an explicit transaction,
 * rolled back on failure and rethrown as a new Exception with the original message. Listing
 * filters live in a switch whose codes match those of PrepareQuery in the other service but select
 * rows differently.
 */
using SolvoRa.Application.Dtos.AnimalServicoOvinoCorte;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    internal class AnimalServicoOvinoCorteService : IAnimalServicoOvinoCorteService
    {
        private readonly IRepository<OvCorteAnimalServico> _repository;

        public AnimalServicoOvinoCorteService(IRepository<OvCorteAnimalServico> repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// No inclusion or alteration stamps are set here; the entity carries whatever Adapt copied
        /// from the dto. The input dto is returned unchanged.
        /// </summary>
        public async Task<CreateAnimalServicoOvinoCorteDto> CreateAnimalServicoOvinoCorte(Guid idPropriedade, CreateAnimalServicoOvinoCorteDto dto)
        {
            var entity = dto.Adapt<OvCorteAnimalServico>();

            // Only an empty Guid triggers the lookup of the property code from idPropriedade.
            if (dto.CodPropriedade == Guid.Empty)
                entity.CodPropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            using var transaction = await _repository.Context.Database.BeginTransactionAsync();

            try
            {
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

        /// <summary>
        /// Applies exit events to several animals with a single SaveChanges inside one transaction,
        /// so either all changes are stored or none. An empty array commits without changes.
        /// </summary>
        public async Task<MovimentarAnimalServicoOvinoCorteDto[]> AnimalServicoOvinoCorteMovimentarAnimal(MovimentarAnimalServicoOvinoCorteDto[] dto, DateTime datMovimentacao)
        {
            using var transaction = await _repository.Context.Database.BeginTransactionAsync();
            
            try
            {
                foreach (var item in dto)
                {
                    // Rows not found by RowId are skipped without error.
                    var entity = await _repository.Entity.FindAsync(item.RowId);

                    if (entity != null)
                    {
                        // Only the first non-null flag, in the order dead, slaughtered, sold, is
                        // applied; for example an item with FLG_ANIMAL_MORTO null,
                        // FLG_ANIMAL_ABATE true and FLG_ANIMAL_VENDIDO true only sets
                        // FlgAnimalAbate. An item with all three null is skipped and its exit date
                        // is left as it was.
                        if(item.FLG_ANIMAL_MORTO != null)
                             entity.FlgAnimalMorto = (bool)item.FLG_ANIMAL_MORTO;
                        else if(item.FLG_ANIMAL_ABATE != null)
                            entity.FlgAnimalAbate = (bool)item.FLG_ANIMAL_ABATE;
                        else if(item.FLG_ANIMAL_VENDIDO != null)
                            entity.FlgAnimalVendido = (bool)item.FLG_ANIMAL_VENDIDO;
                        else
                            continue;
                            
                        // Every moved animal gets the one exit date passed to the call.
                        entity.DatSaida = datMovimentacao;

                        _repository.Entity.Update(entity);
                    }
                }

                await _repository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }           
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }

            // The input array is returned as sent, not reloaded from the database.
            return dto;
        }

        public async Task DeleteAnimalServicoOvinoCorte(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }

        public async Task<List<AnimalServicoOvinoCorteDto>> GetAllAnimalServicoOvinoCorte(Guid idPropriedade, string filtroAnimais)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            var query = _repository.Entity.AsNoTracking().Where(w => w.CodPropriedade == propriedadeTecnicoId);

            // A null or unknown code falls to default, the active animals. E returns every deleted
            // row whatever its flags; M, A and V exclude deleted rows but, unlike PrepareQuery in
            // the other service, keep rows that also have another flag set.
            switch (filtroAnimais)
            {
                case "E":
                    query = query.Where(w => w.DatExclusao != null);
                    break;
                case "M":
                    query = query.Where(w => w.FlgAnimalMorto == true && w.DatExclusao == null);
                    break;
                case "A":
                    query = query.Where(w => w.FlgAnimalAbate == true && w.DatExclusao == null);
                    break;
                case "V":
                    query = query.Where(w => w.FlgAnimalVendido == true && w.DatExclusao == null);
                    break;
                default:
                    query = query.Where(w => w.FlgAnimalMorto == false && w.FlgAnimalAbate == false && w.FlgAnimalVendido == false && w.DatExclusao == null);
                    break;
            }

            return (await query.ToListAsync()).Adapt<List<AnimalServicoOvinoCorteDto>>();
        }

        public async Task<MovimentarAnimalServicoOvinoCorteDto> UpdateAnimalServicoOvinoCorte(Guid id, MovimentarAnimalServicoOvinoCorteDto dto)
        {
            // The route id must be non-empty and equal the dto's RowId before the transaction
            // opens.
            if (id == Guid.Empty || id != dto.RowId)
                throw new Exception("Erro ao alterar AnimalServicoOvinoCorte.");

            using var transaction = await _repository.Context.Database.BeginTransactionAsync();

            try
            {
                // A missing row leaves the transaction uncommitted, and the dto is still returned.
                var entity = await _repository.GetById(id);
                if (entity != null)
                {
                    // Every field is overwritten from the dto as given, so the caller must send
                    // the full record, not only changed fields.
                    entity.CodEspecie = dto.CodEspecie;
                    entity.DatEntrada = dto.DatEntrada;
                    entity.DatSaida = dto.DatSaida;
                    entity.NmAnimal = dto.NmAnimal;
                    entity.Valor = dto.Valor;
                    entity.VidaUtil = dto.VidaUtil;
                    entity.FlgSexo = dto.FlgSexo;
                    entity.FlgAnimalAbate = Convert.ToBoolean(dto.FLG_ANIMAL_ABATE);
                    entity.FlgAnimalMorto = Convert.ToBoolean(dto.FLG_ANIMAL_MORTO);
                    entity.FlgAnimalVendido = Convert.ToBoolean(dto.FLG_ANIMAL_VENDIDO);
                    entity.DatExclusao = dto.DAT_EXCLUSAO;
                    // DAT_EXCLUSAO drives both the deletion date and Ativo: null makes the row
                    // active and not deleted, a date marks it deleted and inactive, so this method
                    // can also soft-delete or restore.
                    entity.Ativo = dto.DAT_EXCLUSAO == null ? true : false;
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
    }
}
