/*
 * Manages breeding-coverage records (CorteCobertura) that tie a beef-cattle lot to a mating
 * season: it inserts or updates one record inside a transaction, lists lots of a property, lists
 * the coverage rows for a season, soft-deletes through the repository and lists all records of a
 * property. GetCoberturasPorEstacaoMonta builds on GetLotePorCategoria, and both season and full
 * listings first pass the incoming property id through the repository's GetPropriedadeTecnicoId.
 * Reads use AsNoTracking, so updates must re-attach entities explicitly.
 */
using Mapster;
using SolvoRa.Application.Dtos.CoberturaCorte;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

internal class CoberturaCorteService : ICoberturaCorteService
{
    /// <summary>
    /// Its Context and Entity also serve queries on other entity sets, such as the CorteLote set
    /// read in GetLotePorCategoria.
    /// </summary>
    private readonly IRepository<CorteCobertura> _repository;
    private IRepository<CorteLote> _corteLoterepository;
    private IRepository<CorteEstacaoMonta> _corteEstacaoMontarepository;

    public CoberturaCorteService(IRepository<CorteCobertura> repository, IRepository<CorteLote> corteLoterepository, IRepository<CorteEstacaoMonta> corteEstacaoMontarepository)
    {
        _repository = repository;
        _corteLoterepository = corteLoterepository;
        _corteEstacaoMontarepository = corteEstacaoMontarepository;
    }

    /// <summary>
    /// Upsert keyed by id: a matching active record is updated, otherwise a new one is inserted
    /// whose key is taken from dto.RowId rather than from id. The dto is returned as received.
    /// </summary>
    public async Task<CreateCoberturaCorteDto> CreateCoberturaCorte(Guid id, CreateCoberturaCorteDto dto)
    {
        using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            // Soft-deleted rows (DatExclusao set) count as missing, so an id that points at a
            // deleted record leads to a fresh insert.
            var register = await _repository.Entity.AsNoTracking().Where(w => w.RowId == id && w.DatExclusao == null).FirstOrDefaultAsync();

            if (register == null)
            {
                // Nullable flags are stored as plain booleans: null and false both become false,
                // and only true stays true.
                var entity = new CorteCobertura
                {
                    RowId = dto.RowId,
                    CodCorteLote = dto.CodCorteLote,
                    CodCorteEstacaoMonta = dto.CodCorteEstacaoMonta,
                    NuQtdVacasCobertas = dto.NuQtdVacasCobertas,
                    NuQtdReprodutores = dto.NuQtdReprodutores,
                    NuQtdVacasPrenhe = dto.NuQtdVacasPrenhe,
                    FlgIa = dto.FlgIa == true ? true : false,
                    FlgIatf = dto.FlgIatf == true ? true : false,
                    FlgMontaNatural = dto.FlgMontaNatural == true ? true : false,
                    DatInicio = dto.DatInicio,
                    DatFim = dto.DatFim,
                    DatDiagnostico = dto.DatDiagnostico,
                    DatInclusao = DateTime.Now,
                    CodUsuarioInclusao = dto.User,
                    DatAlteracao = DateTime.Now,
                    CodUsuarioAlteracao = dto.User,
                    Ativo = true
                };

                await _repository.Context.AddAsync(entity);
            }
            else
            {
                // The update leaves CodCorteEstacaoMonta, the inclusion audit fields and Ativo as
                // they were; only lot, counts, flags, dates and the change audit are overwritten.
                register.CodCorteLote = dto.CodCorteLote;
                register.NuQtdVacasCobertas = dto.NuQtdVacasCobertas;
                register.NuQtdReprodutores = dto.NuQtdReprodutores;
                register.NuQtdVacasPrenhe = dto.NuQtdVacasPrenhe;
                register.FlgIa = dto.FlgIa == null ? false : dto.FlgIa;
                register.FlgIatf = dto.FlgIatf == null ? false : dto.FlgIatf;
                register.FlgMontaNatural = dto.FlgMontaNatural == null ? false : dto.FlgMontaNatural;
                register.DatInicio = dto.DatInicio;
                register.DatFim = dto.DatFim;
                register.DatDiagnostico = dto.DatDiagnostico;
                register.DatAlteracao = DateTime.Now;
                register.CodUsuarioAlteracao = dto.User;

                // The record was read without tracking, so Update attaches it and marks every
                // property modified for the save below.
                _repository.Context.Update(register);
            }

            await _repository.Context.SaveChangesAsync();

            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            // Callers receive a plain Exception that carries only the original message.
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        return dto;
    }

    /// <summary>
    /// Lots that are not deactivated or deleted, belong to the property and have a non-deleted
    /// category are loaded from the database; the category and date filters then run in memory. A
    /// null categorias skips the category filter, while an empty array leaves no lots.
    /// </summary>
    public async Task<List<CorteLote>> GetLotePorCategoria(Guid codPropriedade, Guid[] categorias, DateTime? datReferencia = null)
    {
        var listLote = await _repository.Context.Set<CorteLote>().AsNoTracking().Include(i => i.CodCorteAnimalCategoriaNavigation)
                .Where(w => w.DatDesativacao == null && w.CodPropriedade == codPropriedade && w.DatExclusao == null && w.CodCorteAnimalCategoriaNavigation.DatExclusao == null).ToListAsync();
        
        if (categorias != null)
        {            
            listLote = listLote.AsEnumerable().Where(w => categorias.Contains(w.CodCorteAnimalCategoria)).ToList();
        }

        if (datReferencia != null)
        {
            // A lot with no activation date always passes; with datReferencia 2024-03-01, a lot
            // activated on 2024-02-10 is kept and one activated on 2024-03-05 is dropped.
            listLote = listLote.Where(w => (w.DatAtivacao <= datReferencia || w.DatAtivacao == null)).ToList();
        }

        return listLote;
    }

    /// <summary>
    /// Returns the season's existing coverage rows first, followed, unless isDiagnostico is true,
    /// by one blank row for each lot that has no coverage yet. With lots A, B and C and a coverage
    /// only for A, the result is A's row plus blank rows for B and C, or only A's row in diagnostic
    /// mode.
    /// </summary>
    public async Task<List<CoberturaCorteDto>> GetCoberturasPorEstacaoMonta(Guid idPropriedade, Guid estacaoMontaRowId, Guid[] categorias, bool isDiagnostico)
    {
        var propriedadeId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        
        // Called with no reference date, so lots are not filtered by activation date.
        var listLote = GetLotePorCategoria(propriedadeId, categorias);

        var listLoteId = listLote.Result.Select(s => s.RowId).ToList();
        
         // Only coverage rows for the lots returned above and for this season are loaded, together
         // with each row's lot and category.
         var listCorteCobertura = _repository.Entity.AsNoTracking().Include(l => l.CodCorteLoteNavigation)
                .Include(l => l.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation)
                .Where(w => listLoteId.Contains(w.CodCorteLote) && w.DatExclusao == null && w.CodCorteEstacaoMonta == estacaoMontaRowId).ToList(); //busca a estação de monta e junta os registro de cobertura

        //Verifia se algum animal contido na lista do corte_lote já tem na lista de cobertura
        var listFilteredCorteCobertura = listLote.Result.AsEnumerable().Where(w => !listCorteCobertura.Any(w1 => w1.CodCorteLote == w.RowId)).ToList();

        var dto = new List<CoberturaCorteDto>();

        if (listCorteCobertura != null && listCorteCobertura.Count() > 0)
        {
            foreach (var itemlist in listCorteCobertura)
            {
                // The lot lookups always find a match, because the coverage rows were filtered by
                // ids taken from that same lot list.
                var obj = new CoberturaCorteDto
                {
                    RowId = itemlist.RowId,
                    CodCorteEstacaoMonta = estacaoMontaRowId,
                    CodCorteLote = itemlist.CodCorteLoteNavigation.RowId,
                    COD_CORTE_ANIMAL_CATEGORIA = itemlist.CodCorteLoteNavigation.CodCorteAnimalCategoria,
                    NM_CORTE_ANIMAL_CATEGORIA = itemlist.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation.NmCategoria,
                    QTD_ANIMAIS = listLote.Result.Find(f => f.RowId == itemlist.CodCorteLote).NuAnimais,
                    NM_CORTE_LOTE = listLote.Result.Find(f => f.RowId == itemlist.CodCorteLote).NmLote,
                    DAT_ULTIMO_DIAGNOSTICO = itemlist.DatDiagnostico,

                    // Dados da Cobertura
                    NuQtdVacasCobertas = itemlist.NuQtdVacasCobertas,
                    NuQtdReprodutores = itemlist.NuQtdReprodutores,
                    NuQtdVacasPrenhe = itemlist.NuQtdVacasPrenhe,
                    FlgIa = itemlist.FlgIa,
                    FlgIatf = itemlist.FlgIatf,
                    FlgMontaNatural = itemlist.FlgMontaNatural,
                    DatInicio = itemlist.DatInicio,
                    DatFim = itemlist.DatFim,
                    DatDiagnostico = itemlist.DatDiagnostico
                };
                dto.Add(obj);
            }
        }

        if (isDiagnostico == false)
        {
            foreach (var itemLote in listFilteredCorteCobertura)
            {
                // The new RowId exists only in this result; sending it back to
                // CreateCoberturaCorte finds no stored record and takes the insert branch.
                dto.Add(new CoberturaCorteDto
                {
                    RowId = Guid.NewGuid(),
                    CodCorteEstacaoMonta = estacaoMontaRowId,
                    CodCorteLote = itemLote.RowId,
                    COD_CORTE_ANIMAL_CATEGORIA = itemLote.CodCorteAnimalCategoriaNavigation.RowId,
                    NM_CORTE_ANIMAL_CATEGORIA = itemLote.CodCorteAnimalCategoriaNavigation.NmCategoria,
                    QTD_ANIMAIS = itemLote.NuAnimais,
                    NM_CORTE_LOTE = itemLote.NmLote
                    // Dados da Cobertura em branco para Para criar o registro novo.
                });
            }
        }

        return dto;
    }

    public async Task DeleteCoberturaCorte(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }

    public async Task<List<CoberturaCorteDto>> GetAllCoberturaCorte(Guid idPropriedade)
    {
        var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        // Records are matched by their lot's property, and soft-deleted ones are excluded.
        var lst = await _repository.Entity.AsNoTracking()
            .Where(w => w.CodCorteLoteNavigation.CodPropriedade == propriedadeTecnicoId && w.DatExclusao == null)
            .ToListAsync();
        // Mapster maps the entity list to DTOs by its configured or name-based rules.
        return lst.Adapt<List<CoberturaCorteDto>>();
    }
}
