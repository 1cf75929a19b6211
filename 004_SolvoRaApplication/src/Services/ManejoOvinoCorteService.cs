/*
 * Lists, creates, updates and deletes cut-sheep handling records through a generic repository that
 * exposes both the entity set and the underlying EF Core context. Each read first turns the given
 * property id into another id with GetPropriedadeTecnicoId and matches lots against that id,
 * skipping rows whose DatExclusao is set. The by-date listing merges saved records with unsaved
 * placeholder rows for active lots that have no record on that date, so the caller gets one row
 * per lot. Update inserts or modifies inside a transaction, while create adds the mapped entity
 * with audit fields.
 */
using SolvoRa.Application.Dtos.ManejoOvinoCorte;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

internal class ManejoOvinoCorteService : IManejoOvinoCorteService
{
    private readonly IRepository<OvCorteManejo> _repository;

    public ManejoOvinoCorteService(IRepository<OvCorteManejo> repository)
    {
        _repository = repository;
    }

    public async Task DeleteManejoOvinoCorte(Guid id, Guid userId)
    {
        await _repository.Delete(id, userId);
    }

    public async Task<List<ManejoOvinoCorteDto>> GetAllManejoOvinoCorte(Guid idPropriedade)
    {
        // Lots are filtered by this resolved id, not by idPropriedade itself.
        Guid propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

        // The includes feed the loop below: without ThenInclude the category navigation would be
        // null and the category-name copy would throw.
        List<OvCorteManejo> manejos = await _repository.Entity
                                                              .AsNoTracking()
                                                              .Include(i => i.CodCorteLoteNavigation)
                                                              .ThenInclude(z => z.CodCorteAnimalCategoriaNavigation)
                                                              .Include(i => i.CodCorteTipoManejoNavigation)
                                                              .Where(w => w.CodCorteLoteNavigation.CodPropriedade == propriedadeTecnicoId
                                                                          && w.DatExclusao == null)
                                                              .ToListAsync();

        // The names are copied onto flat properties so that Adapt can carry them into the DTO,
        // which has no navigations.
        foreach (OvCorteManejo x in manejos)
        {
            x.NM_CORTE_LOTE = x.CodCorteLoteNavigation.NmLote;
            x.NM_TP_MANEJO = x.CodCorteTipoManejoNavigation.NmTpManejo;
            x.NM_CORTE_ANIMAL_CATEGORIA = x.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation.NmCategoria;
        }

        return manejos.Adapt<List<ManejoOvinoCorteDto>>();
    }

    public async Task<List<DatesLancamentosDto>> GetManejoLancDates(Guid idPropriedade)
    {
        Guid dadTecnicoAtualId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

        // EF Core turns the interpolated Guid into a SQL parameter. The alias matches the DTO
        // property, and DISTINCT returns each date once however many lots have records on it.
        return await _repository.Context.Database.SqlQuery<DatesLancamentosDto>(
            $@"
                    SELECT DISTINCT
                            CM.DAT_MANEJO AS DAT_LANCAMENTO
                        FROM OV_CORTE_MANEJO CM 
                        INNER JOIN OV_CORTE_LOTE CL ON CL.ROWID = CM.COD_CORTE_LOTE
                        WHERE CL.COD_PROPRIEDADE = {dadTecnicoAtualId}
                        AND CL.DAT_EXCLUSAO IS NULL
                        AND CM.DAT_EXCLUSAO IS NULL").ToListAsync();
    }

    public async Task<List<ManejoOvinoCorteDto>> GetManejoOvinoCortePorDatManejo(Guid idPropriedade, DateTime datManejo, Guid? codTipoManejo)
    {
        Guid propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

        // This query is only composed here and runs when it is enumerated below. Unlike the record
        // query, it also drops deactivated lots.
        IQueryable<OvCorteLote> lotesQuery = _repository.Context.Set<OvCorteLote>()
                                                              .AsNoTracking()
                                                              .Include(i => i.CodCorteAnimalCategoriaNavigation)
                                                              .Where(w => w.CodPropriedade == propriedadeTecnicoId
                                                                          && w.DatExclusao == null
                                                                          && w.DatDesativacao == null);

        // Date matching is exact equality, so a time component must match too. A null
        // codTipoManejo disables the type filter.
        List<OvCorteManejo>? manejos = _repository.Entity
                                                .AsNoTracking()
                                                .Include(i => i.CodCorteLoteNavigation)
                                                .ThenInclude(z => z.CodCorteAnimalCategoriaNavigation)
                                                .Where(w => w.DatManejo == datManejo
                                                            && w.DatExclusao == null
                                                            && w.CodCorteLoteNavigation.DatExclusao == null
                                                            && w.CodCorteLoteNavigation.CodPropriedade == propriedadeTecnicoId
                                                            && (codTipoManejo == null || w.CodOvCorteTipoManejo == codTipoManejo))
                                                .ToList();

        // These ids become an IN list in the SQL for the remaining lots.
        IEnumerable<Guid> listIdLotesComLancamento = manejos.Select(s => s.CodOvCorteLote);

        // For example, with active lots A, B and C and a record for B on datManejo, this yields A
        // and C.
        IQueryable<OvCorteLote> lotesRestantes = lotesQuery.Where(w => !listIdLotesComLancamento.Contains(w.RowId));

        if (manejos != null && manejos.Count > 0)
        {
            foreach (OvCorteManejo manejo in manejos)
            {
                // Lot data is copied onto each saved record so that it has the same flat fields as
                // the placeholders added below.
                manejo.COD_CORTE_ANIMAL_CATEGORIA = manejo.CodCorteLoteNavigation.CodOvCorteAnimalCategoria;
                manejo.NM_CORTE_ANIMAL_CATEGORIA = manejo.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation.NmCategoria;
                manejo.QTD_ANIMAIS = manejo.CodCorteLoteNavigation.NuAnimais;
                manejo.NM_CORTE_LOTE = manejo.CodCorteLoteNavigation.NmLote;
            }
        }

        // Each placeholder gets a fresh RowId but no date or handling type and is not saved.
        // UpdateManejoOvinoCorte creates a record when GetById returns null for the id it is sent.
        // In the example the result is B's saved record followed by placeholders for A and C.
        foreach (OvCorteLote lote in lotesRestantes)
        {
            manejos?.Add(new OvCorteManejo
            {
                RowId = Guid.NewGuid(),
                CodOvCorteLote = lote.RowId,
                NM_CORTE_LOTE = lote.NmLote,
                QTD_ANIMAIS = lote.NuAnimais,
                COD_CORTE_ANIMAL_CATEGORIA = lote.CodOvCorteAnimalCategoria,
                NM_CORTE_ANIMAL_CATEGORIA = lote.CodCorteAnimalCategoriaNavigation.NmCategoria
            });
        }

        return manejos.Adapt<List<ManejoOvinoCorteDto>>();
    }

    public async Task<UpdateManejoOvinoCorteDto> UpdateManejoOvinoCorte(Guid id, UpdateManejoOvinoCorteDto dto)
    {
        // The route id must be non-empty and equal to the id in the body.
        if (id == Guid.Empty || id != dto.RowId) throw new Exception("Erro ao alterar ManejoOvinoCorte.");
        using Microsoft.EntityFrameworkCore.Storage.IDbContextTransaction transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            OvCorteManejo? existingEntity = await _repository.GetById(id);

            if (existingEntity != null)
            {
                existingEntity.Observacao = dto.OBSERVACAO;
                existingEntity.DatManejo = dto.DAT_MANEJO;
                existingEntity.NuQtdRealizada = dto.NU_QTD_REALIZADA;
                existingEntity.QTD_ANIMAIS = dto.QTD_ANIMAIS;

                // Only the observation, date, quantity done and animal count change; the lot, type
                // and category stay as stored.
                _repository.Entity.Update(existingEntity!);
            }
            else
            {
                // The insert branch keeps the caller's id as RowId and, unlike
                // CreateManejoOvinoCorte, sets no inclusion or alteration audit fields.
                existingEntity = new OvCorteManejo()
                {
                    Ativo = true,
                    RowId = id,
                    Observacao = dto.OBSERVACAO,
                    DatManejo = dto.DAT_MANEJO,
                    NuQtdRealizada = dto.NU_QTD_REALIZADA,
                    QTD_ANIMAIS = dto.QTD_ANIMAIS,
                    COD_CORTE_ANIMAL_CATEGORIA = dto.COD_CORTE_ANIMAL_CATEGORIA,
                    CodOvCorteLote = dto.COD_CORTE_LOTE,
                    CodOvCorteTipoManejo = dto.COD_CORTE_TIPO_MANEJO
                };

                await _repository.Context.AddAsync(existingEntity);
            }

            await _repository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            // After the rollback, the caller gets a plain Exception that carries only the original
            // message, not its type or stack trace.
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        // The input DTO is returned as received, not reloaded from the database.
        return dto;
    }

    public async Task<CreateManejoOvinoCorteDto> CreateManejoOvinoCorte(Guid idPropriedade, CreateManejoOvinoCorteDto dto)
    {
        var entity = dto.Adapt<OvCorteManejo>();
        // Mapster's mapping keeps any RowId sent by the client, and a new one is generated only
        // when it is empty.
        if (entity.RowId == Guid.Empty) entity.RowId = Guid.NewGuid();
        // Inclusion and alteration audit fields start with the same user and nearly the same
        // moment.
        entity.DatInclusao = BrasiliaTime.Now;
        entity.CodUsuarioInclusao = dto.User;
        entity.DatAlteracao = BrasiliaTime.Now;
        entity.CodUsuarioAlteracao = dto.User;
        entity.Ativo = true;
        await _repository.Context.AddAsync(entity);
        await _repository.Context.SaveChangesAsync();
        // A generated RowId is not written back, so the returned DTO does not show it.
        return dto;
    }
}
