/*
 * Serves the per-property list of animal categories with their useful life and unit value, and
 * saves edits to it through a generic repository. Listing merges stored rows for the property's
 * technician id with a zero-valued placeholder for each remaining non-deleted category. Each
 * placeholder gets a fresh RowId. When such an id reaches the update method, it finds no row and
 * inserts one. Create and delete also go through the same repository.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Microsoft.EntityFrameworkCore;
using Mapster;

namespace SolvoRa.Application.Services
{
    internal class OvLeiteValoresAnimaisService : IOvLeiteValoresAnimaisService
    {
        private readonly IRepository<OvLeiteValoresAnimais> _repository;

        public OvLeiteValoresAnimaisService(
            IRepository<OvLeiteValoresAnimais> repository)
        {
            _repository = repository;
        }

        public async Task<List<OvLeiteValoresAnimaisDto>> GetAllOvLeiteValoresAnimais(
            Guid idPropriedade)
        {
            // Both the placeholders and the stored-row filter use this looked-up id, not the
            // route's idPropriedade.
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            var valoresAnimaisQuery = _repository.Entity.AsNoTracking()
                .Where(w => w.DatExclusao == null);

            // Categories are loaded into memory first and only then projected into unsaved
            // entities with zero life and value.
            var listCat = _repository.Context.Set<OvLeiteCategoriaAnimal>().AsNoTracking()
                .Where(w => w.DatExclusao == null)
                .OrderBy(o => o.DscNome)
                .ToList()
                .Select(s => new OvLeiteValoresAnimais
                {
                    CodOvLeiteCategoriaAnimal = s.RowId,
                    CodPropriedade = propriedadeTecnicoId,
                    NuVidaUtil = 0,
                    VlrUnitario = 0
                })
                .ToList();

            // Only rows for this property whose category is itself not deleted; sorted by category
            // name.
            var listAll = await valoresAnimaisQuery
                .Include(i => i.CodOvLeiteCategoriaAnimalNavigation)
                .Where(w => w.DatExclusao == null && w.CodPropriedade == propriedadeTecnicoId)
                .Where(w => w.CodOvLeiteCategoriaAnimalNavigation!.DatExclusao == null)
                .OrderBy(o => o.CodOvLeiteCategoriaAnimalNavigation!.DscNome)
                .ToListAsync();

            // Placeholders are appended after the sorted stored rows, so the order is not global:
            // with categories A, B, C and only B stored, the result is B, A, C.
            foreach (var item in listCat)
            {
                // Every item on both sides carries propriedadeTecnicoId, so this match comes down
                // to the category alone.
                bool incluir = !listAll.Any(w => w.CodPropriedade == item.CodPropriedade && w.CodOvLeiteCategoriaAnimal == item.CodOvLeiteCategoriaAnimal);

                if (incluir)
                {
                    // A new id on every listing call, so the same missing category shows a
                    // different RowId each time.
                    item.RowId = Guid.NewGuid();
                    listAll.Add(item);
                }
            }

            return listAll.Adapt<List<OvLeiteValoresAnimaisDto>>();
        }

        public async Task<UpdateOvLeiteValoresAnimaisDto> UpdateOvLeiteValoresAnimais(Guid id,
            UpdateOvLeiteValoresAnimaisDto dto)
        {
            // Checked before the transaction opens, so a mismatch touches no data.
            if (id != dto.RowId)
            {
                throw new Exception("Erro ao alterar OvLeiteValoresAnimais.");
            }

            using var transaction = await _repository.Context.Database.BeginTransactionAsync();

            try
            {
                var existingOvLeiteValoresAnimais = await _repository.GetById(id);
                
                if (existingOvLeiteValoresAnimais != null)
                {
                    existingOvLeiteValoresAnimais.NuVidaUtil = dto.NU_VIDA_UTIL;
                    existingOvLeiteValoresAnimais.VlrUnitario = dto.VLR_UNITARIO;

                    _repository.Entity.Update(existingOvLeiteValoresAnimais);
                }
                else
                {
                    // Reached when the id has no stored record, as with a placeholder from the
                    // listing; the new row takes the id sent by the caller, so a repeated call
                    // updates it instead of adding another row.
                    var page = new OvLeiteValoresAnimais
                    {
                        CodOvLeiteCategoriaAnimal = dto.COD_OV_LEITE_CATEGORIA_ANIMAL.GetValueOrDefault(),
                        CodPropriedade = dto.COD_PROPRIEDADE,
                        NuVidaUtil = dto.NU_VIDA_UTIL,
                        VlrUnitario = dto.VLR_UNITARIO,
                        RowId = id,
                        Ativo = true
                    };
                    await _repository.Entity.AddAsync(page);
                }

                // One save for either branch, committed only if it succeeds; any failure rolls
                // back and is rethrown with just its message.
                await _repository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }

            // Returns the input dto unchanged, not the saved entity; a newly created row's RowId
            // is the id sent.
            return dto;
        }

        public async Task<CreateOvLeiteValoresAnimaisDto> CreateOvLeiteValoresAnimais(Guid idPropriedade, CreateOvLeiteValoresAnimaisDto dto)
        {
            var entity = dto.Adapt<OvLeiteValoresAnimais>();
            // A caller-supplied RowId is kept; only an empty one is replaced.
            if (entity.RowId == Guid.Empty) entity.RowId = Guid.NewGuid();
            // Overrides any property value mapped from the dto.
            entity.CodPropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            entity.DatInclusao = BrasiliaTime.Now;
            entity.CodUsuarioInclusao = dto.User;
            entity.DatAlteracao = BrasiliaTime.Now;
            entity.CodUsuarioAlteracao = dto.User;
            entity.Ativo = true;
            await _repository.Context.AddAsync(entity);
            await _repository.Context.SaveChangesAsync();
            // The dto goes back as given, so a RowId generated above is not visible to the caller.
            return dto;
        }

        public async Task DeleteOvLeiteValoresAnimais(Guid id, Guid userId)
        {
            // Passes the acting user along; what the removal does is up to the repository.
            await _repository.Delete(id, userId);
        }
    }
}
