/*
 * Reads and writes the animal, semen, valores animais, aborto and movement data of
 * BovinoLeiteService through its repositories' Context. Methods that open a transaction save, then
 * commit, and on any exception roll back and rethrow, with the finally block disposing the
 * transaction. Deletion is soft: DeleteAnimal stamps an animal and its live sanitary events with
 * one timestamp, and DesfazerExclusaoAnimal restores exactly the events carrying the animal's
 * stamp, so the two methods must keep sharing that value. Entities loaded with AsNoTracking are
 * written back through Update, which marks every column as modified.
 */
using SolvoRa.Application.Dtos.Animal;
using SolvoRa.Application.Dtos.LoteProducao;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite.ValoresAnimais;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System.Transactions;

namespace SolvoRa.Application.Services
{
    public partial class BovinoLeiteService : IBovinoLeiteService
    {
        public async Task<TipoUsoReturnDto> GetByIdTipoUso(Guid id)
        {
            var entity = await _tipoUsoRepository.GetById(id);

            return entity.Adapt<TipoUsoReturnDto>();
        }

        /// <summary>
        /// Soft-deleted rows are filtered out before the id match, so a deleted id is treated like
        /// a missing one. The two Includes load the category and the property for the DTO.
        /// </summary>
        public async Task<ValoresAnimaisReturnDto> GetByIdValoresAnimais(Guid id)
        {
            var entity = await _valoresAnimaisRepository
                .Entity.AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodCategoriaAnimalNavigation)
                .Include(x => x.PropriedadeRow)
                .FirstOrDefaultAsync(x => x.RowId == id);

            return entity.Adapt<ValoresAnimaisReturnDto>();
        }

        /// <summary>
        /// Works as an upsert keyed on id. A found row is overwritten from the dto and stamped with
        /// the alteration user and time. A missing id inserts a new row with a fresh RowId, so the
        /// id passed is not kept on the new row. In both cases the dto comes back unchanged.
        /// </summary>
        public async Task<UpdateValoresAnimaisDto> UpdateValoresAnimais(
            Guid id,
            UpdateValoresAnimaisDto dto,
            Guid userId)
        {
            var transaction = await _valoresAnimaisRepository.Context.Database.BeginTransactionAsync();
            try
            {
                var entity = await _valoresAnimaisRepository.GetById(id);
                if (entity == null)
                {
                    await _valoresAnimaisRepository.Context.AddAsync(
                        new ValoresAnimais()
                        {
                            RowId = Guid.NewGuid(),
                            CodCategoriaAnimal = dto.COD_CATEGORIA_ANIMAL,
                            VlrUnitario = dto.VLR_UNITARIO,
                            NuVidaUtil = dto.NU_VIDA_UTIL,
                            CodPropriedade = dto.COD_PROPRIEDADE,
                            DatInclusao = BrasiliaTime.Now,
                            CodUsuarioInclusao = userId
                        });
                }
                else
                {
                    entity.CodCategoriaAnimal = dto.COD_CATEGORIA_ANIMAL;
                    entity.VlrUnitario = dto.VLR_UNITARIO;
                    entity.NuVidaUtil = dto.NU_VIDA_UTIL;
                    entity.CodPropriedade = dto.COD_PROPRIEDADE;
                    entity.DatAlteracao = BrasiliaTime.Now;
                    entity.CodUsuarioAlteracao = userId;

                    _valoresAnimaisRepository.Context.Update(entity);
                }

                // A single save writes whichever insert or update was staged above, before the
                // commit.
                _valoresAnimaisRepository.Context.SaveChanges();

                await transaction.CommitAsync();

                return dto;
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                // After the rollback, rethrows as a plain Exception that carries only the original
                // message.
                throw new Exception(ex.Message);
            }
            finally
            {
                transaction?.Dispose();
            }
        }

        /// <summary>
        /// Soft-deletes an animal and its live sanitary events in one transaction. The events are
        /// staged before the animal is looked up, but nothing is saved until both are staged, so a
        /// missing animal throws, rolls back and leaves every row as it was.
        /// </summary>
        public async Task DeleteAnimal(
            Guid id,
            Guid userId)
        {
            var transaction = await _animalRepository.Context.Database.BeginTransactionAsync();
            try
            {
                // One timestamp serves the animal and all its events. DesfazerExclusaoAnimal finds
                // the events to restore by equality with the animal's DatExclusao, so giving each
                // row its own BrasiliaTime.Now would leave the events deleted after an undo.
                var dataExclusao = BrasiliaTime.Now;

                // Only events not yet deleted are stamped. Events deleted earlier keep their older
                // DatExclusao and so stay deleted after an undo.
                var vector = await _eventoSanitarioRepository
                    .Entity
                    .Where(w =>
                        w.CodAnimal == id
                        && w.DatExclusao == null)
                    .ToListAsync();

                foreach (var item in vector)
                {
                    item.Ativo = false;
                    item.CodUsuarioExclusao = userId;
                    item.DatExclusao = dataExclusao;

                    _eventoSanitarioRepository.Context.Update(item);
                }

                // This lookup ignores DatExclusao, so deleting an already deleted animal stamps it
                // again with the new time, and its earlier-stamped events then no longer match
                // that stamp on undo.
                var animal = await _animalRepository
                    .Entity
                    .FirstOrDefaultAsync(w => w.RowId == id)
                    ?? throw new Exception("Animal não encontrado.");

                animal.Ativo = false;
                animal.CodUsuarioExclusao = userId;
                animal.DatExclusao = dataExclusao;

                _animalRepository.Context.Update(animal);

                await _animalRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception)
            {
                await transaction.RollbackAsync();
                // Unlike the methods that wrap the exception, a bare throw keeps the original
                // exception type and stack trace.
                throw;
            }
            finally
            {
                transaction?.Dispose();
            }
        }

        /// <summary>
        /// Restores the soft-deleted animals among ids and returns how many were restored. Ids that
        /// are unknown or not deleted are skipped, and an empty array returns 0 without writing
        /// anything. For example, ids A, B and C where only A and C are deleted gives 2.
        /// </summary>
        public async Task<int> DesfazerExclusaoAnimal(
            Guid[] ids,
            Guid userId)
        {
            var transaction = await _animalRepository.Context.Database.BeginTransactionAsync();
            try
            {
                var dataNow = BrasiliaTime.Now;

                // Contains on the array becomes an IN filter in the query.
                var animais = await _animalRepository
                    .Entity
                    .Where(w =>
                        ids.Contains(w.RowId)
                        && w.DatExclusao != null)
                    .ToListAsync();

                foreach (var animal in animais)
                {
                    // Kept before it is cleared, because it is the key that picks which events
                    // were deleted together with this animal.
                    var dataExclusaoAnimal = animal.DatExclusao;

                    animal.DatExclusao = null;
                    animal.CodUsuarioExclusao = null;
                    animal.Ativo = true;
                    animal.DatAlteracao = dataNow;
                    animal.CodUsuarioAlteracao = userId;

                    _animalRepository.Context.Update(animal);

                    // Runs one query per restored animal. Events whose DatExclusao differs from
                    // the animal's, such as those deleted on their own earlier, stay deleted.
                    var eventosSanitarios = await _eventoSanitarioRepository
                        .Entity
                        .Where(w =>
                            w.CodAnimal == animal.RowId
                            && w.DatExclusao == dataExclusaoAnimal)
                        .ToListAsync();

                    foreach (var evento in eventosSanitarios)
                    {
                        evento.DatExclusao = null;
                        evento.CodUsuarioExclusao = null;
                        evento.Ativo = true;
                        evento.DatAlteracao = dataNow;
                        evento.CodUsuarioAlteracao = userId;

                        _eventoSanitarioRepository.Context.Update(evento);
                    }
                }

                // All staged changes are written once, after every animal is processed, and then
                // committed.
                await _animalRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();

                return animais.Count;
            }
            catch (Exception)
            {
                await transaction.RollbackAsync();
                throw;
            }
            finally
            {
                transaction?.Dispose();
            }
        }

        /// <summary>
        /// Returns at most one element: the latest non-deleted parto whose mother is codFemea, or
        /// an empty list when there is none.
        /// </summary>
        public async Task<List<Parto>> GetTemPartoFemea(Guid codFemea)
        {
            var response = await _partoRepository
                .Entity.AsNoTracking()
                .Where(w =>
                    w.CodMae == codFemea
                    && w.DatExclusao == null)
                .OrderByDescending(o => o.DatParto)
                .Take(1)
                .ToListAsync();

            return response;
        }

        /// <summary>
        /// Returns true when another live animal of the same property already uses id as its
        /// identification. Dead, slaughtered, sold, stillborn and deleted animals are ignored, and
        /// rowId excludes the animal being edited, so saving an animal with its own unchanged tag
        /// returns false.
        /// </summary>
        public async Task<bool> GetBrinco(string id, Guid rowId, Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _animalRepository.GetPropriedadeTecnicoId(idPropriedade);

            var response = await _animalRepository
                .Entity.AsNoTracking()
                .AnyAsync(w =>
                    !w.FlgAnimalMorto
                    && !w.FlgAnimalAbate
                    && !w.FlgAnimalVendido
                    && !w.FlgNatimorto
                    && w.DscIdentificacao != null
                    && w.DscIdentificacao.Equals(id)
                    && w.RowId != rowId
                    && w.DatExclusao == null
                    && w.CodPropriedade == propriedadeTecnicoId);

            return response;
        }

        /// <summary>
        /// Adds one aborto for each entity built by ToAbortosAnimal and updates each linked
        /// cobertura. Everything is written by one SaveAsync at the end, with no explicit
        /// transaction.
        /// </summary>
        public async Task<AbortoPostDto> CreateAborto(AbortoPostDto model)
        {
            try
            {
                var entities = model.ToAbortosAnimal();

                foreach (var movimentacao in entities)
                {
                    movimentacao.RowId = Guid.NewGuid();

                    var entityCobertura = await _abortoRepository
                        .Context
                        .Set<Cobertura>()
                        .FirstOrDefaultAsync(w => w.RowId == movimentacao.CodCobertura);

                    if (entityCobertura != null)
                    {
                        // The situation changes only when a value is given. Text that is not a
                        // Guid makes Guid.Parse throw, which the catch rethrows as a plain
                        // Exception.
                        if (!string.IsNullOrWhiteSpace(model.COD_SITUACAO_COBERTURA))
                        {
                            entityCobertura.CodSituacaoCobertura = Guid.Parse(model.COD_SITUACAO_COBERTURA!);
                        }

                        // The diagnosis date is set to the aborto date whether or not the
                        // situation changed. An aborto whose cobertura is not found is still
                        // added.
                        entityCobertura.DatDiagnosticoCobertura = model.DAT_ABORTO;

                        _abortoRepository
                            .Context
                            .Set<Cobertura>()
                            .Update(entityCobertura);
                    }

                    // Each aborto gets its own MotivosAborto rows with fresh ids, all built from
                    // the same MOTIVO_ABORTO list, so two animals and three motives give six rows.
                    movimentacao.MotivosAbortos = model.MOTIVO_ABORTO.Select(m => new MotivosAborto { RowId = Guid.NewGuid(), CodMotivoAborto = m, Ativo = true }).ToList();

                    await _abortoRepository.Entity.AddAsync(movimentacao);
                }

                await _abortoRepository.SaveAsync();

                return model;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Records one movement for each entity from ToMovimentacaoAnimal. For types other than
        /// AQUISICAO, it also sets the matching flag and date on each animal. Everything is written
        /// by the single SaveAsync at the end.
        /// </summary>
        public async Task<UpdateAbateAnimalDto> UpdateAbateAnimal(UpdateAbateAnimalDto model)
        {
            try
            {
                var entities = model.ToMovimentacaoAnimal();

                foreach (var movimentacao in entities)
                {
                    // The match uses only the animal and the movement type and ignores
                    // DatExclusao, so a soft-deleted movement of that type is revived and
                    // overwritten rather than duplicated.
                    var entityMovimentacao = await _animalRepository
                        .Context
                        .Set<MovimentacaoAnimal>()
                        .FirstOrDefaultAsync(x => x.CodAnimal == movimentacao.CodAnimal
                            && x.CodTipoMovimentacao == model.COD_TIPO_MOVIMENTACAO);

                    if (entityMovimentacao != null)
                    {
                        entityMovimentacao.DatExclusao = null;
                        entityMovimentacao.CodTipoMovimentacao = model.COD_TIPO_MOVIMENTACAO;
                        entityMovimentacao.DatMovimentacao = movimentacao.DatMovimentacao;
                        entityMovimentacao.DSC_MOTIVO_MOVIMENTACAO = movimentacao.DSC_MOTIVO_MOVIMENTACAO;

                        _animalRepository
                            .Context
                            .Set<MovimentacaoAnimal>()
                            .Update(entityMovimentacao);
                    }
                    else
                    {
                        movimentacao.RowId = Guid.NewGuid();
                        await _animalRepository.Context.Set<MovimentacaoAnimal>().AddAsync(movimentacao);
                    }
                }

                if (model.COD_TIPO_MOVIMENTACAO != TipoMovimentacao.AQUISICAO)
                {
                    foreach (var wItem in model.ANIMAIS)
                    {
                        // The animal is loaded untracked and written back with Update. An id with
                        // no animal yields null, so the property writes below throw, and the catch
                        // rethrows that as a plain Exception.
                        var animal = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == wItem);

                        // ABATE and MORTE both write DatMorte and differ only in the flag they
                        // set; VENDA writes DatVenda; any other type only refreshes DatAlteracao.
                        if (model.COD_TIPO_MOVIMENTACAO == TipoMovimentacao.ABATE)
                        {
                            animal.FlgAnimalAbate = true;
                            animal.DatMorte = model.DAT_MOVIMENTACAO;
                        }
                        else if (model.COD_TIPO_MOVIMENTACAO == TipoMovimentacao.MORTE)
                        {
                            animal.FlgAnimalMorto = true;
                            animal.DatMorte = model.DAT_MOVIMENTACAO;
                        }
                        else if (model.COD_TIPO_MOVIMENTACAO == TipoMovimentacao.VENDA)
                        {
                            animal.FlgAnimalVendido = true;
                            animal.DatVenda = model.DAT_MOVIMENTACAO;
                        }

                        animal.DatAlteracao = BrasiliaTime.Now;
                        _animalRepository.Entity.Update(animal);
                    }
                }

                await _animalRepository.SaveAsync();
                return model;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The property key is resolved before the transaction opens. After the commit the dto
        /// receives the entity's RowId, so the caller learns the key of the new animal.
        /// </summary>
        public async Task<CreateAnimalDto> CreateAnimal(
            Guid idPropriedade,
            CreateAnimalDto dto,
            Guid userId)
        {
            var entity = dto.Adapt<Animal>();

            entity.CodUsuarioInclusao = userId;
            entity.CodUsuarioAlteracao = userId;

            entity.CodPropriedade = await _animalRepository.GetPropriedadeTecnicoId(idPropriedade);

            var transaction = await _animalRepository.Context.Database.BeginTransactionAsync();
            try
            {
                await _animalRepository.Context.AddAsync(entity);
                await _animalRepository.Context.SaveChangesAsync();

                await transaction.CommitAsync();

                dto.RowId = entity.RowId;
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

            return dto;
        }

        /// <summary>
        /// Adds a semen row for an existing animal. When COD_ANIMAL is empty, it first creates a
        /// male animal from dto.ANIMAL and points the semen at that animal.
        /// </summary>
        public async Task<CreateSemenDto> CreateSemen(
            Guid idPropriedade,
            CreateSemenDto dto,
            Guid userId)
        {
            var transaction = await _semenRepository.Context.Database.BeginTransactionAsync();
            try
            {
                var propriedadeTecnicoId = await _semenRepository.GetPropriedadeTecnicoId(idPropriedade);

                // At least one of ANIMAL or COD_ANIMAL is required. When COD_ANIMAL is set, ANIMAL
                // is not read.
                if (dto.ANIMAL == null && dto.COD_ANIMAL == Guid.Empty)
                {
                    throw new Exception("Animal não informado.");
                }

                if (dto.COD_ANIMAL == Guid.Empty)
                {
                    // The new animal is forced to the reproducer category, production use, male
                    // sex, the resolved property and a fixed species key, whatever the caller
                    // sent.
                    dto.ANIMAL.COD_CATEGORIA_ANIMAL = CategoriaAnimal.M_REPRODUTOR;
                    dto.ANIMAL.COD_TIPO_USO = TipoUso.PRODUCAO;
                    dto.ANIMAL.COD_PROPRIEDADE = propriedadeTecnicoId;
                    dto.ANIMAL.FLG_SEXO = "M";
                    dto.ANIMAL.COD_ESPECIE = Guid.Parse("5E36CE59-A0C2-46BC-9473-D85A43C95659");

                    var animal = dto.ANIMAL.Adapt<Animal>();
                    animal.CodUsuarioInclusao = userId;
                    animal.Ativo = true;
                    animal.RowId = Guid.NewGuid();

                    await _animalRepository.Entity.AddAsync(animal);
                    // The animal is saved before the semen so that its RowId exists for COD_ANIMAL
                    // below.
                    await _animalRepository.SaveAsync();

                    dto.COD_ANIMAL = animal.RowId;
                    // Clearing ANIMAL leaves only the key, so neither the Adapt below nor the
                    // returned dto carries a nested animal.
                    dto.ANIMAL = null;
                }

                var semen = dto.Adapt<Semen>();
                // The chained assignment sets both the inclusion user and the alteration user to
                // userId.
                semen.CodUsuarioAlteracao = semen.CodUsuarioInclusao = userId;
                semen.Ativo = true;
                semen.RowId = Guid.NewGuid();

                await _semenRepository.Entity.AddAsync(semen);
                await _semenRepository.SaveAsync();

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

            return dto;
        }

        /// <summary>
        /// Checks that id matches dto.RowId, optionally changes the linked animal's name and breed,
        /// then overwrites FlgSexado and CodAnimal on the semen. The id check sits inside the try,
        /// so a mismatch still rolls back and is rethrown as a plain Exception.
        /// </summary>
        public async Task<UpdateSemenDto> UpdateSemen(
            Guid id,
            UpdateSemenDto dto,
            Guid userId)
        {
            var transaction = await _semenRepository.Context.Database.BeginTransactionAsync();
            try
            {
                if (id != dto.RowId)
                {
                    throw new Exception("Erro ao alterar o sêmen.");
                }

                // The animal is edited only when both the key and the nested ANIMAL are given. A
                // key with no matching animal makes the property writes throw.
                if (dto.COD_ANIMAL != Guid.Empty && dto.ANIMAL != null)
                {
                    var animal = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == dto.COD_ANIMAL);

                    animal.NmAnimal = dto.ANIMAL.NM_ANIMAL;
                    animal.CodRaca = dto.ANIMAL.COD_RACA;
                    animal.CodUsuarioAlteracao = userId;
                    animal.DatAlteracao = BrasiliaTime.Now;

                    _animalRepository.Entity.Update(animal);
                }

                var semen = await _semenRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == id)
                    ?? throw new Exception("Sêmen não encontrado.");

                semen.FlgSexado = dto.FLG_SEXADO;
                semen.CodAnimal = dto.COD_ANIMAL;
                semen.CodUsuarioAlteracao = userId;
                semen.DatAlteracao = BrasiliaTime.Now;

                _semenRepository.Entity.Update(semen);

                // Saves the animal repository's context first and then the semen repository's
                // context, both before the commit.
                await _animalRepository.Context.SaveChangesAsync();
                await _semenRepository.Context.SaveChangesAsync();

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

            return dto;
        }
    }
}
