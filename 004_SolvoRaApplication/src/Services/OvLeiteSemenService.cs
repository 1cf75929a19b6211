/*
 * Manages semen records, each tied to a male animal row that belongs to a property. Create and
 * update each write the semen row and its animal inside one database transaction. On any failure
 * they roll back and rethrow a plain Exception with the original message. Listing scopes rows
 * through the property's technical id and the linked animal's status flags, and delete is
 * delegated to the repository with the acting user.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    class OvLeiteSemenService : IOvLeiteSemenService
    {
        private readonly IRepository<OvLeiteSemen> _repository;

        public OvLeiteSemenService(IRepository<OvLeiteSemen> repository)
        {
            _repository = repository;
        }

        public async Task<CreateOvLeiteSemenDto> CreateOvLeiteSemen(Guid idPropriedade, CreateOvLeiteSemenDto dto)
        {
            // The repository turns the property id into the technical id before the transaction
            // opens, so a failure here skips the rollback block.
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            using var transaction = await _repository.Context.Database.BeginTransactionAsync();
            try
            {
                // Only a request without an existing animal id writes anything; when
                // COD_OV_LEITE_ANIMAL is set, the empty transaction is committed and the DTO
                // returned unchanged.
                if (dto.COD_OV_LEITE_ANIMAL == Guid.Empty)
                {
                    // Cria o OvLeiteSemen como entidade dependente
                    var entity = dto.Adapt<OvLeiteSemen>();

                    // Cria o Animal com os dados principais do Semen
                    var ovLeiteAnimal = new OvLeiteAnimal
                    {
                        Ativo = true,
                        FlgSexo = "M",
                        RowId = Guid.NewGuid(),
                        NmAnimal = dto.ANIMAL.NM_ANIMAL,
                        CodPropriedade = propriedadeTecnicoId,
                        CodOvLeiteTipoUso = OvLeiteTipoUso.PRODUCAO,
                        CodOvLeiteCategoriaAnimal = OvLeiteCategoriaAnimal.M_REPRODUTOR,
                        CodOvLeiteEspecie = dto.ANIMAL.COD_OV_LEITE_ESPECIE_GUID,
                        CodOvLeiteRaca = dto.ANIMAL.COD_OV_LEITE_RACA_GUID
                    };
                    // The animal built above is male, active, of the production use type and
                    // breeder category, with name, species and breed from dto.ANIMAL and the
                    // property's technical id; it is added first so both rows go into one
                    // SaveChanges.
                    await _repository.Context.Set<OvLeiteAnimal>().AddAsync(ovLeiteAnimal);

                    // Setting both the foreign key and the navigation links the semen row to the
                    // animal created here, whose RowId was assigned in memory.
                    entity.CodOvLeiteAnimal = ovLeiteAnimal.RowId;
                    entity.CodOvLeiteAnimalNavigation = ovLeiteAnimal;
                    // A missing sexed flag is stored as false.
                    entity.FlgSexado = dto.FLG_SEXADO ?? false;

                    await _repository.Context.AddAsync(entity);
                    await _repository.Context.SaveChangesAsync();
                }
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                // Any failure undoes both inserts; the new Exception carries only the message of
                // the original.
                await transaction.RollbackAsync();
                throw new System.Exception(ex.Message);
            }
            return dto;
        }

        public async Task DeleteOvLeiteSemen(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }

        public async Task<List<OvLeiteSemenDto>> GetAllOvLeiteSemen(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            // Read without tracking. A semen row is kept only if its animal belongs to the
            // property, has none of FlgAnimalMorto, FlgAnimalAbate, FlgAnimalVendido or
            // FlgNatimorto set, and lacks an exclusion date, and the semen row has no exclusion
            // date either.
            var listaOvLeiteSemen = await _repository.Entity.AsNoTracking()
                .Include(i => i.CodOvLeiteAnimalNavigation).Where(w =>
                    w.CodOvLeiteAnimalNavigation.CodPropriedade == propriedadeTecnicoId &&
                    w.CodOvLeiteAnimalNavigation.FlgAnimalMorto == false &&
                    w.CodOvLeiteAnimalNavigation.FlgAnimalAbate == false &&
                    w.CodOvLeiteAnimalNavigation.FlgAnimalVendido == false &&
                    w.CodOvLeiteAnimalNavigation.FlgNatimorto == false &&
                    w.CodOvLeiteAnimalNavigation.DatExclusao == null &&
                    w.DatExclusao == null).ToListAsync();
            return listaOvLeiteSemen.Adapt<List<OvLeiteSemenDto>>();
        }

        public async Task<UpdateOvLeiteSemenDto> UpdateOvLeiteSemen(Guid id, UpdateOvLeiteSemenDto dto)
        {
            // A mismatch is rejected with ArgumentException before the transaction; an empty id
            // that equals an empty RowId passes on to the lookup.
            if (id != dto.RowId)
                throw new ArgumentException("O ID do DTO não corresponde ao ID do registro.");

            using var transaction = await _repository.Context.Database.BeginTransactionAsync();
            try
            {
                var entObj = await _repository.GetById(id); //Busca o OvLeiteSemen
                // A missing semen row throws inside the try, so the catch below rolls back and
                // rethrows it as a plain Exception.
                var entity = entObj ?? throw new ArgumentException("OvLeiteSemen não encontrado para a alteração.");
                entity.FlgSexado = dto.FLG_SEXADO ?? false;

                _repository.Context.Update(entity);

                //Busca o animal para alterar os campos em específico
                var animal = await _repository.Context.Set<OvLeiteAnimal>().FirstOrDefaultAsync(f =>
                                 f.RowId == entity.CodOvLeiteAnimal) ??
                             throw new Exception("Animal não encontrado para o registro de semen.");
                // Only the linked animal's name, category, species and breed change; a null
                // category, species or breed in the DTO becomes its type's default value.
                animal.NmAnimal = dto.ANIMAL.NM_ANIMAL;
                animal.CodOvLeiteCategoriaAnimal = dto.ANIMAL.COD_OV_LEITE_CATEGORIA_ANIMAL ?? default;
                animal.CodOvLeiteEspecie = dto.ANIMAL.COD_OV_LEITE_ESPECIE ?? default;
                animal.CodOvLeiteRaca = dto.ANIMAL.COD_OV_LEITE_RACA ?? default;

                _repository.Context.Set<OvLeiteAnimal>().Update(animal);
                // One SaveChanges writes the sexed flag and the animal fields together, before the
                // commit.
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
    }
}
