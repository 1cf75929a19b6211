/*
 * Manages sheep-for-meat animal categories and the per-property lots tied to them, through two
 * generic repositories that expose an EF Core context and entity set.
 * AnimalCategoriaOvinoCorteVerificaLotes validates a property's technical record and then creates
 * one lot per active category that lacks an undeleted lot for that property, inside a single
 * transaction. GetAllAnimalCategoriaOvinoCorte builds a single projection query that joins
 * categories with their lots and the property's average value and weight rows. The create, update
 * and delete methods wrap single-entity writes and stamp audit user and time fields.
 */
using Mapster;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.AnimalCategoriaOvinoCorte;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services;

internal class AnimalCategoriaOvinoCorteService : IAnimalCategoriaOvinoCorteService
{
    private readonly IRepository<OvCorteAnimalCategoria> _repository;
    private readonly IRepository<OvCorteLote> _ovCorteLoteRepository;

    public AnimalCategoriaOvinoCorteService(
        IRepository<OvCorteAnimalCategoria> repository,
        IRepository<OvCorteLote> ovCorteLoteRepository
    )
    {
        _repository = repository;
        _ovCorteLoteRepository = ovCorteLoteRepository;
    }

    /// <summary>
    /// Rejects properties whose technical record is missing, has no property code, or whose
    /// activity code is absent or differs from one fixed activity id, before any lot is touched.
    /// </summary>
    public async Task<int> AnimalCategoriaOvinoCorteVerificaLotes(Guid idPropriedade)
    {
        var dados = await _repository.GetPropriedadeTecnico(idPropriedade);

        if (dados is null || dados.CodPropriedade is null)
            throw new Exception("Erro nos dados da PropriedadeTecnico, verifique");

        if (
            dados.CodAtividade is null
            || dados.CodAtividade
                != Guid.Parse("C2EF4CFE-33E3-4524-9192-29B31B1F4C54")
        )
            throw new Exception("Erro configuração da Atividade da Propriedade, verifique");

        return await VerificaLotes(dados);
    }

    /// <summary>
    /// Returns 2 when every active category already has a lot for the property and 1 when at least
    /// one lot was added. For example, with 3 active categories of which 2 already have lots, one
    /// lot is added and the result is 1.
    /// </summary>
    private async Task<int> VerificaLotes(Domain.Entities.Propriedade.PropriedadeTecnico propriedadeTecnico)
    {
        // The transaction is opened on the lot repository's context, and the new lots are added
        // and saved through that same context.
        using var transaction = await _ovCorteLoteRepository.Context.Database.BeginTransactionAsync();
        int codigoRetorno = 2; // já verificado
        try
        {
            // busca categorias de animal ative
            var lista = await _repository.Entity
                .AsNoTracking()
                .Where(w => w.DatExclusao == null)
                .ToListAsync();

            foreach (var categoria in lista)
            {
                // Deleted lots are ignored, so a category whose only lots are deleted gets a fresh
                // one.
                var exists = await _ovCorteLoteRepository.Entity
                    .AsNoTracking()
                    .Where(w =>
                        w.CodOvCorteAnimalCategoria == categoria.RowId
                        && w.CodPropriedade == propriedadeTecnico.CodPropriedade
                        && w.DatExclusao == null
                    )
                    .FirstOrDefaultAsync();

                if (exists is null)
                {
                    var newItem = new Domain.Entities.ProdutivoOvinoCaprinoculturaCorte.OvCorteLote
                    {
                        RowId = Guid.NewGuid(),
                        NmLote = categoria.NmCategoria,
                        CodPropriedade = propriedadeTecnico.CodPropriedade!.Value,
                        CodOvCorteAnimalCategoria = categoria.RowId,
                        NuAnimais = 0,
                        FlgMigracaoDados = false,
                        CodUsuarioInclusao = propriedadeTecnico.CodUsuarioTecnico!.Value,
                        DatInclusao = BrasiliaTime.Now,
                        Ativo = true,
                    };
                    codigoRetorno = 1; // indica novo lote criado
                    await _ovCorteLoteRepository.Context.AddAsync(newItem);
                }
            }

            // All new lots are saved in one call, so either every missing lot is created or none
            // is.
            await _ovCorteLoteRepository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            // Rethrows as a plain Exception whose message is the fixed prefix followed by the
            // inner message.
            throw new Exception("Erro ao verificar e criar lotes de ovino corte: " + ex.Message);
        }

        return codigoRetorno;
    }

    public async Task DeleteAnimalCategoriaOvinoCorte(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }

    public async Task<List<AnimalCategoriaOvinoCorteDto>> GetAllAnimalCategoriaOvinoCorte(
        Guid idPropriedade
    )
    {
        var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(
            idPropriedade
        );

        // Left as an unexecuted query so its filters are composed into the category projection
        // below rather than loaded separately.
        var vlr_animais = _repository
            .Context.Set<OvCorteValoresAnimais>()
            .AsNoTracking()
            .Where(w => w.CodPropriedade == propriedadeTecnicoId && w.DatExclusao == null);

        var query =
            _repository.Entity.Include(i => i.OvCorteLotes).Select(s => new AnimalCategoriaOvinoCorteDto
            {
                RowId = s.RowId,
                COD_CORTE_ANIMAL_CATEGORIA = s.CodOvCorteAnimalCategoria,
                NM_CATEGORIA = s.NmCategoria,
                NU_ANIMAIS = s.OvCorteLotes.Any(w => w.CodPropriedade == propriedadeTecnicoId && w.DatDesativacao == null && w.DatExclusao == null) ? s.OvCorteLotes.Where(w => w.CodPropriedade == propriedadeTecnicoId && w.DatDesativacao == null && w.DatExclusao == null).Sum(sm => sm.NuAnimais) : 0,
                VLR_MEDIO_CATEGORIA = vlr_animais.Where(w => w.CodOvCorteAnimalCategoria == s.RowId).FirstOrDefault().VlrMedioCategoria,
                PESO_MEDIO_CATEGORIA = vlr_animais.Where(w => w.CodOvCorteAnimalCategoria == s.RowId).FirstOrDefault().PesoMedioCategoria,
            });

        return await query.ToListAsync();
    }

    public async Task<UpdateAnimalCategoriaOvinoCorteDto> UpdateAnimalCategoriaOvinoCorte(
        Guid id,
        UpdateAnimalCategoriaOvinoCorteDto dto
    )
    {
        // The route id must be non-empty and equal the dto's RowId.
        if (id == Guid.Empty || id != dto.RowId)
            throw new Exception("Erro ao alterar AnimalCategoriaOvinoCorte.");

        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            var itemDB = await _repository.GetById(id);
            // When no row has this id nothing is saved, the transaction is disposed without
            // commit, and the dto is still returned.
            if (itemDB != null)
            {
                itemDB.DatAlteracao = BrasiliaTime.Now;
                itemDB.CodUsuarioAlteracao = dto.User;
                _repository.Entity.Update(itemDB);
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
    
    public async Task<CreateAnimalCategoriaOvinoCorteDto> CreateAnimalCategoriaOvinoCorte(Guid idPropriedade, CreateAnimalCategoriaOvinoCorteDto dto)
    {
        var entity = dto.Adapt<OvCorteAnimalCategoria>();
        // Returns the incoming dto, so an id generated here is not written back to the caller's
        // object.
        if (entity.RowId == Guid.Empty) entity.RowId = Guid.NewGuid();
        entity.DatInclusao = BrasiliaTime.Now;
        entity.CodUsuarioInclusao = dto.User;
        entity.DatAlteracao = BrasiliaTime.Now;
        entity.CodUsuarioAlteracao = dto.User;
        entity.Ativo = true;
        await _repository.Context.AddAsync(entity);
        await _repository.Context.SaveChangesAsync();
        return dto;
    }
}
