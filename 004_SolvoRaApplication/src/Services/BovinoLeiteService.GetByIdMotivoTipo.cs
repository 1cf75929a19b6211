/*
 * Read-side lookups for dairy-cattle records, each turning an entity into a return DTO with
 * Mapster. Most methods take one record by RowId through a no-tracking query that first skips
 * soft-deleted rows (DatExclusao set). They then Include the related entities so the mapper can
 * fill nested DTO members. Three methods call the repository's GetById instead.
 * GetAllSecagemByIdPropriedade returns a list for a property, and GetByIdParto alone changes the
 * entity before mapping, computing the mother's expected calving date.
 */
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite.ValoresAnimais;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Consts;

namespace SolvoRa.Application.Services;

public partial class BovinoLeiteService : IBovinoLeiteService
{

     public async Task<HisValoresAnimaisReturnDto?> GetByIdHisValoresAnimais(Guid id)
    {
        // The soft-delete Where comes before FirstOrDefaultAsync, so an id that exists but is
        // marked deleted gives the same null result as an unknown id. Both cases are covered by
        // the nullable return type.
        var returnObj =  Mapster.TypeAdapter.Adapt<HisValoresAnimaisReturnDto>(
            await _hisValoresAnimaisRepository.Entity.AsNoTracking()
            .Where(x => x.DatExclusao == null)
            .Include(x => x.CodPropriedadeNavigation)
            .Include(x => x.CodValoresAnimaisNavigation)
            .FirstOrDefaultAsync(x => x.RowId == id));
        return returnObj;
    }
    public async Task<LoteProducaoReturnDto?> GetByIdLoteProducao(Guid id)
    {
        var returnObj =  Mapster.TypeAdapter.Adapt<LoteProducaoReturnDto>(
            await _loteProducaoRepository.Entity.AsNoTracking()
            .Where(x => x.DatExclusao == null)
            .Include(x => x.CodPropriedadeNavigation)
            .FirstOrDefaultAsync(x => x.RowId == id));
        return returnObj;
    }

    /// <summary>
    /// Unlike the query-based lookups, this one neither filters on DatExclusao nor Includes
    /// navigations in its own code; what gets loaded depends entirely on the repository's GetById.
    /// </summary>
    public async Task<MotivoAbortoReturnDto?> GetByIdMotivoAborto(Guid id)
    {
        var returnObj =  Mapster.TypeAdapter.Adapt<MotivoAbortoReturnDto>(
            await _motivoAbortoRepository.GetById(id));
        return returnObj;
    }

    public async Task<MotivoMovimentacaoReturnDto?> GetByIdMotivoMovimentacao(Guid id)
    {
        var returnObj =  Mapster.TypeAdapter.Adapt<MotivoMovimentacaoReturnDto>(
            await _motivoMovimentacaoRepository.Entity.AsNoTracking()
            .Where(x => x.DatExclusao == null)
            .Include(x => x.CodTipoMovimentacaoNavigation)
            .FirstOrDefaultAsync(x => x.RowId == id));
        return returnObj;
    }

    /// <summary>
    /// Both navigations are loaded so the DTO for this link record can carry both the abortion
    /// entry and its reason.
    /// </summary>
    public async Task<MotivosAbortoReturnDto?> GetByIdMotivosAborto(Guid id)
    {
        var returnObj =  Mapster.TypeAdapter.Adapt<MotivosAbortoReturnDto>(
            await _motivosAbortoRepository.Entity.AsNoTracking()
            .Where(x => x.DatExclusao == null)
            .Include(x => x.CodAbortoNavigation)
            .Include(x => x.CodMotivoNavigation)
            .FirstOrDefaultAsync(x => x.RowId == id));
        return returnObj;
    }

    public async Task<MovimentacaoAnimalReturnDto?> GetByIdMovimentacaoAnimal(Guid id)
    {
        var returnObj =  Mapster.TypeAdapter.Adapt<MovimentacaoAnimalReturnDto>(
            await _movimentacaoAnimalRepository.Entity.AsNoTracking()
            .Where(x => x.DatExclusao == null)
            .Include(x => x.CodAnimalNavigation)
            .Include(x => x.CodTipoMovimentacaoNavigation)
            .FirstOrDefaultAsync(x => x.RowId == id));
        return returnObj;
    }

    /// <summary>
    /// This is the link between a movement and its reason; both navigations are Included so the
    /// mapped DTO holds each side.
    /// </summary>
    public async Task<MovimentacaoAnimalMotivoReturnDto?> GetByIdMovimentacaoAnimalMotivo(Guid id)
    {
        var returnObj =  Mapster.TypeAdapter.Adapt<MovimentacaoAnimalMotivoReturnDto>(
            await _movimentacaoAnimalMotivoRepository.Entity.AsNoTracking()
            .Where(x => x.DatExclusao == null)
            .Include(x => x.CodMovimentacaoAnimalNavigation)
            .Include(x => x.CodMotivoMovimentacaoNavigation)
            .FirstOrDefaultAsync(x => x.RowId == id));
        return returnObj;
    }

    public async Task<PartoReturnDto?> GetByIdParto(Guid id)
    {
        // The entity is kept unmapped here so it can be adjusted first. The nested Include pulls
        // in the mother's cover status along with the mother, and Row supplies the cover data read
        // below.
        var returnObj = await _partoRepository.Entity.AsNoTracking()
            .Where(x => x.DatExclusao == null)
            .Include(x => x.CodMaeNavigation)
            .Include(i => i.CodMaeNavigation!.CodSituacaoCoberturaNavigation)
            .Include(i => i.Row)
            .FirstOrDefaultAsync(x => x.RowId == id);

        // The date is computed only when the linked Row exists, is in the PRENHE status and the
        // mother was loaded. In any other case DatPrevisaoParto keeps whatever value was loaded.
        if (returnObj?.Row != null && returnObj.Row.CodSituacaoCobertura == SolvoRa.Domain.Entities.ProdutivoBovinoLeite.SituacaoCobertura.PRENHE && returnObj.CodMaeNavigation != null)
        {
            var datCobertura = returnObj.Row.DatCobertura;
            // Building a new DateTime from year, month and day drops the time of day. For example,
            // a cover at 15:30 becomes midnight of that day before CommonConsts.DIAS_GESTACAO days
            // are added. Because the query used AsNoTracking, this assignment changes only the
            // returned data, not anything the context would save.
            returnObj.CodMaeNavigation.DatPrevisaoParto = new DateTime(datCobertura.Year, datCobertura.Month, datCobertura.Day).AddDays(CommonConsts.DIAS_GESTACAO);
        }

        // Mapping runs after the adjustment so the DTO carries the computed date; a null query
        // result is passed straight to Adapt.
        return Mapster.TypeAdapter.Adapt<PartoReturnDto>(returnObj);
    }

    public async Task<PesagemReturnDto?> GetByIdPesagem(Guid id)
    {
        var returnObj =  Mapster.TypeAdapter.Adapt<PesagemReturnDto>(
            await _pesagemRepository.Entity.AsNoTracking()
            .Where(x => x.DatExclusao == null)
            .Include(x => x.CodAnimalNavigation)
            .FirstOrDefaultAsync(x => x.RowId == id));
        return returnObj;
    }

    /// <summary>
    /// The id here is a property id, not a record id; rows are selected through the animal's
    /// CodPropriedade. Results are sorted newest DatSecagem first, and animals dried on the same
    /// date are ordered by NmAnimal.
    /// </summary>
    public async Task<List<SecagemReturnDto>?> GetAllSecagemByIdPropriedade(Guid id)
    {
        var returnObj =  Mapster.TypeAdapter.Adapt<List<SecagemReturnDto>>(
            await _secagemRepository.Entity.AsNoTracking()
            .Include(i => i.CodAnimalNavigation)
            .Where(w => w.CodAnimalNavigation.CodPropriedade == id && w.DatExclusao == null)
            .OrderByDescending(o => o.DatSecagem)
            .ThenBy(o => o.CodAnimalNavigation.NmAnimal)
            .ToListAsync());
        return returnObj;
    }

    public async Task<SemenReturnDto?> GetByIdSemen(Guid id)
    {
        var returnObj =  Mapster.TypeAdapter.Adapt<SemenReturnDto>(
            await _semenRepository.Entity.AsNoTracking()
            .Where(x => x.DatExclusao == null)
            .Include(x => x.CodAnimalNavigation)
            .FirstOrDefaultAsync(x => x.RowId == id));
        return returnObj;
    }

    /// <summary>
    /// Delegates to the repository's GetById with no extra filter or Include, like the other plain
    /// status and type lookups.
    /// </summary>
    public async Task<SituacaoCoberturaReturnDto?> GetByIdSituacaoCobertura(Guid id)
    {
        var returnObj =  Mapster.TypeAdapter.Adapt<SituacaoCoberturaReturnDto>(
            await _situacaoCoberturaRepository.GetById(id));
        return returnObj;
    }
    /// <summary>
    /// Loads the owning property with the tank so the DTO can include its data.
    /// </summary>
    public async Task<TanqueReturnDto?> GetByIdTanque(Guid id)
    {
        var returnObj =  Mapster.TypeAdapter.Adapt<TanqueReturnDto>(
            await _tanqueRepository.Entity.AsNoTracking()
            .Where(x => x.DatExclusao == null)
            .Include(x => x.CodPropriedadeNavigation)
            .FirstOrDefaultAsync(x => x.RowId == id));
        return returnObj;
    }

    public async Task<TipoEventoSanitarioReturnDto?> GetByIdTipoEventoSanitario(Guid id)
    {
        var returnObj =  Mapster.TypeAdapter.Adapt<TipoEventoSanitarioReturnDto>(
            await _tipoEventoSanitarioRepository.Entity.AsNoTracking()
            .Where(x => x.DatExclusao == null)
            .Include(x => x.CodPropriedadeNavigation)
            .FirstOrDefaultAsync(x => x.RowId == id));
        return returnObj;
    }

    public async Task<TipoMovimentacaoReturnDto?> GetByIdTipoMovimentacao(Guid id)
    {
        var returnObj =  Mapster.TypeAdapter.Adapt<TipoMovimentacaoReturnDto>(
            await _tipoMovimentacaoRepository.GetById(id));
        return returnObj;
    }

    /// <summary>
    /// Same pattern as GetByIdTipoMovimentacao: no local DatExclusao check, only the repository
    /// lookup then mapping.
    /// </summary>
    public async Task<TipoOperacaoMovimentacaoReturnDto?> GetByIdTipoOperacaoMovimentacao(Guid id)
    {
        var returnObj =  Mapster.TypeAdapter.Adapt<TipoOperacaoMovimentacaoReturnDto>(
            await _tipoOperacaoMovimentacaoRepository.GetById(id));
        return returnObj;
    }
}
