/*
 * Keeps daily milk-recording rows for lactating dairy females and works through a generic
 * repository and its EF Core context. The read builds a sheet for one milking date from saved
 * records plus blank rows for eligible animals with none. The update path inserts or changes one
 * record, so a blank row's id can be saved later. The drying path moves a set of animals to the
 * dry category and logs a drying record for each. Update and drying run inside a transaction, roll
 * back on any error and rethrow a plain Exception carrying only the message.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace SolvoRa.Application.Services;

internal class OvLeiteControleLeiteiroService : IOvLeiteControleLeiteiroService
{
    private readonly IRepository<OvLeiteControleLeiteiro> _repository;
    public OvLeiteControleLeiteiroService(IRepository<OvLeiteControleLeiteiro> repository)
    {
        _repository = repository;
    }
    /// <summary>
    /// Returns one row per animal for the given date, with saved records first and unsaved
    /// placeholders filling any gaps, sorted by animal name.
    /// </summary>
    public async Task<List<OvLeiteControleLeiteiroReturnDto>> GetAllOvLeiteControleLeiteiro(Guid idPropriedade, DateTime date, string x)
    {
        var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
        // A single-item list, used through Contains so the category test becomes an SQL IN clause.
        var categoria = new List<Guid?> { OvLeiteCategoriaAnimal.F_MAT_LACTANTE };


        // This query is not run here. It runs when it is enumerated in the loop below, and that is
        // where the included collections are loaded.
        var animals = _repository.Context.Set<OvLeiteAnimal>()
            .AsNoTracking()
                .Include(i => i.OvLeiteControleLeiteiros)
                .Include(x => x.CodOvLeiteLoteProducaoNavigation)
                .Include(x => x.OvLeiteCoberturaCodFemeaNavigations)
                .Include(x => x.CodOvLeitePartoNavigation)
                .Where(f => f.FlgSexo == "F"
                    && f.CodOvLeiteTipoUso == OvLeiteTipoUso.PRODUCAO
                    && categoria.Contains(f.CodOvLeiteCategoriaAnimal)
                    && f.CodPropriedade == propriedadeTecnicoId
                    && !f.FlgAnimalMorto
                    && !f.FlgAnimalAbate
                    && !f.FlgAnimalVendido
                    && !f.FlgNatimorto
                    && f.DatExclusao == null);

        // Saved records for the date. The animal filter matches sex, use, category, property and
        // deletion date, but it does not check the died, slaughtered, sold or stillborn flags.
        var list = await _repository.Entity
            .AsNoTracking()
                .Include(i => i.CodOvLeiteAnimalNavigation)
                    .Include(i => i.CodOvLeiteAnimalNavigation.OvLeiteCoberturaCodFemeaNavigations)
                .Where(f => f.CodOvLeiteAnimalNavigation.FlgSexo == "F"
                    && f.CodOvLeiteAnimalNavigation.DatExclusao == null
                    && f.CodOvLeiteAnimalNavigation.CodOvLeiteTipoUso == OvLeiteTipoUso.PRODUCAO
                    && categoria.Contains(f.CodOvLeiteAnimalNavigation.CodOvLeiteCategoriaAnimal)
                    && f.CodOvLeiteAnimalNavigation.CodPropriedade == propriedadeTecnicoId
                    && f.DatOrdenha == date
                    && f.DatExclusao == null)
                .ToListAsync();

        foreach (var animal in animals.ToList())
        {
            // For example, if the eligible animals are A, B and C and only B has a record,
            // placeholders are added for A and C, which gives three rows.
            if (list.All(w => w.CodOvLeiteAnimal != animal.RowId))
            {
                // The placeholder is never added to the context, so it exists only in the result.
                // Its new RowId makes a later update with that id take the insert path.
                list.Add(new OvLeiteControleLeiteiro
                {
                    RowId = Guid.NewGuid(),
                    CodOvLeiteAnimal = animal.RowId,
                    CodOvLeiteAnimalNavigation = animal,
                    DatOrdenha = date,
                });
            }
        }

        var rows = list.OrderBy(o => o.CodOvLeiteAnimalNavigation.NmAnimal).ToList();

        return rows.Adapt<List<OvLeiteControleLeiteiroReturnDto>>();
    }
    public async Task<UpdateOvLeiteControleLeiteiroDto> UpdateOvLeiteControleLeiteiro(Guid id, UpdateOvLeiteControleLeiteiroDto dto)
    {
        if (id != dto.RowId)
        {
            throw new ArgumentException("O id informado não corresponde.");
        }

        // The transaction is disposed at the end of the method, whatever happens.
        await using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            // AsNoTracking returns a detached entity. Update below attaches it and marks every
            // property as modified.
            var entityDto = await _repository.Entity
                .AsNoTracking()
                .Where(w=>w.RowId == dto.RowId)
                .FirstOrDefaultAsync();

            if (entityDto == null)
            {
                // Uses the caller's RowId, which is usually the placeholder id handed out by the
                // read.
                var entity = new OvLeiteControleLeiteiro
                {
                    RowId = dto.RowId,
                    CodOvLeiteAnimal = dto.COD_OV_LEITE_ANIMAL,
                    DatOrdenha = dto.DAT_ORDENHA,
                    Ordenha1 = dto.ORDENHA_1,
                    Ordenha2 = dto.ORDENHA_2,
                    Ordenha3 = dto.ORDENHA_3,
                    DatInclusao = Convert.ToDateTime(dto.DAT_CONTROLE),
                };
                await _repository.Entity.AddAsync(entity);
            }
            else
            {
                entityDto.Ordenha1 = dto.ORDENHA_1;
                entityDto.Ordenha2 = dto.ORDENHA_2;
                entityDto.Ordenha3 = dto.ORDENHA_3;
                // Convert.ToDateTime runs inside the try, so a failed conversion rolls the
                // transaction back.
                entityDto.DatAlteracao = Convert.ToDateTime(dto.DAT_CONTROLE);

                _repository.Entity.Update(entityDto);
            }

            await _repository.Context.SaveChangesAsync();
            await transaction.CommitAsync();
        }
        catch (Exception x)
        {
            await transaction.RollbackAsync();
            // Callers get a plain Exception with only the message. The original type and stack
            // trace are lost.
            throw new Exception(x.Message);
        }

        return dto;
    }
    public async Task<OvLeiteSecagemDto> OvLeiteSecagem(Guid userId, OvLeiteSecagemDto dto)
    {
        await using var transaction = await _repository.Context.Database.BeginTransactionAsync();
        try
        {
            var animais = await _repository.Context.Set<OvLeiteAnimal>()
                .AsNoTracking()
                .Where(w => dto.ANIMAIS.Contains(w.RowId)
                            && w.DatExclusao == null)
                .ToListAsync();

            // A missing or deleted id makes the counts differ. A repeated id does too: [A, A]
            // finds one animal against a length of 2, so the call throws and rolls back.
            if (animais.Count != dto.ANIMAIS.Length)
            {
                throw new ArgumentException("Um ou mais animais informados não foram encontrados.");
            }

            foreach (var animal in animais)
            {
                // Moving the animal to the dry category drops it from the read's lactating-only
                // sheet.
                animal.CodOvLeiteCategoriaAnimal = OvLeiteCategoriaAnimal.F_MAT_SECA;
                _repository.Context.Set<OvLeiteAnimal>().Update(animal);

                // Each animal gets its own drying record, and all of them share the same date and
                // note.
                var coberturaEntity = new OvLeiteSecagem
                {
                    RowId = Guid.NewGuid(),
                    CodOvLeiteAnimal = animal.RowId,
                    DatSecagem = dto.DAT_SECAGEM,
                    DscObservacao = dto.DSC_OBSERVACAO,
                };

                await _repository.Context.Set<OvLeiteSecagem>().AddAsync(coberturaEntity);
            }

            // A single save writes every category change and every drying record together, or none
            // of them.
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

    public async Task<CreateOvLeiteControleLeiteiroDto> CreateOvLeiteControleLeiteiro(Guid idPropriedade, CreateOvLeiteControleLeiteiroDto dto)
    {
        // Runs with no transaction. A missing id is generated, and both the inclusion and
        // alteration audit fields get the same user and time.
        var entity = dto.Adapt<OvLeiteControleLeiteiro>();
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

    public async Task DeleteOvLeiteControleLeiteiro(Guid id, Guid userId)
    {
        // Removal is handled entirely by the repository, which receives the acting user.
        await _repository.Delete(id, userId);
    }
}
