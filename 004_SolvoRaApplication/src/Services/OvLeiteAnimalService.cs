/*
 * Manages milk-herd animals of a property: creation, listing, lookup by id, filtered selection,
 * full update and moving animals into a production lot. Reads turn the incoming property id into
 * the stored CodPropriedade value through GetPropriedadeTecnicoId and, apart from the lookup by
 * id, skip rows with DatExclusao set. GetAllOvLeiteAnimal reuses GetEnableByCategoria, groups its
 * result by property name and adds the latest coverage date of the property's females. Writes
 * follow one pattern: map or load the entity, change it, save, commit, and on error roll back and
 * rethrow the message.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaCorte;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    internal class OvLeiteAnimalService : IOvLeiteAnimalService
    {
        private readonly IRepository<OvLeiteAnimal> _repository;

        public OvLeiteAnimalService(IRepository<OvLeiteAnimal> repository)
        {
            _repository = repository;
        }

        public async Task<CreateOvLeiteAnimalDto> CreateOvLeiteAnimal(Guid idPropriedade, CreateOvLeiteAnimalDto dto)
        {
            var entity = dto.Adapt<OvLeiteAnimal>();

            entity.CodPropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            // A SERVICO animal sent without a category arrives as an empty Guid after mapping and
            // is stored as null; for any other use type an empty Guid is kept as given.
            if (entity.CodOvLeiteCategoriaAnimal == Guid.Empty && entity.CodOvLeiteTipoUso == OvLeiteTipoUso.SERVICO)
            {
                entity.CodOvLeiteCategoriaAnimal = null;
            }
            // Failure rolls back and rethrows only the message as a plain Exception.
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
            return dto;

        }

        public async Task DeleteOvLeiteAnimal(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }

        /// <summary>
        /// Unlike GetEnableByCategoria, this returns every non-deleted animal of the property,
        /// including dead, sold or stillborn ones.
        /// </summary>
        public async Task<List<OvLeiteAnimalDto>> GetAll(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            return (await _repository.Entity.AsNoTracking().Where(x =>
                x.DatExclusao == null &&
                x.CodPropriedade == propriedadeTecnicoId
            ).ToListAsync()).Adapt<List<OvLeiteAnimalDto>>();
        }

        /// <summary>
        /// Matches on RowId alone, with no property or deletion check, and throws when no row
        /// exists.
        /// </summary>
        public async Task<OvLeiteAnimalDto> GetOvLeiteAnimalById(Guid id)
        {
            var objReturn = await _repository.Entity.AsNoTracking()
                                 .Where(x => x.RowId == id)
                                 .FirstOrDefaultAsync();

            if (objReturn == null)
            {
                throw new Exception("OvLeiteAnimal não encontrado.");
            }
            return objReturn.Adapt<OvLeiteAnimalDto>();
        }

        public async Task<object> GetAllOvLeiteAnimal(Guid idPropriedade, Guid? tipoUso, string? sexo, Guid[] categoria, Guid? parto, int? cobertura, string? filtroAnimais)
        {

            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            var contextOvLeiteCobertura = this._repository.Context.Set<OvLeiteCobertura>();

            // Each group gets a new random Id on every call, so group ids differ between requests;
            // disabled is true when at least one child is Disabled.
            var result = (await this.GetEnableByCategoria(idPropriedade, tipoUso, sexo, categoria, parto, cobertura, filtroAnimais))
                                                .GroupBy(o => o.PROPRIEDADE_NOME)
                                                .Select(o => new OvLeiteAnimalReturnDto
                                                {
                                                    Id = Guid.NewGuid(),
                                                    NomePropriedade = o.Key,
                                                    Children = o.ToList(),
                                                    disabled = o.Where(o => o.Disabled).Any()
                                                }).ToList();

            // Takes the newest non-deleted coverage, by DatCobertura, whose female belongs to the
            // property; with none, cobertura in the result is null.
            var resultCober = contextOvLeiteCobertura.AsNoTracking()
                                                     .Where(cob => !cob.DatExclusao.HasValue && cob.CodFemeaNavigation.CodPropriedade == propriedadeTecnicoId)
                                                     .OrderByDescending(cob => cob.DatCobertura)
                                                     .FirstOrDefault();

            return new { animais = result, cobertura = resultCober?.DatCobertura };
        }

        public async Task<List<OvLeiteAnimalDto>> GetEnableByCategoria(Guid idPropriedade, Guid? tipoUso, string? sexo, Guid[] categoria, Guid? parto, int? cobertura, string? filtroAnimais)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            // Base set: animals of the property that are not deleted, dead, sold or stillborn;
            // later filters narrow it further.
            var query = _repository.Entity
                                   .AsNoTracking()
                                   .Where(w => w.CodPropriedade == propriedadeTecnicoId
                                               && w.DatExclusao == null
                                               && !w.FlgAnimalMorto
                                               && !w.FlgAnimalVendido
                                               && !w.FlgNatimorto)
                                   .AsQueryable();

            // A text search short-circuits the rest: when filtroAnimais is non-empty and not "R",
            // animals whose identification or name contains it are returned and the other filters
            // are ignored; for example "12" matches identification "A12" whatever the sexo
            // argument.
            if (!string.IsNullOrEmpty(filtroAnimais) && filtroAnimais != "R")
            {
                query = from animal in query
                                .Where(op => op.DscIdentificacao.Contains(filtroAnimais)
                                             || op.NmAnimal.Contains(filtroAnimais))
                        select animal;

                return (await query.ToListAsync()).Adapt<List<OvLeiteAnimalDto>>();
            }

            // The remaining filters combine with AND, each applied only when its argument is
            // supplied.
            if (tipoUso.HasValue)
            {
                query = from animal in query
                                .Where(op => op.CodOvLeiteTipoUsoNavigation.RowId == tipoUso)
                        select animal;
            }

            if (!string.IsNullOrEmpty(sexo))
            {
                query = from animal in query
                                .Where(op => op.FlgSexo.Equals(sexo))
                        select animal;
            }

            // A null array skips this filter; an empty array returns no animals, and animals
            // without a category are always dropped by it.
            if (categoria != null)
            {
                query = from animal in query
                                .Where(op => op.CodOvLeiteCategoriaAnimal.HasValue && categoria.Contains(op.CodOvLeiteCategoriaAnimal.Value))
                        select animal;
            }

            // Only whether cobertura has a value matters; when it does, animals are kept whose
            // coverage situation has code 424.
            if (cobertura.HasValue)
            {
                query = from animal in query
                                .Where(op => op.CodOvLeiteSituacaoCoberturaNavigation.CodOvLeiteSituacaoCobertura == 424)
                        select animal;
            }

            return (await query.ToListAsync()).Adapt<List<OvLeiteAnimalDto>>();
        }

        public async Task<IQueryable> GetTemPartoFemea(Guid id)
        {
            try
            {
                await Task.CompletedTask;
                throw new Exception("Não foi possível encontrar o chamdador da rotina de parto. Favor verificar se a rotina de parto está sendo chamada corretamente.");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        public async Task<UpdateOvLeiteAnimalDto> UpdateOvLeiteAnimal(Guid id, UpdateOvLeiteAnimalDto dto, Guid userId)
        {
            // Unlike the analysis update, there is no empty-id check; only a mismatch with
            // dto.RowId is rejected.
            if (id != dto.RowId)
            {
                throw new Exception("Erro ao alterar OvLeiteAnimal.");
            }

            var transaction = await _repository.Context.Database.BeginTransactionAsync();
            using (transaction)
            {
                try
                {
                    // FindAsync returns a tracked entity, so the assignments below are written on
                    // save.
                    var entity = await _repository.Entity.FindAsync(id);

                    if (entity != null)
                    {
                        // Atualiza os campos da entidade existente
                        entity.CodOvLeiteAnimal = dto.COD_OV_LEITE_ANIMAL;
                        // Every editable field is overwritten from the DTO, so a null sent for an
                        // optional field clears the stored value; property and deletion date are
                        // left untouched.
                        entity.CodOvLeiteCategoriaAnimal = dto.COD_OV_LEITE_CATEGORIA_ANIMAL_GUID;
                        entity.CodOvLeiteEspecie = dto.COD_OV_LEITE_ESPECIE_GUID;
                        entity.CodOvLeiteLoteProducao = dto.COD_OV_LEITE_LOTE_PRODUCAO_GUID;
                        entity.CodOvLeiteParto = dto.COD_OV_LEITE_PARTO_GUID;
                        entity.CodOvLeiteRaca = dto.COD_OV_LEITE_RACA_GUID;
                        // A missing use type is stored as Guid.Empty.
                        entity.CodOvLeiteTipoUso = dto.COD_OV_LEITE_TIPO_USO_GUID.GetValueOrDefault();
                        entity.DscIdentificacao = dto.DSC_IDENTIFICACAO;
                        entity.DatNascimento = dto.DAT_NASCIMENTO;
                        entity.DatAquisicao = dto.DAT_AQUISICAO;
                        entity.NmAnimal = dto.NM_ANIMAL;
                        entity.FlgSexo = dto.FLG_SEXO;
                        entity.FlgAnimalMorto = dto.FLG_ANIMAL_MORTO;
                        entity.DatMorte = dto.DAT_MORTE;
                        entity.DatUltimoParto = dto.DAT_ULTIMO_PARTO;
                        entity.FlgAnimalVendido = dto.FLG_ANIMAL_VENDIDO;
                        entity.DatVenda = dto.DAT_VENDA;
                        entity.FlgAnimalValorGenetico = dto.FLG_ANIMAL_VALOR_GENETICO;
                        entity.VlrAnimal = dto.VLR_ANIMAL;
                        entity.VlrPesoNascimento = dto.VLR_PESO_NASCIMENTO;
                        entity.NuVidaUtil = dto.NU_VIDA_UTIL;
                        entity.CodOvLeiteSituacaoCobertura = dto.COD_OV_LEITE_SITUACAO_COBERTURA;

                        _repository.Entity.Update(entity);

                        // Salva as mudanças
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

        /// <summary>
        /// Puts every listed animal into the lot whose id is dto.RowId, all or nothing: with
        /// ANIMAIS [a, b] and b not found, the exception triggers a rollback and a is not moved
        /// either.
        /// </summary>
        public async Task MoverAnimais(OvLeiteMoverAnimaisDto dto, Guid userId)
        {
            var transaction = await _repository.Context.Database.BeginTransactionAsync();
            using (transaction)
            {
                try
                {
                    foreach (var item in dto.ANIMAIS)
                    {
                        // A missing id throws inside the try, so the rollback below covers it.
                        var entity = await _repository.Entity.FindAsync(item) ?? throw new Exception("Animal não encontrado.");
                        entity.CodOvLeiteLoteProducao = dto.RowId;

                        _repository.Context.Update(entity);
                    }

                    _repository.Context.SaveChanges();

                    await _repository.Context.SaveChangesAsync();
                    await transaction.CommitAsync();
                }
                catch (Exception ex)
                {
                    await transaction.RollbackAsync();
                    throw new Exception(ex.Message);
                }
            }
        }
    }
}
