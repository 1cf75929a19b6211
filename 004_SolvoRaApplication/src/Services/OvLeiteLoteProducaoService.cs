/*
 * Manages a property's production lots. Creation and renaming run inside explicit transactions,
 * and deletion goes through the repository. Both reads load each lot with its animals and their
 * milk-control records before mapping to DTOs. The property id received from callers is converted
 * by the repository into the key stored on each lot. Listing then sets a count of live animals on
 * each DTO.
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
    internal class OvLeiteLoteProducaoService : IOvLeiteLoteProducaoService
    {
        private readonly IRepository<OvLeiteLoteProducao> _repository;

        public OvLeiteLoteProducaoService(IRepository<OvLeiteLoteProducao> repository)
        {
            _repository = repository;
        }

        public async Task<CreateOvLeiteLoteProducaoDto> CreateOvLeiteLoteProducao(Guid idPropriedade, CreateOvLeiteLoteProducaoDto dto)
        {

            var entity = dto.Adapt<OvLeiteLoteProducao>();

            // The lot is tied to the key derived by the repository, overriding any CodPropriedade
            // the mapping may have set.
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
                // A failed save is rolled back and rethrown as a plain Exception with the original
                // message.
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }

            // The input DTO is returned, so values generated on the saved entity are not reported
            // back.
            return dto;
        }

        public async Task DeleteOvLeiteLoteProducao(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }

        public async Task<List<OvLeiteLoteProducaoDto>> GetAllOvLeiteLoteProducao(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            var result = await _repository.Entity
                  .AsNoTracking()
                  .Include(x => x.OvLeiteAnimals)
                  .ThenInclude(x => x.OvLeiteControleLeiteiros)
                  .Where(x => x.CodPropriedade == propriedadeTecnicoId && x.DatExclusao == null)
                  .ToListAsync();

            var dtoResult = result.Adapt<List<OvLeiteLoteProducaoDto>>();

            foreach (var item in result)
            {
                // Lots with no loaded animals skip the count and keep whatever NUMERO_ANIMAIS the
                // mapping produced.
                if (item.OvLeiteAnimals != null && item.OvLeiteAnimals.Count > 0)
                {
                    // DTOs are matched to entities by lot code. For example, a lot with 5 animals,
                    // 2 of them with DatExclusao set, gets NUMERO_ANIMAIS 3.
                    var dto = dtoResult.Where(w => w.COD_LOTE_PRODUCAO == item.CodOvLeiteLoteProducao).FirstOrDefault();
                    if (dto != null)
                        dto.NUMERO_ANIMAIS = item.OvLeiteAnimals.Where(w => w.DatExclusao == null).Count();
                }

            }
            return dtoResult;
        }

        public async Task<OvLeiteLoteProducaoDto> GetOvLeiteLoteProducaoById(Guid id)
        {
            var result = await _repository.Entity
                  .AsNoTracking()
                  .Include(x => x.OvLeiteAnimals)
                  .ThenInclude(x => x.OvLeiteControleLeiteiros)
                  .Where(x => x.RowId == id && x.DatExclusao == null)
                  .FirstOrDefaultAsync();

            // A missing or soft-deleted lot raises an exception instead of returning null.
            if (result is null)
                throw new Exception("OvLeiteLoteProducao não encontrado.");

            return result.Adapt<OvLeiteLoteProducaoDto>();
        }

        public async Task<UpdateOvLeiteLoteProducaoDto> UpdateOvLeiteLoteProducao(Guid id, UpdateOvLeiteLoteProducaoDto dto)
        {
            if (id == Guid.Empty || id != dto.RowId)
                throw new Exception("Erro ao alterar OvLeiteLoteProducao.");

            using var transaction = await _repository.Context.Database.BeginTransactionAsync();


            try
            {
                var entity = await _repository.GetById(id);

                // The commit happens only when the lot exists. Otherwise the transaction is
                // disposed uncommitted, and the DTO is returned unchanged.
                if (entity is not null)
                {
                    // Only the lot name is copied, and other DTO fields are ignored.
                    entity.NmLoteProducao = dto.NM_LOTE_PRODUCAO;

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
