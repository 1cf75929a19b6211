/*
 * Application service for dairy cattle records, using one generic repository per entity type, each
 * injected through the primary constructor. The methods that create or update production lots and
 * milk control entries open a database transaction on a repository's context, save, and commit. On
 * failure they roll back and rethrow a plain Exception carrying only the original message. The
 * GetAll methods read every row of one entity and map it to a return DTO with Mapster's Adapt.
 * GetAllControleLeiteiro builds a milking sheet for one date: each eligible cow gets either her
 * saved record for that day or an unsaved virtual one, and UpdateControleLeiteiro later inserts or
 * updates the entry.
 */
using SolvoRa.Application.Dtos.Animal;
using SolvoRa.Application.Dtos.LoteProducao;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite.ValoresAnimais;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Consts;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

public partial class BovinoLeiteService(
    IRepository<Aborto> abortoRepository,
    IRepository<AnaliseLeite> analiseLeiteRepository,
    IRepository<Animal> animalRepository,
    IRepository<CategoriaAnimal> categoriaAnimalRepository,
    IRepository<Cmt> cmtRepository,
    IRepository<Cobertura> coberturaRepository,
    IRepository<ControleLeiteiro> controleLeiteiroRepository,
    IRepository<Especie> especieRepository,
    IRepository<EventoSanitario> eventoSanitarioRepository,
    IRepository<HisValoresAnimais> hisValoresAnimaisRepository,
    IRepository<LoteProducao> loteProducaoRepository,
    IRepository<MotivoAborto> motivoAbortoRepository,
    IRepository<MotivoMovimentacao> motivoMovimentacaoRepository,
    IRepository<MotivosAborto> motivosAbortoRepository,
    IRepository<MovimentacaoAnimal> movimentacaoAnimalRepository,
    IRepository<MovimentacaoAnimalMotivo> movimentacaoAnimalMotivoRepository,
    IRepository<Parto> partoRepository,
    IRepository<Pesagem> pesagemRepository,
    IRepository<Secagem> secagemRepository,
    IRepository<Semen> semenRepository,
    IRepository<SituacaoCobertura> situacaoCoberturaRepository,
    IRepository<Tanque> tanqueRepository,
    IRepository<TipoEventoSanitario> tipoEventoSanitarioRepository,
    IRepository<TipoMovimentacao> tipoMovimentacaoRepository,
    IRepository<TipoOperacaoMovimentacao> tipoOperacaoMovimentacaoRepository,
    IRepository<TipoUso> tipoUsoRepository,
    IRepository<ValoresAnimais> valoresAnimaisRepository) : IBovinoLeiteService
{
    // Each field holds the matching constructor parameter, so every method shares the same
    // repository instances for the lifetime of the service.
    private readonly IRepository<Aborto> _abortoRepository = abortoRepository;
    private readonly IRepository<AnaliseLeite> _analiseLeiteRepository = analiseLeiteRepository;
    private readonly IRepository<Animal> _animalRepository = animalRepository;
    private readonly IRepository<CategoriaAnimal> _categoriaAnimalRepository = categoriaAnimalRepository;
    private readonly IRepository<Cmt> _cmtRepository = cmtRepository;
    private readonly IRepository<Cobertura> _coberturaRepository = coberturaRepository;
    private readonly IRepository<ControleLeiteiro> _controleLeiteiroRepository = controleLeiteiroRepository;
    private readonly IRepository<Especie> _especieRepository = especieRepository;
    private readonly IRepository<EventoSanitario> _eventoSanitarioRepository = eventoSanitarioRepository;
    private readonly IRepository<HisValoresAnimais> _hisValoresAnimaisRepository = hisValoresAnimaisRepository;
    private readonly IRepository<LoteProducao> _loteProducaoRepository = loteProducaoRepository;
    private readonly IRepository<MotivoAborto> _motivoAbortoRepository = motivoAbortoRepository;
    private readonly IRepository<MotivoMovimentacao> _motivoMovimentacaoRepository = motivoMovimentacaoRepository;
    private readonly IRepository<MotivosAborto> _motivosAbortoRepository = motivosAbortoRepository;
    private readonly IRepository<MovimentacaoAnimal> _movimentacaoAnimalRepository = movimentacaoAnimalRepository;
    private readonly IRepository<MovimentacaoAnimalMotivo> _movimentacaoAnimalMotivoRepository = movimentacaoAnimalMotivoRepository;
    private readonly IRepository<Parto> _partoRepository = partoRepository;
    private readonly IRepository<Pesagem> _pesagemRepository = pesagemRepository;
    private readonly IRepository<Secagem> _secagemRepository = secagemRepository;
    private readonly IRepository<Semen> _semenRepository = semenRepository;
    private readonly IRepository<SituacaoCobertura> _situacaoCoberturaRepository = situacaoCoberturaRepository;
    private readonly IRepository<Tanque> _tanqueRepository = tanqueRepository;
    private readonly IRepository<TipoEventoSanitario> _tipoEventoSanitarioRepository = tipoEventoSanitarioRepository;
    private readonly IRepository<TipoMovimentacao> _tipoMovimentacaoRepository = tipoMovimentacaoRepository;
    private readonly IRepository<TipoOperacaoMovimentacao> _tipoOperacaoMovimentacaoRepository = tipoOperacaoMovimentacaoRepository;
    private readonly IRepository<TipoUso> _tipoUsoRepository = tipoUsoRepository;
    private readonly IRepository<ValoresAnimais> _valoresAnimaisRepository = valoresAnimaisRepository;

    #region LoteProducao

    public async Task<CreateLoteProducaoDto> CreateLoteProducao(Guid idPropriedade, CreateLoteProducaoDto dto, Guid userId)
    {
        // Translates the external property id into the key stored in CodPropriedade; this lookup
        // runs before the transaction starts, outside it.
        var propriedadeTecnicoId = await _loteProducaoRepository.GetPropriedadeTecnicoId(idPropriedade);
        // The using declaration disposes the transaction when the method exits, whichever path it
        // takes.
        using var transaction = await _loteProducaoRepository.Context.Database.BeginTransactionAsync();

        try
        {
            LoteProducao entity = new()
            {
                NmLoteProducao = dto.NM_LOTE_PRODUCAO,
                CodPropriedade = propriedadeTecnicoId,
                Ativo = true,
                RowId = Guid.NewGuid(),
                DatInclusao = BrasiliaTime.Now,
                CodUsuarioInclusao = userId
            };

            // The entity is added and saved through the context inside the open transaction, and
            // becomes durable only at the commit below.
            await _loteProducaoRepository.Context.AddAsync(entity);
            await _loteProducaoRepository.Context.SaveChangesAsync();

            await transaction.CommitAsync();

            // The generated RowId is written back onto the caller's own dto instance only after a
            // successful commit, so the returned object is the input with its identifier filled
            // in.
            dto.RowId = entity.RowId;
        }
        catch (Exception ex)
        {
            // Rolling back undoes the insert if SaveChanges or the commit failed, before the error
            // goes back to the caller.
            await transaction.RollbackAsync();

            // Callers receive a new plain Exception with only the message of the original error.
            throw new Exception(ex.Message);
        }

        return dto;
    }

    public async Task<UpdateLoteProducaoDto> UpdateLoteProducao(Guid id, UpdateLoteProducaoDto dto, Guid userId)
    {
        using var transaction = await _loteProducaoRepository.Context.Database.BeginTransactionAsync();

        try
        {
            // The lot is looked up by RowId, not by the primary key; a missing lot throws, which
            // the catch below turns into a rollback and rethrow.
            var item = await _loteProducaoRepository.Entity.FirstOrDefaultAsync(x => x.RowId == id) ?? throw new Exception("Lote de produção não encontrado.");

            // Only the name and the audit fields change; the property and the active flag stay as
            // stored.
            item.NmLoteProducao = dto.NM_LOTE_PRODUCAO;
            item.CodUsuarioAlteracao = userId;
            item.DatAlteracao = BrasiliaTime.Now;

            _loteProducaoRepository.Context.Update(item);
            _loteProducaoRepository.Context.SaveChanges();

            await transaction.CommitAsync();
            // Returns the input dto unchanged, not a freshly read entity.
            return dto;
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();

            throw new Exception(ex.Message);
        }
    }

    public async Task DeleteLoteProducao(Guid id, Guid userId)
    {
        // Deletion is handed entirely to the repository with the acting user; this method opens no
        // transaction of its own.
        await _loteProducaoRepository.Delete(id, userId);
    }

    #endregion

    // GetAll returns every row of the table, and Adapt maps the entities onto the DTO by matching
    // member names.
    public async Task<List<AbortoReturnDto>> GetAllAborto()
    {
        var data = await _abortoRepository.GetAll();

        return data.Adapt<List<AbortoReturnDto>>();
    }

    public async Task<List<AnaliseLeiteReturnDto>> GetAllAnaliseLeite()
    {
        var data = await _analiseLeiteRepository.GetAll();

        return data.Adapt<List<AnaliseLeiteReturnDto>>();
    }

    public async Task<List<CategoriaAnimalReturnDto>> GetAllCategoriaAnimal()
    {
        var data = await _categoriaAnimalRepository.GetAll();

        return data.Adapt<List<CategoriaAnimalReturnDto>>();
    }

    public async Task<List<CMTReturnDto>> GetAllCMT()
    {
        var data = await _cmtRepository.GetAll();

        return data.Adapt<List<CMTReturnDto>>();
    }

    // The date string is parsed with Convert.ToDateTime under the current culture; an unparsable
    // value throws before any query runs.
    public async Task<List<ControleLeiteiroReturnDto>> GetAllControleLeiteiro(Guid idPropriedade, string date)
    {
        var propriedadeTecnicoId = await _valoresAnimaisRepository.GetPropriedadeTecnicoId(idPropriedade);
        DateTime dataOrdenha = Convert.ToDateTime(date);

        // Loaded with AsNoTracking, so the dates assigned to the animals in the loop below are
        // never saved. They only feed the DTO mapping. The filter keeps living, undeleted females
        // of this property that are not sold, dead, slaughtered or stillborn, are in production
        // use and are in the lactating category.
        var animals = await _animalRepository.Entity
            .AsNoTracking()
            .Include(an => an.ControleLeiteiros)
            .Include(an => an.CodLoteProducaoNavigation)
            .Include(an => an.CoberturaCodFemeaNavigations)
            .Include(an => an.Partos)
            .Where(x => x.CodPropriedade == propriedadeTecnicoId
                && x.FlgSexo == "F"
                && !x.FlgAnimalVendido
                && !x.FlgAnimalMorto
                && !x.FlgAnimalAbate
                && !x.FlgNatimorto
                && x.DatExclusao == null
                && x.CodTipoUso == TipoUso.PRODUCAO
                && x.CodCategoriaAnimal == CategoriaAnimal.F_PL_LACTANTE
            )
            .ToListAsync();

        var controleLeiteiros = new List<ControleLeiteiro>();

        foreach (var animal in animals)
        {
            // Takes the most recent calving that is not deleted; a cow with no such calving keeps
            // whatever DatUltimoParto was loaded.
            var parto = animal.Partos.Where(w => !w.DatExclusao.HasValue).OrderByDescending(o => o.DatParto).FirstOrDefault();
            var datUltimoParto = parto?.DatParto;

            if (datUltimoParto.HasValue)
            {
                animal.DatUltimoParto = datUltimoParto;
            }

            // The latest non-deleted service (cobertura) date plus CommonConsts.DIAS_SECAGEM gives
            // the expected drying date; without a service the loaded value is left as it is.
            var coberturaBuscada = animal.CoberturaCodFemeaNavigations.Where(w => !w.DatExclusao.HasValue).OrderByDescending(o => o.DatCobertura).FirstOrDefault();

            if (coberturaBuscada != null)
            {
                animal.DatPrevisaoSecagem = Convert.ToDateTime(coberturaBuscada.DatCobertura).AddDays(CommonConsts.DIAS_SECAGEM);
            }

            // Only the calendar day is compared, so a record saved with any time on that date
            // matches; if several match, the first one found is used.
            var ordenhada = animal.ControleLeiteiros.Where(w => !w.DatExclusao.HasValue && w.DatOrdenha.Date == dataOrdenha.Date).FirstOrDefault();

            if (ordenhada == null)
            {
                // A placeholder for a cow not yet milked that day: it is never added to the
                // context, ISVirtual marks it for the client, and the navigation is set so sorting
                // and mapping can read the animal.
                controleLeiteiros.Add(new ControleLeiteiro
                {
                    RowId = Guid.NewGuid(),
                    CodAnimal = animal.RowId,
                    CodAnimalNavigation = animal,
                    DatOrdenha = dataOrdenha,
                    ISVirtual = true
                });
            }
            else
            {
                controleLeiteiros.Add(ordenhada);
            }
        }

        // Sorted by the animal's identification before mapping, so the sheet lists saved and
        // virtual entries together in one order.
        return controleLeiteiros.OrderBy(o => o.CodAnimalNavigation.DscIdentificacao).Adapt<List<ControleLeiteiroReturnDto>>();
    }

    public async Task UpdateControleLeiteiro(Guid id, UpdateControleLeiteiroDto dto, Guid userId)
    {
        // Inserts or updates inside one transaction, so the client can send back a virtual entry
        // from GetAllControleLeiteiro the same way as a saved one.
        using var transaction = await _controleLeiteiroRepository.Context.Database.BeginTransactionAsync();

        try
        {
            // A null result means no stored record matches id, which takes the insert path.
            var item = await _controleLeiteiroRepository.GetById(id);

            if (item == null)
            {
                // The new row takes the animal and date from the dto and gets a fresh RowId; it
                // does not reuse the id argument.
                await _controleLeiteiroRepository.Context.AddAsync(new ControleLeiteiro
                {
                    RowId = Guid.NewGuid(),
                    CodAnimal = dto.CodAnimal,
                    DatOrdenha = dto.DatOrdenha,
                    Ordenha1 = dto.Ordenha1,
                    Ordenha2 = dto.Ordenha2,
                    Ordenha3 = dto.Ordenha3,
                    DatInclusao = BrasiliaTime.Now,
                    CodUsuarioInclusao = userId,
                    Ativo = true
                });
            }
            else
            {
                // On update only the three milking quantities and the audit fields change; the
                // animal and the milking date stay as stored.
                item.Ordenha1 = dto.Ordenha1;
                item.Ordenha2 = dto.Ordenha2;
                item.Ordenha3 = dto.Ordenha3;

                item.DatAlteracao = BrasiliaTime.Now;
                item.CodUsuarioAlteracao = userId;

                _controleLeiteiroRepository.Context.Update(item);
            }

            // SaveChanges runs synchronously here, for both the insert and the update path, before
            // the commit.
            _controleLeiteiroRepository.Context.SaveChanges();

            await transaction.CommitAsync();
            return;
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();

            throw new Exception(ex.Message);
        }
    }

    // Like the other GetAll methods, this one applies no property or deletion filter.
    public async Task<List<EspecieReturnDto>> GetAllEspecie()
    {
        var data = await _especieRepository.GetAll();

        return data.Adapt<List<EspecieReturnDto>>();
    }

    public async Task<List<EventoSanitarioReturnDto>> GetAllEventoSanitario()
    {
        var data = await _eventoSanitarioRepository.GetAll();

        return data.Adapt<List<EventoSanitarioReturnDto>>();
    }

    public async Task<List<HisValoresAnimaisReturnDto>> GetAllHisValoresAnimais()
    {
        var data = await _hisValoresAnimaisRepository.GetAll();

        return data.Adapt<List<HisValoresAnimaisReturnDto>>();
    }
}
