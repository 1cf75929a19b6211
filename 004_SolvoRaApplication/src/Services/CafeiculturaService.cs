/*
 * Reads and writes coffee-crop records through generic repositories, using Mapster to turn
 * entities into the matching ReturnDto types on the way out and DTOs into entities on the way in.
 * Listing methods return whole tables. By-id methods fetch one row, and some of them load related
 * records and exclude rows whose DatExclusao is set. The per-safra methods first resolve a
 * PropriedadeTecnico row to its CodPropriedade, then keep only records whose talhão belongs to
 * that property. Each create-or-update method opens a transaction on its repository's Context,
 * checks for a live row with the DTO's RowId, adds or updates, saves and commits in that order,
 * and rolls back on failure. Delete methods pass the id and user to the repository's Delete and
 * rewrap any error.
 */
using SolvoRa.Application.Dtos.ProdutivoCafeicultura;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoCafeicultura;
using SolvoRa.Domain.Entities.Propriedade;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services;

/// <summary>
/// The only state is the injected repositories, so calls share nothing here beyond what the
/// repositories and their Context share. Each write method uses the Context of its own entity's
/// repository for both the transaction and the save.
/// </summary>
public class CafeiculturaService : ICafeiculturaService
{
    /// <summary>
    /// Each repository is used through GetAll, GetById, Delete, its Entity query set and its
    /// Context. The filtered by-id and per-safra queries build EF Core LINQ on Entity directly
    /// instead of using the repository's lookups.
    /// </summary>
    private readonly IRepository<AdubacaoCorrecaoSolo> _adubacaoCorrecaoSoloRepository;
    private readonly IRepository<CafeProcessamento> _cafeProcessamentoRepository;
    private readonly IRepository<CafeSecagem> _cafeSecagemRepository;
    private readonly IRepository<Colheita> _colheitaRepository;
    private readonly IRepository<Comercializacao> _comercializacaoRepository;
    private readonly IRepository<ControlePluviometrico> _controlePluviometricoRepository;
    private readonly IRepository<ErvaDaninha> _ervaDaninhaRepository;
    private readonly IRepository<FinalidadePoda> _finalidadePodaRepository;
    private readonly IRepository<Irrigacao> _irrigacaoRepository;
    private readonly IRepository<OperacaoAdubacao> _operacaoAdubacaoRepository;
    private readonly IRepository<Poda> _podaRepository;
    private readonly IRepository<PosColheita> _posColheitaRepository;
    private readonly IRepository<PragaDoenca> _pragaDoencaRepository;
    private readonly IRepository<Producao> _producaoRepository;
    private readonly IRepository<Rendimento> _rendimentoRepository;
    /// <summary>
    /// In this class, the Tipo* repositories and those for FinalidadePoda, CafeProcessamento,
    /// CafeSecagem, OperacaoAdubacao and Comercializacao are only read: listed whole or fetched by
    /// id.
    /// </summary>
    private readonly IRepository<TipoCafe> _tipoCafeRepository;
    private readonly IRepository<TipoColheita> _tipoColheitaRepository;
    private readonly IRepository<TipoPoda> _tipoPodaRepository;
    private readonly IRepository<TipoPosColheita> _tipoPosColheitaRepository;


    /// <summary>
    /// Stores every repository as given, with no null checks, so a null argument surfaces only as a
    /// NullReferenceException when a method using that repository runs.
    /// </summary>
    public CafeiculturaService(
        IRepository<AdubacaoCorrecaoSolo> adubacaoCorrecaoSoloRepository, IRepository<CafeProcessamento> cafeProcessamentoRepository, 
        IRepository<CafeSecagem> cafeSecagemRepository, IRepository<Colheita> colheitaRepository, IRepository<Comercializacao> comercializacaoRepository, 
        IRepository<ControlePluviometrico> controlePluviometricoRepository, IRepository<ErvaDaninha> ervaDaninhaRepository,
        IRepository<FinalidadePoda> finalidadePodaRepository, IRepository<Irrigacao> irrigacaoRepository, IRepository<OperacaoAdubacao> operacaoAdubacaoRepository,
        IRepository<Poda> podaRepository, IRepository<PosColheita> posColheitaRepository, IRepository<PragaDoenca> pragaDoencaRepository, IRepository<Producao> producaoRepository,
        IRepository<Rendimento> rendimentoRepository, IRepository<TipoCafe> tipoCafeRepository, IRepository<TipoColheita> tipoColheitaRepository,
        IRepository<TipoPoda> tipoPodaRepository, IRepository<TipoPosColheita> tipoPosColheitaRepository)
    {
        _adubacaoCorrecaoSoloRepository = adubacaoCorrecaoSoloRepository;
        _cafeProcessamentoRepository = cafeProcessamentoRepository;
        _cafeSecagemRepository = cafeSecagemRepository;
        _colheitaRepository = colheitaRepository;
        _comercializacaoRepository = comercializacaoRepository;
        _controlePluviometricoRepository = controlePluviometricoRepository;
        _ervaDaninhaRepository = ervaDaninhaRepository;
        _finalidadePodaRepository = finalidadePodaRepository;
        _irrigacaoRepository = irrigacaoRepository;
        _operacaoAdubacaoRepository = operacaoAdubacaoRepository;
        _podaRepository = podaRepository;
        _posColheitaRepository = posColheitaRepository;
        _pragaDoencaRepository = pragaDoencaRepository;
        _producaoRepository = producaoRepository;
        _rendimentoRepository = rendimentoRepository;
        _tipoCafeRepository = tipoCafeRepository;
        _tipoColheitaRepository = tipoColheitaRepository;
        _tipoPodaRepository = tipoPodaRepository;
        _tipoPosColheitaRepository = tipoPosColheitaRepository;
    }

    /// <summary>
    /// Loads whatever the repository's GetAll returns and maps the whole list in one Mapster call.
    /// No filtering, ordering or related data is added here, so an empty result gives an empty
    /// list.
    /// </summary>
    public async Task<List<AdubacaoCorrecaoSoloReturnDto>> GetAllAdubacaoCorrecaoSolo()
    {
        var result = await _adubacaoCorrecaoSoloRepository.GetAll();

        return result.Adapt<List<AdubacaoCorrecaoSoloReturnDto>>();
    }

    /// <summary>
    /// Same pass-through as GetAllAdubacaoCorrecaoSolo. Which rows come back, including rows with
    /// DatExclusao set or not, is decided by the repository's GetAll alone.
    /// </summary>
    public async Task<List<CafeProcessamentoReturnDto>> GetAllCafeProcessamento()
    {
        var result = await _cafeProcessamentoRepository.GetAll();

        return result.Adapt<List<CafeProcessamentoReturnDto>>();
    }

    public async Task<List<CafeSecagemReturnDto>> GetAllCafeSecagem()
    {
        var result = await _cafeSecagemRepository.GetAll();

        return result.Adapt<List<CafeSecagemReturnDto>>();
    }

    public async Task<List<ColheitaReturnDto>> GetAllColheita()
    {
        var result = await _colheitaRepository.GetAll();

        return result.Adapt<List<ColheitaReturnDto>>();
    }

    public async Task<List<ComercializacaoReturnDto>> GetAllComercializacao()
    {
        var result = await _comercializacaoRepository.GetAll();

        return result.Adapt<List<ComercializacaoReturnDto>>();
    }

    public async Task<List<ErvaDaninhaReturnDto>> GetAllErvaDaninha()
    {
        var result = await _ervaDaninhaRepository.GetAll();

        return result.Adapt<List<ErvaDaninhaReturnDto>>();
    }

    public async Task<List<FinalidadePodaReturnDto>> GetAllFinalidadePoda()
    {
        var result = await _finalidadePodaRepository.GetAll();

        return result.Adapt<List<FinalidadePodaReturnDto>>();
    }

    public async Task<List<IrrigacaoReturnDto>> GetAllIrrigacao()
    {
        var result = await _irrigacaoRepository.GetAll();

        return result.Adapt<List<IrrigacaoReturnDto>>();
    }

    public async Task<List<OperacaoAdubacaoReturnDto>> GetAllOperacaoAdubacao()
    {
        var result = await _operacaoAdubacaoRepository.GetAll();

        return result.Adapt<List<OperacaoAdubacaoReturnDto>>();
    }

    public async Task<List<PodaReturnDto>> GetAllPoda()
    {
        var result = await _podaRepository.GetAll();

        return result.Adapt<List<PodaReturnDto>>();
    }

    public async Task<List<PosColheitaReturnDto>> GetAllPosColheita()
    {
        var result = await _posColheitaRepository.GetAll();

        return result.Adapt<List<PosColheitaReturnDto>>();
    }

    public async Task<List<PragaDoencaReturnDto>> GetAllPragaDoenca()
    {
        var result = await _pragaDoencaRepository.GetAll();

        return result.Adapt<List<PragaDoencaReturnDto>>();
    }

    public async Task<List<ProducaoReturnDto>> GetAllProducao()
    {
        var result = await _producaoRepository.GetAll();

        return result.Adapt<List<ProducaoReturnDto>>();
    }

    public async Task<List<RendimentoReturnDto>> GetAllRendimento()
    {
        var result = await _rendimentoRepository.GetAll();

        return result.Adapt<List<RendimentoReturnDto>>();
    }

    public async Task<List<TipoCafeReturnDto>> GetAllTipoCafe()
    {
        var result = await _tipoCafeRepository.GetAll();

        return result.Adapt<List<TipoCafeReturnDto>>();
    }

    public async Task<List<TipoColheitaReturnDto>> GetAllTipoColheita()
    {
        var result = await _tipoColheitaRepository.GetAll();

        return result.Adapt<List<TipoColheitaReturnDto>>();
    }

    public async Task<List<TipoPodaReturnDto>> GetAllTipoPoda()
    {
        var result = await _tipoPodaRepository.GetAll();

        return result.Adapt<List<TipoPodaReturnDto>>();
    }

    public async Task<List<TipoPosColheitaReturnDto>> GetAllTipoPosColheita()
    {
        var result = await _tipoPosColheitaRepository.GetAll();

        return result.Adapt<List<TipoPosColheitaReturnDto>>();
    }

    /// <summary>
    /// Queries Entity directly so the safra, produto, operação and talhão navigations are loaded
    /// with the row and can be mapped into nested DTO fields. AsNoTracking keeps this read out of
    /// the shared Context's change tracker. The DatExclusao == null test makes a soft-deleted row
    /// look absent: an id whose row has DatExclusao set gives null from FirstOrDefaultAsync, just
    /// like an unknown id.
    /// </summary>
    public async Task<AdubacaoCorrecaoSoloReturnDto?> GetByIdAdubacaoCorrecaoSolo(Guid id)
    {
        var result = await _adubacaoCorrecaoSoloRepository.Entity
            .Include(x => x.CodSafraNavigation)
            .Include(x => x.CodProdutoNavigation)
            .Include(x => x.CodOperacaoNavigation)
            .Include(x => x.CodTalhaoNavigation)
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

        return result.Adapt<AdubacaoCorrecaoSoloReturnDto?>();
    }

    /// <summary>
    /// Goes through the repository's GetById. This method adds no Include and no DatExclusao test
    /// of its own, so related data and soft-delete handling are whatever GetById provides.
    /// </summary>
    public async Task<CafeProcessamentoReturnDto?> GetByIdCafeProcessamento(Guid id)
    {
        var result = await _cafeProcessamentoRepository.GetById(id);

        return result.Adapt<CafeProcessamentoReturnDto?>();
    }

    public async Task<CafeSecagemReturnDto?> GetByIdCafeSecagem(Guid id)
    {
        var result = await _cafeSecagemRepository.GetById(id);

        return result.Adapt<CafeSecagemReturnDto?>();
    }

    /// <summary>
    /// Same filtered lookup as GetByIdAdubacaoCorrecaoSolo, loading the safra, talhão and tipo de
    /// colheita navigations.
    /// </summary>
    public async Task<ColheitaReturnDto?> GetByIdColheita(Guid id)
    {
        var result = await _colheitaRepository.Entity
            .Include(x => x.CodSafraNavigation)
            .Include(x => x.CodTalhaoNavigation)
            .Include(x => x.CodTipoColheitaNavigation)
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

        return result.Adapt<ColheitaReturnDto?>();
    }

    /// <summary>
    /// Loads safra, talhão and tipo de café. A row with DatExclusao set is reported as not found.
    /// </summary>
    public async Task<ComercializacaoReturnDto?> GetByIdComercializacao(Guid id)
    {
        var result = await _comercializacaoRepository.Entity
            .Include(x => x.CodSafraNavigation)
            .Include(x => x.CodTalhaoNavigation)
            .Include(x => x.CodTipoCafeNavigation)
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

        return result.Adapt<ComercializacaoReturnDto?>();
    }

    /// <summary>
    /// Loads safra, talhão and produto, and excludes soft-deleted rows.
    /// </summary>
    public async Task<ErvaDaninhaReturnDto?> GetByIdErvaDaninha(Guid id)
    {
        var result = await _ervaDaninhaRepository.Entity
            .Include(x => x.CodSafraNavigation)
            .Include(x => x.CodTalhaoNavigation)
            .Include(x => x.CodProdutoNavigation)
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

        return result.Adapt<ErvaDaninhaReturnDto?>();
    }

    /// <summary>
    /// Repository lookup, with no navigation or soft-delete filter added here.
    /// </summary>
    public async Task<FinalidadePodaReturnDto?> GetByIdFinalidadePoda(Guid id)
    {
        var result = await _finalidadePodaRepository.GetById(id);

        return result.Adapt<FinalidadePodaReturnDto?>();
    }

    /// <summary>
    /// Also loads CodTipoIrrigacaoNavigation, a related type that has no repository of its own in
    /// this class.
    /// </summary>
    public async Task<IrrigacaoReturnDto?> GetByIdIrrigacao(Guid id)
    {
        var result = await _irrigacaoRepository.Entity
            .Include(x => x.CodSafraNavigation)
            .Include(x => x.CodTalhaoNavigation)
            .Include(x => x.CodTipoIrrigacaoNavigation)
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

        return result.Adapt<IrrigacaoReturnDto?>();
    }

    public async Task<OperacaoAdubacaoReturnDto?> GetByIdOperacaoAdubacao(Guid id)
    {
        var result = await _operacaoAdubacaoRepository.GetById(id);

        return result.Adapt<OperacaoAdubacaoReturnDto?>();
    }

    /// <summary>
    /// The only by-id lookup here that loads tipo de poda and finalidade de poda together with
    /// safra and talhão.
    /// </summary>
    public async Task<PodaReturnDto?> GetByIdPoda(Guid id)
    {
        var result = await _podaRepository.Entity
            .Include(x => x.CodSafraNavigation)
            .Include(x => x.CodTalhaoNavigation)
            .Include(x => x.CodTipoPodaNavigation)
            .Include(x => x.CodFinalidadePodaNavigation)
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

        return result.Adapt<PodaReturnDto?>();
    }

    /// <summary>
    /// Loads four navigations: safra, talhão, secagem and processamento.
    /// </summary>
    public async Task<PosColheitaReturnDto?> GetByIdPosColheita(Guid id)
    {
        var result = await _posColheitaRepository.Entity
            .Include(x => x.CodSafraNavigation)
            .Include(x => x.CodTalhaoNavigation)
            .Include(x => x.CodSecagemNavigation)
            .Include(x => x.CodProcessamentoNavigation)
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

        return result.Adapt<PosColheitaReturnDto?>();
    }

    /// <summary>
    /// Same shape as GetByIdErvaDaninha: safra, talhão and produto.
    /// </summary>
    public async Task<PragaDoencaReturnDto?> GetByIdPragaDoenca(Guid id)
    {
        var result = await _pragaDoencaRepository.Entity
            .Include(x => x.CodSafraNavigation)
            .Include(x => x.CodTalhaoNavigation)
            .Include(x => x.CodProdutoNavigation)
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

        return result.Adapt<PragaDoencaReturnDto?>();
    }

    /// <summary>
    /// Only the safra and talhão navigations are loaded.
    /// </summary>
    public async Task<ProducaoReturnDto?> GetByIdProducao(Guid id)
    {
        var result = await _producaoRepository.Entity
            .Include(x => x.CodSafraNavigation)
            .Include(x => x.CodTalhaoNavigation)
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

        return result.Adapt<ProducaoReturnDto?>();
    }

    /// <summary>
    /// Like GetByIdProducao, loads only safra and talhão.
    /// </summary>
    public async Task<RendimentoReturnDto?> GetByIdRendimento(Guid id)
    {
        var result = await _rendimentoRepository.Entity
            .Include(x => x.CodSafraNavigation)
            .Include(x => x.CodTalhaoNavigation)
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.RowId == id && x.DatExclusao == null);

        return result.Adapt<RendimentoReturnDto?>();
    }

    public async Task<TipoCafeReturnDto?> GetByIdTipoCafe(Guid id)
    {
        var result = await _tipoCafeRepository.GetById(id);

        return result.Adapt<TipoCafeReturnDto?>();
    }

    public async Task<TipoColheitaReturnDto?> GetByIdTipoColheita(Guid id)
    {
        var result = await _tipoColheitaRepository.GetById(id);

        return result.Adapt<TipoColheitaReturnDto?>();
    }

    public async Task<TipoPodaReturnDto?> GetByIdTipoPoda(Guid id)
    {
        var result = await _tipoPodaRepository.GetById(id);

        return result.Adapt<TipoPodaReturnDto?>();
    }

    public async Task<TipoPosColheitaReturnDto?> GetByIdTipoPosColheita(Guid id)
    {
        var result = await _tipoPosColheitaRepository.GetById(id);

        return result.Adapt<TipoPosColheitaReturnDto?>();
    }

    /// <summary>
    /// Runs two queries in order. The first turns idPropTecnico into a property code. The second
    /// lists records of the given safra that have no DatExclusao and whose talhão's CodPropriedade
    /// equals that code. For example, if the PropriedadeTecnico row points at property P, and safra
    /// S has records on two talhões of P and on one talhão of another property, only the records on
    /// P's two talhões come back.
    /// </summary>
    public async Task<List<AdubacaoCorrecaoSoloReturnDto>> GetAdubacaoCorrecaoSoloPorSafra(Guid safra, Guid idPropTecnico, Guid idUser)
    {
        // PropriedadeTecnico has no repository of its own, so it is read through the same
        // Context's Set. Only its CodPropriedade is used afterwards.
        var propriedade = await _adubacaoCorrecaoSoloRepository.Context.Set<PropriedadeTecnico>()
            .AsNoTracking()
            .FirstOrDefaultAsync(w => w.RowId == idPropTecnico);

        // The Where on CodTalhaoNavigation.CodPropriedade becomes a join in SQL, and the Include
        // also puts the talhão object on each result so the mapping can read it.
        // propriedade.CodPropriedade is evaluated when the query runs and is sent as a parameter.
        var producao = await _adubacaoCorrecaoSoloRepository.Entity
            .Include(i => i.CodTalhaoNavigation)
            .AsNoTracking()
            .Where(w => w.CodSafra == safra && w.DatExclusao == null && w.CodTalhaoNavigation.CodPropriedade == propriedade.CodPropriedade)
            .ToListAsync();

        return producao.Adapt<List<AdubacaoCorrecaoSoloReturnDto>>();
    }

    /// <summary>
    /// Works as an upsert keyed on dto.RowId. The transaction is begun on the same Context that
    /// does the save, so the insert or update commits or rolls back as a unit. The using
    /// declaration disposes the transaction when the method exits, which rolls back anything not
    /// committed.
    /// </summary>
    public async Task<AdubacaoCorrecaoSoloReturnDto> CreateUpdateAdubacaoCorrecaoSolo(AdubacaoCorrecaoSoloReturnDto dto, Guid idUser)
    {
        using IDbContextTransaction transaction = await _adubacaoCorrecaoSoloRepository.Context.Database.BeginTransactionAsync();

        // The lookup only decides between insert and update. Rows with DatExclusao set are skipped
        // here, so a DTO whose RowId names a soft-deleted row is inserted as a new row with a new
        // RowId. AsNoTracking leaves the context with no instance of this row, so Update below can
        // attach the freshly mapped object; a tracked copy with the same key would make Update
        // throw.
        AdubacaoCorrecaoSolo? entity = await _adubacaoCorrecaoSoloRepository.Entity.AsNoTracking().FirstOrDefaultAsync(w => w.RowId == dto.RowId && w.DatExclusao == null);

        try
        {
            if (entity == null)
            {
                // New rows always get a fresh Guid, whatever RowId the DTO carried. They are
                // stamped with the inclusion time and user and marked active.
                entity = dto.Adapt<AdubacaoCorrecaoSolo>();
                entity.RowId = Guid.NewGuid();
                entity.DatInclusao = BrasiliaTime.Now;
                entity.CodUsuarioInclusao = idUser;
                entity.Ativo = true;
                // AddAsync only marks the entity as Added; nothing reaches the database until
                // SaveChangesAsync.
                await _adubacaoCorrecaoSoloRepository.Context.AddAsync(entity);
            }
            else
            {
                // The row loaded above is discarded and a new instance is mapped from the DTO.
                // Every mapped column therefore takes the DTO's value, and a column the DTO does
                // not carry gets the entity type's default rather than the stored value.
                entity = dto.Adapt<AdubacaoCorrecaoSolo>();

                entity.CodUsuarioAlteracao = idUser;
                entity.DatAlteracao = BrasiliaTime.Now;
                // Update attaches the instance as Modified, so SaveChangesAsync writes all of its
                // columns, not only those that changed.
                _adubacaoCorrecaoSoloRepository.Context.Update(entity);
            }

            // Saving comes before the commit: SaveChangesAsync runs inside the open transaction,
            // and CommitAsync then makes the write durable.
            await _adubacaoCorrecaoSoloRepository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            // Rolls back explicitly, then rethrows a plain Exception carrying only the original
            // message. Callers cannot see the original exception type, inner exception or stack
            // trace.
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        // Maps from the entity that was saved, so for an insert the returned DTO carries the newly
        // generated RowId and inclusion fields.
        return entity.Adapt<AdubacaoCorrecaoSoloReturnDto>();
    }

    /// <summary>
    /// The repository's Delete receives both the id and the user, and decides there how the row is
    /// removed or marked. No transaction is opened here, and any failure reaches the caller as a
    /// plain Exception with only the message.
    /// </summary>
    public async Task DeleteByIdAdubacaoCorrecaoSolo(Guid id, Guid idUser)
    {
        try
        {
            await _adubacaoCorrecaoSoloRepository.Delete(id, idUser);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// Same two-step filter as GetAdubacaoCorrecaoSoloPorSafra: resolve the property from
    /// idPropTecnico, then list this safra's PragaDoenca records without DatExclusao on that
    /// property's talhões.
    /// </summary>
    public async Task<List<PragaDoencaReturnDto>> GetPragasDoencasPorSafra(Guid safra, Guid idPropTecnico, Guid idUser)
    {
        var propriedade = await _pragaDoencaRepository.Context.Set<PropriedadeTecnico>()
            .AsNoTracking()
            .FirstOrDefaultAsync(w => w.RowId == idPropTecnico);

        var producao = await _pragaDoencaRepository.Entity
            .Include(i => i.CodTalhaoNavigation)
            .AsNoTracking()
            .Where(w => w.CodSafra == safra && w.DatExclusao == null && w.CodTalhaoNavigation.CodPropriedade == propriedade.CodPropriedade)
            .ToListAsync();

        return producao.Adapt<List<PragaDoencaReturnDto>>();
    }

    /// <summary>
    /// Despite its name, it also updates. It follows the same flow as
    /// CreateUpdateAdubacaoCorrecaoSolo: an existing live row with dto.RowId is overwritten with
    /// the DTO's values, and anything else becomes a new row with a fresh RowId.
    /// </summary>
    public async Task<PragaDoencaReturnDto> CreatePragasDoencas(PragaDoencaReturnDto dto, Guid idUser)
    {
        using IDbContextTransaction transaction = await _pragaDoencaRepository.Context.Database.BeginTransactionAsync();

        // This check runs before the try block, so a failure here skips the explicit rollback and
        // leaves disposal of the transaction to the using declaration.
        PragaDoenca? entity = await _pragaDoencaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(w => w.RowId == dto.RowId && w.DatExclusao == null);

        try
        {
            if (entity == null)
            {
                entity = dto.Adapt<PragaDoenca>();
                entity.RowId = Guid.NewGuid();
                entity.DatInclusao = BrasiliaTime.Now;
                entity.CodUsuarioInclusao = idUser;
                entity.Ativo = true;
                await _pragaDoencaRepository.Context.AddAsync(entity);
            }
            else
            {
                entity = dto.Adapt<PragaDoenca>();

                entity.CodUsuarioAlteracao = idUser;
                entity.DatAlteracao = BrasiliaTime.Now;
                _pragaDoencaRepository.Context.Update(entity);
            }

            await _pragaDoencaRepository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        return entity.Adapt<PragaDoencaReturnDto>();
    }

    /// <summary>
    /// Thin wrapper over the repository's Delete that rewraps errors as a plain Exception.
    /// </summary>
    public async Task DeleteByIdPragasDoencas(Guid id, Guid idUser)
    {
        try
        {
            await _pragaDoencaRepository.Delete(id, idUser);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// Lists this safra's ErvaDaninha records without DatExclusao on the talhões of the property
    /// resolved from idPropTecnico. Only the talhão navigation is loaded, unlike
    /// GetByIdErvaDaninha, which also loads safra and produto.
    /// </summary>
    public async Task<List<ErvaDaninhaReturnDto>> GetErvasDaninhasPorSafra(Guid safra, Guid idPropTecnico, Guid idUser)
    {
        var propriedade = await _ervaDaninhaRepository.Context.Set<PropriedadeTecnico>()
            .AsNoTracking()
            .FirstOrDefaultAsync(w => w.RowId == idPropTecnico);

        var producao = await _ervaDaninhaRepository.Entity
            .Include(i => i.CodTalhaoNavigation)
            .AsNoTracking()
            .Where(w => w.CodSafra == safra && w.DatExclusao == null && w.CodTalhaoNavigation.CodPropriedade == propriedade.CodPropriedade)
            .ToListAsync();

        return producao.Adapt<List<ErvaDaninhaReturnDto>>();
    }

    /// <summary>
    /// Upsert for ErvaDaninha in the same order: look up a live row, add or update, save, commit,
    /// and roll back and rewrap on failure.
    /// </summary>
    public async Task<ErvaDaninhaReturnDto> CreateUpdateErvasDaninhas(ErvaDaninhaReturnDto dto, Guid idUser)
    {
        using IDbContextTransaction transaction = await _ervaDaninhaRepository.Context.Database.BeginTransactionAsync();

        ErvaDaninha? entity = await _ervaDaninhaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(w => w.RowId == dto.RowId && w.DatExclusao == null);

        try
        {
            if (entity == null)
            {
                // A DTO whose RowId matches no live row lands here and is stored under a newly
                // generated RowId.
                entity = dto.Adapt<ErvaDaninha>();
                entity.RowId = Guid.NewGuid();
                entity.DatInclusao = BrasiliaTime.Now;
                entity.CodUsuarioInclusao = idUser;
                entity.Ativo = true;
                await _ervaDaninhaRepository.Context.AddAsync(entity);
            }
            else
            {
                // As in the other updates, stored values are not merged; the entity is rebuilt
                // from the DTO before Update.
                entity = dto.Adapt<ErvaDaninha>();

                entity.CodUsuarioAlteracao = idUser;
                entity.DatAlteracao = BrasiliaTime.Now;
                _ervaDaninhaRepository.Context.Update(entity);
            }

            await _ervaDaninhaRepository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        return entity.Adapt<ErvaDaninhaReturnDto>();
    }

    public async Task DeleteByIdErvasDaninhas(Guid id, Guid idUser)
    {
        try
        {
            await _ervaDaninhaRepository.Delete(id, idUser);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// Per-safra listing for Poda with only the talhão navigation included, so tipo and finalidade
    /// de poda are not loaded here, unlike in GetByIdPoda.
    /// </summary>
    public async Task<List<PodaReturnDto>> GetPodaPorSafra(Guid safra, Guid idPropTecnico, Guid idUser)
    {
        var propriedade = await _podaRepository.Context.Set<PropriedadeTecnico>()
            .AsNoTracking()
            .FirstOrDefaultAsync(w => w.RowId == idPropTecnico);

        var producao = await _podaRepository.Entity
            .Include(i => i.CodTalhaoNavigation)
            .AsNoTracking()
            .Where(w => w.CodSafra == safra && w.DatExclusao == null && w.CodTalhaoNavigation.CodPropriedade == propriedade.CodPropriedade)
            .ToListAsync();

        return producao.Adapt<List<PodaReturnDto>>();
    }

    /// <summary>
    /// Same upsert flow as the other create-or-update methods, using the Poda repository's Context
    /// for both the transaction and the save.
    /// </summary>
    public async Task<PodaReturnDto> CreateUpdatePoda(PodaReturnDto dto, Guid idUser)
    {
        using IDbContextTransaction transaction = await _podaRepository.Context.Database.BeginTransactionAsync();

        Poda? entity = await _podaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(w => w.RowId == dto.RowId && w.DatExclusao == null);

        try
        {
            if (entity == null)
            {
                entity = dto.Adapt<Poda>();
                entity.RowId = Guid.NewGuid();
                entity.DatInclusao = BrasiliaTime.Now;
                entity.CodUsuarioInclusao = idUser;
                entity.Ativo = true;
                await _podaRepository.Context.AddAsync(entity);
            }
            else
            {
                entity = dto.Adapt<Poda>();

                entity.CodUsuarioAlteracao = idUser;
                entity.DatAlteracao = BrasiliaTime.Now;
                _podaRepository.Context.Update(entity);
            }

            await _podaRepository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        return entity.Adapt<PodaReturnDto>();
    }

    /// <summary>
    /// Delegates to the Poda repository's Delete with the user id.
    /// </summary>
    public async Task DeleteByIdPoda(Guid id, Guid idUser)
    {
        try
        {
            await _podaRepository.Delete(id, idUser);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// Besides the talhão, this listing also loads the tipo de irrigação navigation on each record.
    /// </summary>
    public async Task<List<IrrigacaoReturnDto>> GetIrrigacaoPorSafra(Guid safra, Guid idPropTecnico, Guid idUser)
    {
        var propriedade = await _irrigacaoRepository.Context.Set<PropriedadeTecnico>()
            .AsNoTracking()
            .FirstOrDefaultAsync(w => w.RowId == idPropTecnico);

        var producao = await _irrigacaoRepository.Entity
            .Include(i => i.CodTalhaoNavigation)
            .Include(i => i.CodTipoIrrigacaoNavigation)
            .AsNoTracking()
            .Where(w => w.CodSafra == safra && w.DatExclusao == null && w.CodTalhaoNavigation.CodPropriedade == propriedade.CodPropriedade)
            .ToListAsync();

        return producao.Adapt<List<IrrigacaoReturnDto>>();
    }

    /// <summary>
    /// Upsert for Irrigacao. The row is new when no live record has dto.RowId; otherwise it is
    /// replaced from the DTO.
    /// </summary>
    public async Task<IrrigacaoReturnDto> CreateUpdateIrrigacao(IrrigacaoReturnDto dto, Guid idUser)
    {
        using IDbContextTransaction transaction = await _irrigacaoRepository.Context.Database.BeginTransactionAsync();

        Irrigacao? entity = await _irrigacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(w => w.RowId == dto.RowId && w.DatExclusao == null);

        try
        {
            if (entity == null)
            {
                entity = dto.Adapt<Irrigacao>();
                entity.RowId = Guid.NewGuid();
                entity.DatInclusao = BrasiliaTime.Now;
                entity.CodUsuarioInclusao = idUser;
                entity.Ativo = true;
                await _irrigacaoRepository.Context.AddAsync(entity);
            }
            else
            {
                entity = dto.Adapt<Irrigacao>();

                entity.CodUsuarioAlteracao = idUser;
                entity.DatAlteracao = BrasiliaTime.Now;
                _irrigacaoRepository.Context.Update(entity);
            }

            // Both the save and the commit must succeed for the change to stay; an exception from
            // either sends control to the rollback below.
            await _irrigacaoRepository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        return entity.Adapt<IrrigacaoReturnDto>();
    }

    public async Task DeleteByIdIrrigacao(Guid id, Guid idUser)
    {
        try
        {
            await _irrigacaoRepository.Delete(id, idUser);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// Loads the talhão and, through it, the talhão's TalhaoCulturas collection, so each listed
    /// Producao carries the crops of its talhão for the mapping.
    /// </summary>
    public async Task<List<ProducaoReturnDto>> GetProducaoPorSafra(Guid safra, Guid idPropTecnico, Guid idUser)
    {
        var propriedade = await _producaoRepository.Context.Set<PropriedadeTecnico>()
            .AsNoTracking()
            .FirstOrDefaultAsync(w => w.RowId == idPropTecnico);

        // The second Include extends the first path, making EF load the collection as well as the
        // talhão itself.
        var producao = await _producaoRepository.Entity
            .Include(i => i.CodTalhaoNavigation)
            .Include(i => i.CodTalhaoNavigation.TalhaoCulturas)
            .AsNoTracking()
            .Where(w => w.CodSafra == safra && w.DatExclusao == null && w.CodTalhaoNavigation.CodPropriedade == propriedade.CodPropriedade)
            .ToListAsync();

        return producao.Adapt<List<ProducaoReturnDto>>();
    }

    /// <summary>
    /// Same upsert flow for Producao: an insert stamps the inclusion fields and sets Ativo, while
    /// an update stamps the alteration fields.
    /// </summary>
    public async Task<ProducaoReturnDto> CreateUpdateProducao(ProducaoReturnDto dto, Guid idUser)
    {
        using IDbContextTransaction transaction = await _producaoRepository.Context.Database.BeginTransactionAsync();

        Producao? entity = await _producaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(w => w.RowId == dto.RowId && w.DatExclusao == null);

        try
        {
            if (entity == null)
            {
                entity = dto.Adapt<Producao>();
                entity.RowId = Guid.NewGuid();
                entity.DatInclusao = BrasiliaTime.Now;
                entity.CodUsuarioInclusao = idUser;
                entity.Ativo = true;
                await _producaoRepository.Context.AddAsync(entity);
            }
            else
            {
                entity = dto.Adapt<Producao>();

                entity.CodUsuarioAlteracao = idUser;
                entity.DatAlteracao = BrasiliaTime.Now;
                _producaoRepository.Context.Update(entity);
            }

            await _producaoRepository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        return entity.Adapt<ProducaoReturnDto>();
    }

    /// <summary>
    /// Repository Delete with the user id; errors are rewrapped as a plain Exception.
    /// </summary>
    public async Task DeleteByIdProducao(Guid id, Guid idUser)
    {
        try
        {
            await _producaoRepository.Delete(id, idUser);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// Per-safra listing of Colheita rows without DatExclusao on the resolved property's talhões;
    /// only the talhão navigation is included.
    /// </summary>
    public async Task<List<ColheitaReturnDto>> GetColheitaPorSafra(Guid safra, Guid idPropTecnico, Guid idUser)
    {
        var propriedade = await _colheitaRepository.Context.Set<PropriedadeTecnico>()
            .AsNoTracking()
            .FirstOrDefaultAsync(w => w.RowId == idPropTecnico);

        var producao = await _colheitaRepository.Entity
            .Include(i => i.CodTalhaoNavigation)
            .AsNoTracking()
            .Where(w => w.CodSafra == safra && w.DatExclusao == null && w.CodTalhaoNavigation.CodPropriedade == propriedade.CodPropriedade)
            .ToListAsync();

        return producao.Adapt<List<ColheitaReturnDto>>();
    }

    /// <summary>
    /// Upsert for Colheita, following the same insert-or-update, save, commit order.
    /// </summary>
    public async Task<ColheitaReturnDto> CreateUpdateColheita(ColheitaReturnDto dto, Guid idUser)
    {
        using IDbContextTransaction transaction = await _colheitaRepository.Context.Database.BeginTransactionAsync();

        Colheita? entity = await _colheitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(w => w.RowId == dto.RowId && w.DatExclusao == null);

        try
        {
            if (entity == null)
            {
                entity = dto.Adapt<Colheita>();
                entity.RowId = Guid.NewGuid();
                entity.DatInclusao = BrasiliaTime.Now;
                entity.CodUsuarioInclusao = idUser;
                entity.Ativo = true;
                await _colheitaRepository.Context.AddAsync(entity);
            }
            else
            {
                entity = dto.Adapt<Colheita>();

                entity.CodUsuarioAlteracao = idUser;
                entity.DatAlteracao = BrasiliaTime.Now;
                _colheitaRepository.Context.Update(entity);
            }

            await _colheitaRepository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        return entity.Adapt<ColheitaReturnDto>();
    }

    public async Task DeleteByIdColheita(Guid id, Guid idUser)
    {
        try
        {
            await _colheitaRepository.Delete(id, idUser);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// Per-safra listing of PosColheita rows without DatExclusao. Only the talhão is included here;
    /// secagem and processamento are not.
    /// </summary>
    public async Task<List<PosColheitaReturnDto>> GetPosColheitaPorSafra(Guid safra, Guid idPropTecnico, Guid idUser)
    {
        var propriedade = await _posColheitaRepository.Context.Set<PropriedadeTecnico>()
            .AsNoTracking()
            .FirstOrDefaultAsync(w => w.RowId == idPropTecnico);

        var producao = await _posColheitaRepository.Entity
            .Include(i => i.CodTalhaoNavigation)
            .AsNoTracking()
            .Where(w => w.CodSafra == safra && w.DatExclusao == null && w.CodTalhaoNavigation.CodPropriedade == propriedade.CodPropriedade)
            .ToListAsync();

        return producao.Adapt<List<PosColheitaReturnDto>>();
    }

    /// <summary>
    /// Upsert for PosColheita. The returned DTO is mapped from the saved entity, so a new row's
    /// generated RowId is visible to the caller.
    /// </summary>
    public async Task<PosColheitaReturnDto> CreateUpdatePosColheita(PosColheitaReturnDto dto, Guid idUser)
    {
        using IDbContextTransaction transaction = await _posColheitaRepository.Context.Database.BeginTransactionAsync();

        PosColheita? entity = await _posColheitaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(w => w.RowId == dto.RowId && w.DatExclusao == null);

        try
        {
            if (entity == null)
            {
                entity = dto.Adapt<PosColheita>();
                entity.RowId = Guid.NewGuid();
                entity.DatInclusao = BrasiliaTime.Now;
                entity.CodUsuarioInclusao = idUser;
                entity.Ativo = true;
                await _posColheitaRepository.Context.AddAsync(entity);
            }
            else
            {
                entity = dto.Adapt<PosColheita>();

                entity.CodUsuarioAlteracao = idUser;
                entity.DatAlteracao = BrasiliaTime.Now;
                _posColheitaRepository.Context.Update(entity);
            }

            await _posColheitaRepository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        return entity.Adapt<PosColheitaReturnDto>();
    }

    /// <summary>
    /// Repository Delete for PosColheita; errors are rewrapped.
    /// </summary>
    public async Task DeleteByIdPosColheita(Guid id, Guid idUser)
    {
        try
        {
            await _posColheitaRepository.Delete(id, idUser);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// Per-safra listing for Rendimento, with the same property resolution and DatExclusao filter
    /// as the other listings.
    /// </summary>
    public async Task<List<RendimentoReturnDto>> GetRendimentoPorSafra(Guid safra, Guid idPropTecnico, Guid idUser)
    {
        var propriedade = await _rendimentoRepository.Context.Set<PropriedadeTecnico>()
            .AsNoTracking()
            .FirstOrDefaultAsync(w => w.RowId == idPropTecnico);

        var producao = await _rendimentoRepository.Entity
            .Include(i => i.CodTalhaoNavigation)
            .AsNoTracking()
            .Where(w => w.CodSafra == safra && w.DatExclusao == null && w.CodTalhaoNavigation.CodPropriedade == propriedade.CodPropriedade)
            .ToListAsync();

        return producao.Adapt<List<RendimentoReturnDto>>();
    }

    /// <summary>
    /// Upsert for Rendimento, with the same structure as the other create-or-update methods.
    /// </summary>
    public async Task<RendimentoReturnDto> CreateUpdateRendimento(RendimentoReturnDto dto, Guid idUser)
    {
        using IDbContextTransaction transaction = await _rendimentoRepository.Context.Database.BeginTransactionAsync();

        Rendimento? entity = await _rendimentoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(w => w.RowId == dto.RowId && w.DatExclusao == null);

        try
        {
            if (entity == null)
            {
                entity = dto.Adapt<Rendimento>();
                entity.RowId = Guid.NewGuid();
                entity.DatInclusao = BrasiliaTime.Now;
                entity.CodUsuarioInclusao = idUser;
                entity.Ativo = true;
                await _rendimentoRepository.Context.AddAsync(entity);
            }
            else
            {
                entity = dto.Adapt<Rendimento>();

                entity.CodUsuarioAlteracao = idUser;
                entity.DatAlteracao = BrasiliaTime.Now;
                _rendimentoRepository.Context.Update(entity);
            }

            await _rendimentoRepository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        return entity.Adapt<RendimentoReturnDto>();
    }

    /// <summary>
    /// Repository Delete for Rendimento with the user id; errors reach the caller as a plain
    /// Exception.
    /// </summary>
    public async Task DeleteByIdRendimento(Guid id, Guid idUser)
    {
        try
        {
            await _rendimentoRepository.Delete(id, idUser);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }
}
