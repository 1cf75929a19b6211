/*
 * Handles breeding (cobertura) records: deleting semen with its animal, editing, inserting or
 * diagnosing records, undoing diagnoses, and listing pregnant females that have or have not
 * calved. Each write opens a transaction on the cobertura repository's context. It reads entities
 * without tracking, attaches them with Update, saves once and commits. Any failure rolls back and
 * is rethrown as a plain Exception that carries only the message. Both listings go through
 * PrepareQuery, which keeps live females of the property and fills the calf count and calving date
 * on each row.
 */
using SolvoRa.Application.Dtos.Animal;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    public partial class BovinoLeiteService : IBovinoLeiteService
    {

        public async Task DeleteSemen(Guid id, Guid userId)
        {
            // The record is read before the delete so its animal id is still known afterwards. If
            // no semen exists, the delete is still attempted and the method stops there.
            Semen? semen = await _semenRepository.GetById(id);
            await _semenRepository.Delete(id, userId);
            if (semen is null) return;

            Animal animal = await _animalRepository.GetById(semen.CodAnimal);
            // Deleting a semen record also deletes the animal it is linked to.
            await _animalRepository.Delete(animal.RowId, userId);
        }
        public async Task DeleteCobertura(Guid id, Guid userId)
        {
            await _coberturaRepository.Delete(id, userId);
        }

        public async Task<UpdateCoberturaDto> UpdateCobertura(Guid id, UpdateCoberturaDto dto, Guid userId)
        {
            using var transaction = await _coberturaRepository.Context.Database.BeginTransactionAsync();
            try
            {
                // The route id must match the body's RowId. A mismatch throws inside the try, so
                // it also goes through the rollback.
                if (id != dto.RowId)
                    throw new Exception("Erro ao alterar a cobertura.");

                // Read without tracking. Update then attaches the entity and marks every column
                // modified, so the whole row is written.
                var cobertura = await _coberturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == dto.RowId) ?? throw new Exception("Cobertura não encontrada.");

                cobertura.DatCobertura = dto.DAT_COBERTURA;
                cobertura.CodFemea = dto.COD_FEMEA;
                cobertura.CodFemeaDoadora = dto.COD_FEMEA_DOADORA;
                cobertura.CodMacho = dto.COD_MACHO;
                cobertura.CodSituacaoCobertura = dto.COD_SITUACAO_COBERTURA;
                cobertura.FlgInseminacaoArtificial = dto.FLG_INSEMINACAO_ARTIFICIAL;
                cobertura.CodUsuarioAlteracao = userId;
                cobertura.DatAlteracao = BrasiliaTime.Now;

                _coberturaRepository.Entity.Update(cobertura);
                await _coberturaRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            
            // Returns the incoming dto, not the saved entity, so the audit values set here are not
            // sent back.
            return dto;
        }

        public async Task<CreateCoberturaDto> CreateCobertura(CreateCoberturaDto dto, Guid userId)
        {
            using var transaction = await _coberturaRepository.Context.Database.BeginTransactionAsync();
            try
            {
                // A non-empty COBERTURAS list means a diagnosis: each listed record gets the dto's
                // diagnosis date and status. An empty list means the dto itself is a new record to
                // insert.
                if (dto.COBERTURAS.Count > 0)
                {
                    foreach (var item in dto.COBERTURAS)
                    {
                        // One missing id aborts the whole batch, because the throw rolls back
                        // before anything is saved.
                        var cobertura = await _coberturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == item.RowId) ?? throw new Exception("Cobertura não encontrada.");
                        cobertura.DatDiagnosticoCobertura = dto.DAT_DIAGNOSTICO_COBERTURA;
                        cobertura.CodSituacaoCobertura = dto.COD_SITUACAO_COBERTURA;
                        cobertura.DatAlteracao = BrasiliaTime.Now;
                        _coberturaRepository.Entity.Update(cobertura);
                    }
                }
                else
                {
                    var novaCobertura = dto.Adapt<Cobertura>();
                    novaCobertura.CodUsuarioAlteracao = novaCobertura.CodUsuarioInclusao = userId;
                    await _coberturaRepository.Entity.AddAsync(novaCobertura);
                }

                await _coberturaRepository.SaveAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }            

            return dto;
        }
        public async Task<List<CoberturaReturnDto>> GetParidas(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _coberturaRepository.GetPropriedadeTecnicoId(idPropriedade);
            // Keeps pregnant females whose calving row exists and is not deleted. GetAParir
            // returns the remaining pregnant ones.
            return PrepareQuery(_coberturaRepository.Entity, propriedadeTecnicoId)
                .Include(i => i.CodFemeaNavigation)
                .Include(i => i.CodSituacaoCoberturaNavigation)
                .Include(i => i.Parto)
                .Where(w=> w.CodFemeaNavigation.CodPropriedade == propriedadeTecnicoId && w.CodSituacaoCoberturaNavigation.RowId == SituacaoCobertura.PRENHE && w.Parto !=null && w.Parto.DatExclusao == null)
                .ToList().Adapt<List<CoberturaReturnDto>>();
        }
        public async Task<List<CoberturaReturnDto>> GetAParir(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _coberturaRepository.GetPropriedadeTecnicoId(idPropriedade);      
            // A pregnant female with no calving row, or only a deleted one, counts as still due to
            // calve.
            var query = PrepareQuery(_coberturaRepository.Entity, propriedadeTecnicoId)
                .Include(i => i.CodFemeaNavigation)
                .Include(i => i.CodSituacaoCoberturaNavigation)
                .Include(i => i.Parto)
                .Where(w => w.CodFemeaNavigation != null && w.CodFemeaNavigation.CodPropriedade == propriedadeTecnicoId
                    && w.CodSituacaoCoberturaNavigation != null && w.CodSituacaoCoberturaNavigation.RowId == SituacaoCobertura.PRENHE
                    && (w.Parto == null || (w.Parto != null && w.Parto.DatExclusao != null)));
            return query.ToList().Adapt<List<CoberturaReturnDto>>();
        }
        private IQueryable<Cobertura> PrepareQuery(IQueryable<Cobertura> query, Guid propriedadeTecnicoId)
        {
            // Null flags pass, the same as false. Both the record and the female must be
            // undeleted.
            query = query.Where(i => i.CodFemeaNavigation != null && i.CodFemeaNavigation.FlgAnimalMorto != true
                                        && i.CodFemeaNavigation.FlgAnimalAbate != true
                                        && i.CodFemeaNavigation.FlgAnimalVendido != true 
                                        && i.CodFemeaNavigation.FlgNatimorto != true 
                                        && i.CodFemeaNavigation.DatExclusao == null
                                        && i.CodFemeaNavigation.CodPropriedade == propriedadeTecnicoId
                                        && i.DatExclusao == null
                                        );
            // Runs the filtered query here, then two more queries per row, and the caller runs it
            // again. The values set here reach the caller only if that second run returns these
            // same instances, as EF Core does for tracked queries.
            foreach (var item in query.ToList())
            {
                // Calves point to the cobertura's RowId through CodParto, and the calving row is
                // looked up by that same RowId.
                item.QTDE_CRIA = _coberturaRepository.Context.Set<Animal>().AsNoTracking().Where(w => w.CodParto == item.RowId && w.DatExclusao == null).Count();
                item.DAT_PARTO = _coberturaRepository.Context.Set<Parto>().AsNoTracking().Where(w => w.RowId == item.RowId && w.DatExclusao == null).Select(s => s.DatParto).FirstOrDefault();
                // With no calving row, FirstOrDefault yields DateTime.MinValue, which is stored as
                // null.
                if (item.DAT_PARTO == DateTime.MinValue)
                    item.DAT_PARTO = null;
            }
            return query;
        }
        public async Task<DesfazerCoberturaDto> DesfazerCobertura(DesfazerCoberturaDto dto, Guid userId)
        {
            using var transaction = await _coberturaRepository.Context.Database.BeginTransactionAsync();
            try
            {
                foreach (var item in dto.COBERTURAS)
                {
                    // Each listed record goes back to not diagnosed with no diagnosis date, and
                    // all of them are saved in one commit.
                    var cobertura = await _coberturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == item.RowId);
                    cobertura.CodSituacaoCobertura = SituacaoCobertura.NAO_DIAGNOSTICADO;
                    cobertura.DatDiagnosticoCobertura = null;
                    cobertura.DatAlteracao = BrasiliaTime.Now;
                    cobertura.CodUsuarioAlteracao = userId;
                    _coberturaRepository.Entity.Update(cobertura);
                }
                await _coberturaRepository.Context.SaveChangesAsync();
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
