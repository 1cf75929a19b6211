/*
 * Reads and writes plot-crop (TalhaoCultura) rows through one repository, and uses its Context to
 * query other sets directly: rateio items, technician-property links and subgroups. Create and
 * update each run inside an explicit database transaction. On failure they roll back and rethrow a
 * plain Exception that carries only the original message. The queries written here skip rows whose
 * DatExclusao is set. The volumoso expense method collects rateio items for one plot-crop on a
 * property and folds them into cash-flow lines keyed by item and unit value.
 */
using SolvoRa.Application.Dtos.TalhaoCultura;
using SolvoRa.Application.Dtos.FluxoCaixa;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.FluxoCaixa;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.TabelasRateio;
using SolvoRa.Domain.Enumerators;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
internal class TalhaoCulturaService : ITalhaoCulturaService
{
    private readonly IRepository<TalhaoCultura> _repository;

    public TalhaoCulturaService(IRepository<TalhaoCultura> repository)
    {
        _repository = repository;
    }

    /// <summary>
    /// Returns, typed only as object, a list of anonymous rows (RowId, COD_TALHAO_CULTURA,
    /// NM_ITEM), one for each non-deleted rateio item pointing at the plot-crop. When there are
    /// none, the list is empty. The item name is reached through the rateio to its item inside the
    /// Select projection.
    /// </summary>
    public async Task<object> AgriculturaAnualPossuiRateioItem(Guid codTalhaoCultura)
    {
        var listComItems = await _repository.Context
            .Set<RateioItem>()
            .AsNoTracking()
            .Where(f => f.CodTalhaoCultura == codTalhaoCultura && f.DatExclusao == null)
            .Include(i => i.CodRateioNavigation)
            .ThenInclude(x => x.CodItemNavigation)
            .Select(s => new
            {
                s.RowId,
                COD_TALHAO_CULTURA = s.CodTalhaoCultura,
                NM_ITEM = s.CodRateioNavigation.CodItemNavigation.NmItem
            })
            .ToListAsync();

        return listComItems;
    }

    /// <summary>
    /// Maps the dto to a new entity with Mapster, then adds and saves it in its own transaction.
    /// The method returns the same dto instance it received, not the saved entity.
    /// </summary>
    public async Task<CreateTalhaoCulturaDto> CreateTalhaoCultura(Guid idPropriedade, CreateTalhaoCulturaDto dto)
    {
        var entity = dto.Adapt<TalhaoCultura>();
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
            // Rethrowing as a new Exception keeps the message but not the original exception type
            // or stack trace.
            throw new Exception(ex.Message);
        }

        return dto;
    }

    /// <summary>
    /// Passes the acting user id along with the row id; how the removal is recorded is left to the
    /// repository.
    /// </summary>
    public async Task DeleteTalhaoCultura(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }

    /// <summary>
    /// Lists the rows of the plots of the property that the technician link idPropriedade points
    /// to; an empty idPropriedade lists every row the repository returns.
    /// </summary>
    public async Task<List<Dtos.Talhao.TalhaoCulturaDto>> GetAllTalhaoCultura(Guid idPropriedade)
    {
        var list = await _repository.GetAll();
        // The link lookup runs even when idPropriedade is empty, although the filter below ignores
        // its result in that case.
        var codPropriedade = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        // The property filter runs on the rows GetAll already returned, not in the database query.
        return list.Where(w => idPropriedade == Guid.Empty || w.CodTalhaoNavigation?.CodPropriedade == codPropriedade).Adapt<List<Dtos.Talhao.TalhaoCulturaDto>>();
    }

    public async Task<TalhaoCulturaLancamentoReturnDto?> GetByIdTalhaoCultura(Guid id)
    {
        // The query is not tracked, and it loads the plot and crop navigations so the mapping can
        // read them. A missing or deleted id leaves talhaoCultura null before it is adapted.
        var query  = _repository.Entity.AsNoTracking().Where(x => x.DatExclusao == null)
            .Include(x => x.CodTalhaoNavigation)
            .Include(x => x.CodCulturaNavigation);

        var talhaoCultura = await query
            .FirstOrDefaultAsync(x => x.RowId == id);

        return talhaoCultura.Adapt<TalhaoCulturaLancamentoReturnDto>();

    }

    public async Task<UpdateTalhaoCulturaPutDto> UpdateTalhaoCultura(Guid id, UpdateTalhaoCulturaPutDto dto)
    {
        // The entity is loaded with tracking, so the assignments below change the instance that
        // Update and SaveChanges persist.
        var entity = await _repository.Entity.FirstOrDefaultAsync(x => x.RowId == id);

        // An empty id, or an id that differs from dto.RowId, is rejected with the same not-found
        // message as a missing row.
        if (entity is null || id == Guid.Empty || id != dto.RowId)
        {
            throw new Exception("Talhão Cultura não encotrado.");
        }


        if (!dto.DatAtivacao.HasValue)
        {
            throw new Exception("Data da Ativação não pode ser nula!");
        }

        entity.NmSafraCultura = dto.NmSafraCultura;
        entity.OrdemCultura = dto.OrdemCultura;
        // A null StatusCultura becomes the enum's zero value through GetValueOrDefault.
        entity.StatusCultura =(GardatixStatusCulturaEnum) dto.StatusCultura.GetValueOrDefault();
        // Only the date part is stored, so an activation value that carries a time of day is saved
        // at midnight; the inactivation date is treated the same way when present.
        entity.DatAtivacao = dto.DatAtivacao.Value.Date;
        entity.DatInativacao = dto.DatInativacao?.Date;
        entity.DatColheita = dto.DatColheita;
        entity.Observacao = dto.Observacao;
        entity.CodTalhao = dto.CodTalhao;
        entity.CodCultura = dto.CodCultura;
        entity.FlgCulturaSecundaria = dto.FlgCulturaSecundaria;
        entity.OrdemCultura = dto.OrdemCultura;
        entity.NmSafraCultura = dto.NmSafraCultura;
        entity.Observacao = dto.Observacao;
        entity.CodSafra = dto.CodSafra;
        entity.TipoCultura = dto.TipoCultura;
        entity.DatColheita = dto.DatColheita;
        entity.NuMateriaVerdeColhida = dto.NuMateriaVerdeColhida;
        entity.NuMateriaSeca = dto.NuMateriaSeca;
        entity.NuAreaPlantada = dto.NuAreaPlantada;
        entity.FlgProducaoVolumoso = dto.FlgProducaoVolumoso;

        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            // Context.Update marks every property of the entity as modified, so the save writes
            // all mapped columns.
            _repository.Context.Update(entity);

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
    /// codPropriedade is the RowId of a technician-property link, and the actual property id is
    /// read from that link. Every exception inside, including the not-found one, is caught and
    /// turned into an empty list. Callers therefore cannot tell a missing plot-crop from one with
    /// no expenses.
    /// </summary>
    public async Task<List<FluxoCaixaDto>> GetProducaoVolumosoDespesas(Guid codTalhaoCultura, Guid codPropriedade)
    {
        try
        {

            // This existence check runs as a synchronous query, before any other work.
            if (_repository.Entity.Where(w => w.RowId == codTalhaoCultura && w.DatExclusao == null).FirstOrDefault() is null)
            {
                throw new Exception("Safra não encontrada.");
            }

            PropriedadeTecnico propriedadeTecnico = await _repository.Context.Set<PropriedadeTecnico>().AsNoTracking().FirstOrDefaultAsync(w => w.RowId == codPropriedade);

            // Collects the RowIds of the subgroups whose CodSubgrupo is 275 or 276, so the rateio
            // query keeps only items in those subgroups.
            List<Guid> subgruposIncluidos = _repository.Context.Set<SubGrupo>().Where(w => w.CodSubgrupo == 275 || w.CodSubgrupo == 276).Select(s => s.RowId).ToList();


            // An item is kept only if the rateio item, its rateio and the rateio's visit are all
            // non-deleted. The visit must also belong to the linked property, and the rateio item
            // must point at this plot-crop.
            var result = await _repository.Context.Set<RateioItem>()
                    .Include(i => i.CodRateioNavigation.CodItemNavigation)
                    .Include(i => i.CodRateioNavigation.CodItemNavigation.CodSubGrupoNavigation)
                    .Include(i => i.CodRateioNavigation.CodVisitaNavigation)
                    .Where(w => w.CodRateioNavigation.CodVisitaNavigation.CodPropriedade == propriedadeTecnico.CodPropriedade
                        && subgruposIncluidos.Contains(w.CodRateioNavigation.CodItemNavigation.CodSubGrupoNavigation.RowId)
                        && w.CodTalhaoCultura == codTalhaoCultura
                        && w.DatExclusao == null
                        && w.CodRateioNavigation.DatExclusao == null
                        && w.CodRateioNavigation.CodVisitaNavigation.DatExclusao == null
                        )
            .ToListAsync();

            var fluxo = new List<Domain.Entities.FluxoCaixa.FluxoCaixa>();
            foreach (var ri in result.ToList())
            {
                // Lines are grouped by item and unit value: entries for the same item at the same
                // unit value add their quantities to one line. For example, two entries of 10 and
                // 5 units of one item at one price give a single line with 15.
                var pp = fluxo.FirstOrDefault(a =>
                  a.CD_ITEM == ri.CodRateioNavigation.CodItemNavigation.RowId
                  && a.VALOR == ri.VlrUnitario);
                // Only the first entry for a given item and value sets the names and subgroup, and
                // every line gets the fixed group name "Despesas".
                if (pp is null)
                {
                    pp = new Domain.Entities.FluxoCaixa.FluxoCaixa
                    {
                        CD_ITEM = ri.CodRateioNavigation.CodItemNavigation.RowId,
                        CD_SUBGRUPO = ri.CodRateioNavigation.CodItemNavigation.CodSubGrupoNavigation.RowId,
                        NM_GRUPO = "Despesas",
                        NM_SUBGRUPO = ri.CodRateioNavigation.CodItemNavigation.CodSubGrupoNavigation.NmSubgrupo,
                        NM_ITEM = ri.CodRateioNavigation.CodItemNavigation.NmItem,
                        QUANTIDADE = ri.NuQuantidade,
                        VALOR = ri.VlrUnitario
                    };
                    fluxo.Add(pp);
                }
                else
                {
                    // Later matches change only the quantity; the unit value stays the same
                    // because it is part of the match.
                    pp.QUANTIDADE += ri.NuQuantidade;
                }
            }

            return fluxo.Adapt<List<FluxoCaixaDto>>();
        }
        catch (Exception)
        {
            // Any failure in the lookups, the query or the grouping ends here with an empty list.
            return new List<FluxoCaixaDto>();

        }
    }
}

}
