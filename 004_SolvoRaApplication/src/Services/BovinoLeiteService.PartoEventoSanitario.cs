using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Application.Dtos.Animal;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Application.Dtos.Pisicultura;

namespace SolvoRa.Application.Services;

public partial class BovinoLeiteService : IBovinoLeiteService
{
    /// <summary>
    /// The route id must equal dto.RowId. When no calving with that id exists, a new one is
    /// inserted under the same id instead of failing.
    /// </summary>
    public async Task<PartoReturnDto> UpdateParto(Guid id, UpdatePartoDto dto, Guid userId)
    {
        if (id != dto.RowId)
            throw new Exception("Erro ao alterar o parto.");

        // COD_MAE is read with .Value before the transaction starts, so a missing mother throws
        // before anything is written. The mother is loaded here so her category can be updated
        // after the commit.
        Guid idMae = dto.COD_MAE.Value;
        AnimalReturnDto dadosMae = await GetByIdAnimal(idMae);

        using var transaction = await _partoRepository.Context.Database.BeginTransactionAsync();
        try
        {
            if (!dto.DAT_PARTO.HasValue)
                throw new Exception("Data do parto não pode ser nula!");

            // The entity is built from the DTO rather than loaded, so every mapped column is
            // overwritten. The fields set below restore what the DTO cannot carry.
            var entity = dto.Adapt<Parto>();
            var m = await _partoRepository.GetById(id);
            if (m != null)
            {
                entity.DatParto = dto.DAT_PARTO.Value;
                entity.DatAlteracao = BrasiliaTime.Now;
                entity.CodUsuarioAlteracao = userId;
                entity.CodMae = dto.COD_MAE.Value;
                // Clearing the exclusion fields means saving a calving also brings back a
                // soft-deleted row with this id.
                entity.DatExclusao = null;
                entity.CodUsuarioExclusao = null;
                // The inclusion audit fields are copied from the stored row so an update never
                // changes who created the record or when.
                entity.CodUsuarioInclusao = m.CodUsuarioInclusao;
                entity.DatInclusao = m.DatInclusao;
                _partoRepository.Entity.Update(entity);
            }
            else
            {
                entity = dto.Adapt<Parto>();
                // The row is inserted under the id the caller sent, so later reads by id find it.
                entity.RowId = dto.RowId;
                entity.CodUsuarioInclusao = userId;
                entity.DatInclusao = BrasiliaTime.Now;

                await _partoRepository.Entity.AddAsync(entity);
            }

            _partoRepository.Context.SaveChanges();
            await _partoRepository.Context.SaveChangesAsync();

            await transaction.CommitAsync();

            // This runs after the commit, in its own transaction. If it throws, the calving stays
            // saved and the caller still gets the exception. The mother becomes F_PL_LACTANTE on
            // every save, new or updated.
            await UpdateCategoriaAnimal(dadosMae.RowId, CategoriaAnimal.F_PL_LACTANTE, userId);
        }
        catch (Exception ex)
        {
            if (_partoRepository.Context.Database.CurrentTransaction != null) await transaction.RollbackAsync();
            // Callers receive a plain Exception that carries only the original message.
            throw new Exception(ex.Message);
        }

        // The calving is read back after saving, so the caller gets the stored state rather than
        // the DTO.
        return await GetByIdParto(id);
    }

    /// <summary>
    /// Deletes the calving and the live animals born from it.
    /// </summary>
    public async Task DeleteParto(Guid id, Guid userId)
    {
        // The offspring are removed first, one call each and outside the transaction below. They
        // stay deleted even if removing the calving then fails.
        var animais = _animalRepository.Entity.AsNoTracking().Where(w => w.CodParto == id && w.DatExclusao == null).ToList();

        if (animais != null && animais.Count > 0)
        {
            foreach (var item in animais)
            {
                await DeleteAnimal(item.RowId, userId);
            }
        }

        using var transaction = await _partoRepository.Context.Database.BeginTransactionAsync();
        try
        {
            // A missing calving throws inside the try, so the rollback runs before the error
            // reaches the caller.
            var entity = await _partoRepository.Entity.Include(i => i.Animals).FirstOrDefaultAsync(x => x.RowId == id) ?? throw new Exception("Parto não encontrado.");
            // This removes the row outright, while other deletes in this service go through the
            // repository's Delete with the user id.
            _partoRepository.Context.Remove(entity);
            await _partoRepository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// Sets an animal's category and stamps the change with the user and time. It runs in its own
    /// transaction, separate from any caller's.
    /// </summary>
    private async Task UpdateCategoriaAnimal(Guid id, Guid novaCategoria, Guid userId)
    {
        using var transaction = await _animalRepository.Context.Database.BeginTransactionAsync();
        try
        {
            var entity = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == id) ?? throw new Exception("Animal não encontrado.");
            entity.CodCategoriaAnimal = novaCategoria;
            entity.DatAlteracao = BrasiliaTime.Now;
            entity.CodUsuarioAlteracao = userId;
            _animalRepository.Context.Update(entity);

            _animalRepository.Context.SaveChanges();
            await _animalRepository.Context.SaveChangesAsync();

            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// Moves every listed animal to the production lot whose id is dto.RowId. One unknown animal id
    /// throws and rolls back the whole move, so either all animals move or none do.
    /// </summary>
    public async Task<bool> MoverAnimais(MoverAnimaisDto dto, Guid userId)
    {
        using var transaction = await _animalRepository.Context.Database.BeginTransactionAsync();
        try
        {
            foreach (var item in dto.ANIMAIS)
            {
                var entity = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == item) ?? throw new Exception("Animal não encontrado.");
                entity.CodLoteProducao = dto.RowId;
                entity.DatAlteracao = BrasiliaTime.Now;
                entity.CodUsuarioAlteracao = userId;
                _animalRepository.Context.Update(entity);
            }

            _animalRepository.Context.SaveChanges();
            await _animalRepository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
        return true;
    }

    public async Task<List<DatesLancamentosDto>> GetControleLeiteiroLancDates(Guid idPropriedade)
    {
        // Records are matched on the technician-side property id, not on the id the caller passed.
        Guid idPropriedadeTecnico = await _coberturaRepository.GetPropriedadeTecnicoId(idPropriedade);

        // SqlQuery turns the interpolated value into a SQL parameter. DISTINCT gives each milking
        // date once, however many animals were recorded on it. Records of soft-deleted animals are
        // left out.
        var retLancamentos = await _animalRepository.Context.Database
        .SqlQuery<DatesLancamentosDto>($@"SELECT DISTINCT
	                    CL.DAT_ORDENHA AS DAT_LANCAMENTO
                    FROM CONTROLE_LEITEIRO CL
                    INNER JOIN ANIMAL A ON A.ROWID = CL.COD_ANIMAL
                    WHERE A.COD_PROPRIEDADE = {idPropriedadeTecnico}
                    AND A.DAT_EXCLUSAO IS NULL
                    AND CL.DAT_EXCLUSAO IS NULL")
        .ToListAsync();

        return retLancamentos;
    }

    public async Task DeleteControleLeiteiro(Guid id, Guid userId)
    {
        try
        {
            await _controleLeiteiroRepository.Delete(id, userId);
        }
        catch (Exception e)
        {
            throw new Exception(e.Message);
        }
    }

    /// <summary>
    /// The DTO is returned as received, so the new row's generated values are not passed back.
    /// </summary>
    public async Task<CreateTipoEventoSanitarioDto> CreateTipoEventoSanitario(CreateTipoEventoSanitarioDto dto, Guid idPropriedade)
    {
        var entity = dto.Adapt<TipoEventoSanitario>();
        // On creation, the "changed by" user is set to the creator as well.
        entity.CodUsuarioAlteracao = entity.CodUsuarioInclusao = dto.User;
        // The event type is stored under the technician-side property id resolved from the id
        // passed in.
        entity.CodPropriedade = await _tipoEventoSanitarioRepository.GetPropriedadeTecnicoId(idPropriedade);

        using var transaction = await _tipoEventoSanitarioRepository.Context.Database.BeginTransactionAsync();
        try
        {
            await _tipoEventoSanitarioRepository.Context.AddAsync(entity);
            await _tipoEventoSanitarioRepository.Context.SaveChangesAsync();

            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
        return dto;
    }

    public async Task<UpdateTipoEventoSanitarioDto> UpdateTipoEventoSanitario(Guid id, UpdateTipoEventoSanitarioDto dto)
    {
        if (id != dto.RowId)
            throw new Exception("Erro ao alterar o parto.");

        using var transaction = await _tipoEventoSanitarioRepository.Context.Database.BeginTransactionAsync();
        try
        {
            var entity = await _tipoEventoSanitarioRepository.GetById(id);
            // When the id is not found, nothing is written and no commit happens. The DTO is still
            // returned as if the update succeeded.
            if (entity != null)
            {
                entity.DscTipoEventoSanitario = dto.DSC_TIPO_EVENTO_SANITARIO;
                entity.DatAlteracao = BrasiliaTime.Now;
                entity.CodUsuarioAlteracao = dto.User;
                _tipoEventoSanitarioRepository.Entity.Update(entity);

                _tipoEventoSanitarioRepository.Context.SaveChanges();
                await _tipoEventoSanitarioRepository.Context.SaveChangesAsync();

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

    public async Task DeleteTipoEventoSanitario(Guid id, Guid userId)
    {
        await _tipoEventoSanitarioRepository.Delete(id, userId);
    }

    public async Task<List<AnimalReturnDto>> GetAllAnimais(Guid idPropriedade)
    {
        var idPropriedadeTecnico = await _animalRepository.GetPropriedadeTecnicoId(idPropriedade);

        var list = _animalRepository.Entity.AsNoTracking().Where(w => w.DatExclusao == null);
        // When no technician property is resolved (Guid.Empty), the property filter is skipped and
        // live animals from every property are listed.
        if (idPropriedadeTecnico != Guid.Empty)
            list = list.Where(w => w.CodPropriedade == idPropriedadeTecnico);

        var ret = list.Adapt<List<AnimalReturnDto>>();
        return ret;
    }

    public async Task<List<DatesLancamentosDto>> GetEvSanitarioLancDates(Guid idPropriedade)
    {
        Guid idPropriedadeTecnico = await _eventoSanitarioRepository.GetPropriedadeTecnicoId(idPropriedade);

        var retLancamentos = await _eventoSanitarioRepository.Context.Database
        .SqlQuery<DatesLancamentosDto>($@"
                    SELECT DISTINCT
	                    ES.DAT_EVENTO AS DAT_LANCAMENTO
                    FROM EVENTO_SANITARIO ES
                    INNER JOIN ANIMAL A ON A.ROWID = ES.COD_ANIMAL
                        WHERE A.COD_PROPRIEDADE = {idPropriedadeTecnico}
                    AND A.DAT_EXCLUSAO IS NULL
                    AND ES.DAT_EXCLUSAO IS NULL")
        .ToListAsync();

        return retLancamentos;
    }

    /// <summary>
    /// Returns one row for each health event on that day, plus an empty row for each eligible
    /// animal with no event that day. The caller gets a complete entry sheet.
    /// </summary>
    public async Task<List<EventoSanitarioReturnDto>> GetByDatEventoSanitario(Guid idPropriedade, DateTime datEvento)
    {
        var idPropriedadeTecnico = await _eventoSanitarioRepository.GetPropriedadeTecnicoId(idPropriedade);

        var listAnimais = _animalRepository.Entity.AsNoTracking().Include(i => i.Semen).Include(i => i.CodCategoriaAnimalNavigation)
        .Where(w => w.CodPropriedade == idPropriedadeTecnico && w.DatExclusao == null &&
             w.FlgAnimalMorto == false && w.FlgAnimalAbate == false && w.FlgAnimalVendido == false && w.FlgNatimorto == false &&
             w.CodTipoUso == TipoUso.PRODUCAO && w.Semen.Count == 0);

        var eventoSanitarios = await _eventoSanitarioRepository.Entity.AsNoTracking().Include(i => i.CodAnimalNavigation)
            .Include(i => i.CodTipoEventoSanitarioNavigation)
            .Where(w => w.DatEvento >= datEvento && w.DatEvento < datEvento.AddDays(1) && w.CodAnimalNavigation != null && w.CodAnimalNavigation.CodPropriedade == idPropriedadeTecnico && w.DatExclusao == null)
            .ToListAsync();

        foreach (var item in eventoSanitarios)
        {
            // This runs one query per event to fill in the category name, so the cost grows with
            // the number of events that day.
            item.DSC_CATEGORIA_ANIMAL = await _categoriaAnimalRepository.Entity.AsNoTracking().Where(w => (item.CodAnimalNavigation != null && w.RowId == item.CodAnimalNavigation.CodCategoriaAnimal)).Select(s => s.DscNome).FirstOrDefaultAsync();
        }
        var listAnimaisLancados = eventoSanitarios.Select(s => s.CodAnimal).ToList();

        // Animals that already have an event that day are skipped, so no animal shows up both with
        // a real row and with an empty one.
        foreach (var animal in listAnimais.Where(w => !listAnimaisLancados.Contains(w.RowId)))
        {
            // These placeholder rows are never saved. Each gets a new RowId, and the event type
            // and observation are left unset.
            eventoSanitarios.Add(new EventoSanitario
            {
                RowId = Guid.NewGuid(),
                CodAnimal = animal.RowId,
                CodAnimalNavigation = animal,
                CodEventoSanitario = null,
                DscObservacao = null,
                DSC_CATEGORIA_ANIMAL = animal.CodCategoriaAnimalNavigation != null ? animal.CodCategoriaAnimalNavigation.DscNome : null,
            });
        }

        var ret = eventoSanitarios.Adapt<List<EventoSanitarioReturnDto>>();
        return ret;
    }

    public async Task<EventoSanitarioReturnDto> CreateEventoSanitario(EventoSanitarioReturnDto dto, Guid userId)
    {
        using var transaction = await _eventoSanitarioRepository.Context.Database.BeginTransactionAsync();
        try
        {
            // The check runs inside the try, so an empty list still goes through rollback before
            // the error is thrown.
            if (dto.ANIMAIS == null || dto.ANIMAIS.Length == 0)
            {
                throw new Exception("Nenhum animal informado.");
            }

            // One event is created per animal, all sharing the same date, type and observation,
            // and all are saved with a single SaveChanges.
            foreach (var item in dto.ANIMAIS)
            {
                var entity = new EventoSanitario
                {
                    DatEvento = dto.DatEvento,
                    DscObservacao = dto.DscObservacao,
                    CodTipoEventoSanitario = dto.CodTipoEventoSanitario,
                    CodAnimal = item,
                    Ativo = true,
                    RowId = Guid.NewGuid(),
                    CodUsuarioInclusao = userId,
                    CodUsuarioAlteracao = userId,
                    DatInclusao = BrasiliaTime.Now,
                };

                await _eventoSanitarioRepository.Context.AddAsync(entity);
            }
            await _eventoSanitarioRepository.Context.SaveChangesAsync();

            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }

        return dto;
    }

    public async Task UpdateEventoSanitario(Guid id, EventoSanitarioReturnDto dto, Guid userId)
    {
        using var transaction = await _eventoSanitarioRepository.Context.Database.BeginTransactionAsync();
        try
        {
            var entity = await _eventoSanitarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == id) ?? throw new Exception("Evento sanitário não encontrado.");
            // Only the type and the observation can change. The date and the animal stay as first
            // recorded.
            entity.CodTipoEventoSanitario = dto.CodTipoEventoSanitario;
            entity.DscObservacao = dto.DscObservacao;

            entity.DatAlteracao = BrasiliaTime.Now;
            entity.CodUsuarioAlteracao = userId;
            _eventoSanitarioRepository.Entity.Update(entity);

            _eventoSanitarioRepository.Context.SaveChanges();
            await _eventoSanitarioRepository.Context.SaveChangesAsync();

            await transaction.CommitAsync();
        }
        catch (Exception ex)
        {
            await transaction.RollbackAsync();
            throw new Exception(ex.Message);
        }
    }

    public async Task DeleteEventoSanitario(Guid id, Guid userId)
    {
        await _eventoSanitarioRepository.Delete(id, userId);
    }


    public async Task<List<AnimalReturnDto>> GetAllAnimal(Guid idPropriedade, Guid? tipoUso, string sexo, Guid[] categoria, Guid? parto, int? cobertura, string filtroAnimais)
    {
        return await GetEnableByCategoria(idPropriedade, tipoUso, sexo, categoria, parto, cobertura, filtroAnimais);
    }

#if OUTRA_VERSAO // other version: reads animal fields, use types and categories (GENETICA, M_NASCIMENTO, NumGestacao, ...) this model does not have
    /// <summary>
    /// Lists a property's live animals for a use type. Missing categories are then filled in from
    /// sex, stillbirth flag, age and number of calves.
    /// </summary>
    public async Task<List<AnimalReturnDto>> GetEnableByCategoria(Guid idPropriedade, Guid? tipoUso, string sexo, Guid[] categoria, Guid? parto, int? cobertura, string filtroAnimais)
    {

        var idPropriedadeTecnico = await _animalRepository.GetPropriedadeTecnicoId(idPropriedade);

        List<AnimalReturnDto> animais;

        // For PRODUCAO, animals with no use type and those marked GENETICA or REALOJAMENTO are
        // included too.
        if (tipoUso == TipoUso.PRODUCAO)
        {
            var list = _animalRepository.Entity.AsNoTracking()
            .Include(i => i.CodMachoNascimentoNavigation)
            .Include(i => i.CodMachoPartoNavigation)
            .Include(i => i.CodMacho24mNavigation)
            .Include(i => i.CodMae24mNavigation)
            .Include(i => i.CodFemeaCoberturaAtualNavigation)
            .Include(i => i.CodMachoCoberturaAtualNavigation)
            .Include(i => i.CodCategoriaAnimalNavigation)
            .Include(i => i.CodTipoUsoNavigation)
            .Where(w => w.DatExclusao == null && (w.CodTipoUso == null || w.CodTipoUso == TipoUso.PRODUCAO || w.CodTipoUso == TipoUso.GENETICA || w.CodTipoUso == TipoUso.REALOJAMENTO));

            if (idPropriedadeTecnico != Guid.Empty)
                list = list.Where(w => w.CodPropriedade == idPropriedadeTecnico);
            if (!string.IsNullOrEmpty(sexo))
                list = list.Where(w => w.DscSexo == sexo);
            // With "SEMEN", only M_NASCIMENTO and M_Reprodutor animals are returned, and the
            // category and cobertura filters are ignored.
            if (filtroAnimais == "SEMEN")
                list = list.Where(w => w.CodCategoriaAnimal == CategoriaAnimal.M_NASCIMENTO || w.CodCategoriaAnimal == CategoriaAnimal.M_Reprodutor);
            else
            {
                if (tipoUso.HasValue)
                    list = list.Where(w => w.CodTipoUso == null || w.CodTipoUso == tipoUso || w.CodTipoUso == TipoUso.GENETICA || w.CodTipoUso == TipoUso.REALOJAMENTO);
                // categoria must not be null. An empty array means no category filter.
                if (categoria.Length > 0)
                    list = list.Where(w => w.CodCategoriaAnimal.HasValue && categoria.Contains(w.CodCategoriaAnimal.Value));
                // If F_PL_LACTANTE is one of the requested categories, the result narrows to
                // lactating females only, even when other categories were also asked for.
                // cobertura filters on NumGestacao only in this case.
                if (categoria.Contains(CategoriaAnimal.F_PL_LACTANTE) || categoria.Contains(CategoriaAnimal.M_Reprodutor))
                {
                    if (categoria.Contains(CategoriaAnimal.F_PL_LACTANTE))
                        list = list.Where(w => w.CodCategoriaAnimal == CategoriaAnimal.F_PL_LACTANTE);
                    if (cobertura != null)
                        list = list.Where(w => w.NumGestacao == cobertura);
                }
            }
            animais = list.Adapt<List<AnimalReturnDto>>();
        }
        else // GENETICA e REALOJAMENTO
        {

            // Here the use type must match tipoUso exactly. Under EF Core's default null
            // semantics, a null tipoUso matches animals with no use type.
            var list = _animalRepository.Entity.AsNoTracking().Include(i => i.CodCategoriaAnimalNavigation)
            .Include(i => i.CodMachoNascimentoNavigation)
            .Include(i => i.CodMachoPartoNavigation)
            .Include(i => i.CodMacho24mNavigation)
            .Include(i => i.CodMae24mNavigation)
            .Include(i => i.CodFemeaCoberturaAtualNavigation)
            .Include(i => i.CodMachoCoberturaAtualNavigation)
            .Include(i => i.CodMachoNascimentoNavigation)
            .Include(i => i.CodPropriedadeOrigemNavigation)
            .Where(w => w.DatExclusao == null && (w.CodTipoUso == tipoUso));

            if (idPropriedadeTecnico != Guid.Empty)
                list = list.Where(w => w.CodPropriedade == idPropriedadeTecnico);
            if (!string.IsNullOrEmpty(sexo))
                list = list.Where(w => w.DscSexo == sexo);
            if (filtroAnimais == "SEMEN")
                list = list.Where(w => w.CodCategoriaAnimal == CategoriaAnimal.M_NASCIMENTO || w.CodCategoriaAnimal == CategoriaAnimal.M_Reprodutor);
            else
            {
                if (tipoUso.HasValue)
                    list = list.Where(w => w.CodTipoUso == tipoUso || w.CodTipoUso == TipoUso.GENETICA || w.CodTipoUso == TipoUso.REALOJAMENTO);
                if (categoria.Length > 0)
                    list = list.Where(w => w.CodCategoriaAnimal.HasValue && categoria.Contains(w.CodCategoriaAnimal.Value));
                // Unlike the production branch, M_Reprodutor alone does not turn on the cobertura
                // filter here.
                if (categoria.Contains(CategoriaAnimal.F_PL_LACTANTE))
                {
                    if (categoria.Contains(CategoriaAnimal.F_PL_LACTANTE))
                        list = list.Where(w => w.CodCategoriaAnimal == CategoriaAnimal.F_PL_LACTANTE);
                    if (cobertura != null)
                        list = list.Where(w => w.NumGestacao == cobertura);
                }
            }


            animais = list.Adapt<List<AnimalReturnDto>>();
        }
        // Categories filled in here exist only in the returned DTOs and are not saved.
        foreach (var animal in animais)
        {
            if (animal.COD_CATEGORIA_ANIMAL == null)
            {
                if (animal.FLG_NATIMORTO == true)
                    animal.COD_CATEGORIA_ANIMAL = CategoriaAnimal.F_NATIMORTA;
                else
                {
                    // Any value other than "MACHO", null included, takes the female bands.
                    if (animal.DSC_SEXO == "MACHO")
                    {
                        // The age bands are ≤12, 13–18, 19–24 and above 24. A null NUM_IDADE fails
                        // every comparison and falls into the last band.
                        if (animal.NUM_IDADE <= 12)
                            animal.COD_CATEGORIA_ANIMAL = CategoriaAnimal.M_BEZERRO_2;
                        else if (animal.NUM_IDADE > 12 && animal.NUM_IDADE <= 18)
                            animal.COD_CATEGORIA_ANIMAL = CategoriaAnimal.M_TORTO;
                        else if (animal.NUM_IDADE > 18 && animal.NUM_IDADE <= 24)
                            animal.COD_CATEGORIA_ANIMAL = CategoriaAnimal.M_RECRIA;
                        else
                            animal.COD_CATEGORIA_ANIMAL = CategoriaAnimal.M_Reprodutor_Utilizado;
                    }
                    else
                    {
                        if (animal.NUM_IDADE <= 12)
                            animal.COD_CATEGORIA_ANIMAL = CategoriaAnimal.F_BEZERRA_2_12;
                        else if (animal.NUM_IDADE > 12 && animal.NUM_IDADE <= 18)
                        {
                            // For example, a female aged 20 with one calf becomes F_PRIMIPARA, and
                            // with no calves she becomes F_NOVILHA.
                            animal.COD_CATEGORIA_ANIMAL = animal.NUM_QTD_CRIAS > 0 ? CategoriaAnimal.F_PRIMIPARA : CategoriaAnimal.F_NOVILHA;
                        }
                        else if (animal.NUM_IDADE > 18 && animal.NUM_IDADE <= 24)
                            animal.COD_CATEGORIA_ANIMAL = animal.NUM_QTD_CRIAS > 0 ? CategoriaAnimal.F_PRIMIPARA : CategoriaAnimal.F_NOVILHA;
                        else
                            animal.COD_CATEGORIA_ANIMAL = CategoriaAnimal.F_PL_VAZIA;
                    }
                }
            }
        }

        return animais;
    }
#endif

    /// <summary>
    /// Lists a property's animals by use type, sex and category, on the animal fields this model
    /// has.
    /// </summary>
    public async Task<List<AnimalReturnDto>> GetEnableByCategoria(Guid idPropriedade, Guid? tipoUso, string sexo, Guid[] categoria, Guid? parto, int? cobertura, string filtroAnimais)
    {
        var idPropriedadeTecnico = await _animalRepository.GetPropriedadeTecnicoId(idPropriedade);

        var list = _animalRepository.Entity.AsNoTracking()
            .Include(i => i.CodCategoriaAnimalNavigation)
            .Include(i => i.CodTipoUsoNavigation)
            .Where(w => w.DatExclusao == null);

        if (idPropriedadeTecnico != Guid.Empty)
            list = list.Where(w => w.CodPropriedade == idPropriedadeTecnico);
        if (tipoUso.HasValue)
            list = list.Where(w => w.CodTipoUso == tipoUso);
        if (!string.IsNullOrEmpty(sexo))
            list = list.Where(w => w.FlgSexo == sexo);
        if (categoria != null && categoria.Length > 0)
            list = list.Where(w => w.CodCategoriaAnimal.HasValue && categoria.Contains(w.CodCategoriaAnimal.Value));

        return (await list.ToListAsync()).Adapt<List<AnimalReturnDto>>();
    }
}
