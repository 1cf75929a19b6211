/*
 * Stores milk analyses for a property, with sample date and the CCS, CBT, fat and protein values,
 * and splits them by whether a row points to an animal: rows with an animal are individual
 * analyses and rows without one are tank analyses. Create maps the DTO, sets the property key
 * through the repository and inserts inside a transaction. Both reads resolve the same key and
 * skip rows whose DatExclusao is set. Update checks the id, then changes five measurement fields.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    internal class OvLeiteAnaliseLeiteService : IOvLeiteAnaliseLeiteService
    {
        /// <summary>
        /// The repository exposes both the entity set (Entity) and the DbContext (Context); writes
        /// here go through Context inside an explicit transaction.
        /// </summary>
        private readonly IRepository<OvLeiteAnaliseLeite> _repository;
        public OvLeiteAnaliseLeiteService(IRepository<OvLeiteAnaliseLeite> repository)
        {
            _repository = repository;
        }

        public async Task<CreateOvLeiteAnaliseLeitePostDto> CreateOvLeiteAnaliseLeite(Guid idPropriedade, CreateOvLeiteAnaliseLeitePostDto dto)
        {
            var entity = dto.Adapt<OvLeiteAnaliseLeite>();

            // The incoming idPropriedade is not the stored key; the repository translates it,
            // replacing whatever Mapster copied into CodPropriedade.
            entity.CodPropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            // On any failure the transaction is rolled back and a new Exception carrying only the
            // original message is thrown, so callers always see a plain Exception.
            using (var transaction = await _repository.Context.Database.BeginTransactionAsync())
            {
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
            }

            // The input DTO is returned as received, so values generated on save are not in the
            // result.
            return dto;
        }

        public async Task DeleteOvLeiteAnaliseLeite(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }

        public async Task<List<OvLeiteAnaliseLeiteDto>> GetIndividual(Guid idPropriedade)
        {
            // The key is resolved before the query so the filter compares CodPropriedade against a
            // plain value.
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            // Include loads the linked animal with each row, and the filter drops analyses of
            // animals flagged dead, slaughtered, sold or stillborn.
            return (await _repository.Entity
                .AsNoTracking()
                .Include(i => i.CodOvLeiteAnimalNavigation)
                .Where(w => w.CodOvLeiteAnimal != null
                            && w.DatExclusao == null
                            && w.CodOvLeiteAnimalNavigation != null
                            && !w.CodOvLeiteAnimalNavigation.FlgAnimalMorto
                            && !w.CodOvLeiteAnimalNavigation.FlgAnimalAbate
                            && !w.CodOvLeiteAnimalNavigation.FlgAnimalVendido
                            && !w.CodOvLeiteAnimalNavigation.FlgNatimorto
                            && w.CodPropriedade == propriedadeTecnicoId
                )
                .ToListAsync()).Adapt<List<OvLeiteAnaliseLeiteDto>>();
        }

        public async Task<List<OvLeiteAnaliseLeiteDto>> GetTanque(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            // Tank rows have no animal, so only property and deletion are filtered.
            return (await _repository.Entity
                .AsNoTracking()
                .Where(w => w.CodOvLeiteAnimal == null
                            && w.CodPropriedade == propriedadeTecnicoId
                            && w.DatExclusao == null
                )
                .ToListAsync()).Adapt<List<OvLeiteAnaliseLeiteDto>>();
        }

        public async Task<UpdateOvLeiteAnaliseLeiteDto> UpdateOvLeiteAnaliseLeite(Guid id, UpdateOvLeiteAnaliseLeiteDto dto)
        {
            // The id must be non-empty and equal dto.RowId; for example id A with dto.RowId B
            // throws before any transaction is opened.
            if (id == Guid.Empty || id != dto.RowId)
            {
                throw new Exception("Erro ao alterar OvLeiteAnaliseLeite.");
            }
            var transaction = await _repository.Context.Database.BeginTransactionAsync();
            using (transaction)
            {
                try
                {
                    var entity = await _repository.GetById(id);

                    if (entity != null)
                    {
                        // Only these five measurement fields are copied; the animal link, property
                        // and deletion date keep their stored values.
                        entity.DatAmostra = dto.DAT_AMOSTRA;
                        entity.VlrCcs = dto.VLR_CCS;
                        entity.VlrCbt = dto.VLR_CBT;
                        entity.VlrGordura = dto.VLR_GORDURA;
                        entity.VlrProteina = dto.VLR_PROTEINA;


                        _repository.Entity.Update(entity);
                        _repository.Context.SaveChanges();

                        await _repository.Context.SaveChangesAsync();
                        await transaction.CommitAsync();
                    }
                }
                catch (Exception ex)
                {
                    await transaction.RollbackAsync();
                    throw new Exception(ex.Message);
                }
            }
            return dto;
        }
    }
}
