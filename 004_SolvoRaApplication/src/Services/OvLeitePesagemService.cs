/*
 * Builds the daily milk-flock weighing sheet for a property, lists the dates that already have
 * weighings, and saves a single weighing. GetOvLeitePesagem loads the property's eligible
 * production animals with their weighings, plus the weighings recorded on the requested date. For
 * each animal it derives the last weight and daily gains, and adds an unsaved blank weighing when
 * the date has none. The weighings are mapped to DTOs sorted by animal name. GetPesagemLancDates
 * returns the distinct dates through parameterized SQL, and UpdateOvLeitePesagem updates or
 * inserts one weighing inside a transaction.
 */
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Dtos.Pisicultura;

namespace SolvoRa.Application.Services
{
    internal class OvLeitePesagemService : IOvLeitePesagemService
    {
        private readonly IRepository<OvLeitePesagem> _repository;
        public OvLeitePesagemService(IRepository<OvLeitePesagem> repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Returns one row per weighing on the given date, so each eligible animal appears once,
        /// with blank rows filled in for animals not yet weighed that day.
        /// </summary>
        public async Task<List<OvLeitePesagemReturnDto>> GetOvLeitePesagem(Guid idPropriedade, DateTime date, string x)
        {
            // Both queries below filter on this resolved property id, not on the id passed in.
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            // Eligible animals are those in production use that are not sold, dead, slaughtered or
            // stillborn, not deleted, have no semen records, and have no birth date or were born
            // on or before the date. They load without tracking, so the fields set below only
            // shape the returned rows.
            var animais = await _repository.Context.Set<OvLeiteAnimal>().AsNoTracking()
                                .Include(i => i.OvLeitePesagems)
                                .Include(i => i.CodOvLeiteLoteProducaoNavigation)
                                .Include(i => i.OvLeiteSemen)
                                .Where( f => 
                                                f.CodOvLeiteTipoUso == OvLeiteTipoUso.PRODUCAO
                                                && f.FlgAnimalVendido == false
                                                && f.FlgAnimalMorto == false
                                                && f.FlgAnimalAbate == false
                                                && f.FlgNatimorto == false
                                                && f.CodPropriedade == propriedadeTecnicoId
                                                && f.DatExclusao == null
                                                && f.OvLeiteSemen.Count == 0
                                                && (
                                                        f.DatNascimento == null
                                                        || f.DatNascimento <= date
                                                    )
                                      ).ToListAsync();

            // Matches DatPesagem by exact equality, so a stored time part different from the
            // date's will not match.
            var pesagens = await _repository.Entity.AsNoTracking().Include(x => x.CodOvLeiteAnimalNavigation)
                            .Where(f => 
                                        f.CodOvLeiteAnimalNavigation.CodOvLeiteTipoUso == OvLeiteTipoUso.PRODUCAO
                                        && f.CodOvLeiteAnimalNavigation.CodPropriedade == propriedadeTecnicoId
                                        && f.DatPesagem == date
                                        && f.DatExclusao == null
                                ).ToListAsync();

            foreach (var animal in animais )
            {
                // Drops deleted weighings and those after the date, so later records cannot affect
                // the gains computed for this sheet.
                var pesagemDto = animal.OvLeitePesagems.Where(p => p.DatPesagem <= date && p.DatExclusao is null).ToList();
                animal.OvLeitePesagems = pesagemDto;
                animal.VlrUltPesagem = animal.OvLeitePesagems.Where(p => p.DatPesagem < date).OrderByDescending(p => p.DatPesagem).FirstOrDefault()?.VlrPeso;

                // Stays null when the animal has no weighing on the date, and then no current gain
                // is computed.
                var vlrPesAtual = animal.OvLeitePesagems.Where(p => p.DatPesagem == date).FirstOrDefault()?.VlrPeso;
                animal.DAT_ULTIMA_PESAGEM = animal.OvLeitePesagems.Where(p => p.DatPesagem < date).OrderByDescending(p => p.DatPesagem).FirstOrDefault()?.DatPesagem;
                if (animal.DAT_ULTIMA_PESAGEM is not null)
                {
                    // Example: last weighing 10 days earlier at 40 and current weight 42 gives (42
                    // - 40) / 10 = 0.2 per day.
                    decimal totalDays = Convert.ToDecimal((date - Convert.ToDateTime(animal.DAT_ULTIMA_PESAGEM)).TotalDays);

                    // The day count must be positive to avoid dividing by zero.
                    if (totalDays > 0 && vlrPesAtual != null)
                        animal.VlrGmdAtual = (vlrPesAtual - animal.VlrUltPesagem) / totalDays;

                    // Finds the weighing before the last one, so the previous interval's gain can
                    // be computed.
                    var vlrUltPes2 = animal.OvLeitePesagems
                                            .Where(w => w.DatPesagem < animal.DAT_ULTIMA_PESAGEM)
                                            .OrderByDescending(p => p.DatPesagem)
                                            .FirstOrDefault();
                                            
                    if (vlrUltPes2 is not null)
                    {
                        totalDays = Convert.ToDecimal((Convert.ToDateTime(animal.DAT_ULTIMA_PESAGEM) - Convert.ToDateTime(vlrUltPes2.DatPesagem)).TotalDays);
                        
                        // Example: 36 recorded 20 days before a last weight of 40 gives VlrUltGMD
                        // = (40 - 36) / 20 = 0.2.
                        if (totalDays > 0 && animal.VlrUltPesagem is not null)
                            animal.VlrUltGMD = (animal.VlrUltPesagem - vlrUltPes2.VlrPeso) / totalDays;
                    }
                }

                // The placeholder gets a new id, the date and no weight, and it is never saved
                // here. Its RowId differs from any id used later when saving.
                if(!pesagens.Where(w => w.CodOvLeiteAnimal == animal.RowId).Any())
                {
                    pesagens.Add(
                        new OvLeitePesagem
                        {
                            RowId = Guid.NewGuid(),
                            CodOvLeiteAnimal = animal.RowId,
                            CodOvLeiteAnimalNavigation = animal,
                            DatPesagem = date,
                        }
                    );
                }else{
                    // Swaps in the filtered animal so the DTO carries the gains just computed.
                    // Weighings on the date for animals that failed the eligibility filter stay in
                    // the list with the navigation from the second query.
                    pesagens.Where(w => w.CodOvLeiteAnimal == animal.RowId).First().CodOvLeiteAnimalNavigation = animal;
                }
            }

            // Mapster maps entity fields, including the navigation animal, onto the return DTO.
            var dto = pesagens.OrderBy(o => o.CodOvLeiteAnimalNavigation.NmAnimal).Adapt<List<OvLeitePesagemReturnDto>>();
            return dto;
        }

        public async Task<List<DatesLancamentosDto>?> GetPesagemLancDates(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            // Because the string is a FormattableString, EF Core sends the interpolated id as a
            // SQL parameter. Weighings and animals that are marked deleted are both excluded.
            FormattableString sql = $"""
                        SELECT DISTINCT
                        	                        P.DAT_PESAGEM AS DAT_LANCAMENTO
                        FROM OV_LEITE_PESAGEM P
                        INNER JOIN OV_LEITE_ANIMAL A ON A.ROWID = P.COD_OV_LEITE_ANIMAL
                        WHERE A.COD_PROPRIEDADE = {propriedadeTecnicoId}
                        AND P.DAT_EXCLUSAO IS NULL
                        AND A.DAT_EXCLUSAO IS NULL
                        """;
            var datas = await _repository.Context.Database
                        .SqlQuery<DatesLancamentosDto>(sql)
                        .ToListAsync()
                        ;
            return datas;
        }

        /// <summary>
        /// Upserts by id and returns the incoming DTO unchanged, not the saved entity.
        /// </summary>
        public async Task<UpdateOvLeitePesagemDto> UpdateOvLeitePesagem(Guid id, UpdateOvLeitePesagemDto dto)
        {
            if (id != dto.RowId)
            {
                throw new ArgumentException("O id informado não corresponde.");
            }

            // A weight of exactly zero is refused before any database work.
            if(dto.VLR_PESO == 0)
            {
                throw new ArgumentException("Peso igual a zero! Registro ignorado!");
            }

            using (var transaction = await _repository.Context.Database.BeginTransactionAsync())
            {
                try
                {
                    // When no row has this id, a new one is inserted under the same id instead of
                    // failing.
                    var entity = await _repository.GetById(id);

                    if (entity is not null)
                    {
                        entity.VlrPeso = dto.VLR_PESO;
                        entity.DatPesagem = dto.DAT_PESAGEM;
                        entity.CodOvLeiteAnimal = dto.COD_OV_LEITE_ANIMAL;

                        _repository.Entity.Update(entity);
                    }
                    else
                    {
                        // New rows are created active.
                        var entityToAdd = new OvLeitePesagem
                        {
                            RowId = id,
                            VlrPeso = dto.VLR_PESO,
                            DatPesagem = dto.DAT_PESAGEM,
                            CodOvLeiteAnimal = dto.COD_OV_LEITE_ANIMAL,
                            Ativo = true
                        };
                        await _repository.Entity.AddAsync(entityToAdd);
                    }

                    // Changes are saved first, then the transaction is committed, so a failed save
                    // leaves nothing committed.
                    await _repository.Context.SaveChangesAsync();
                    await transaction.CommitAsync();

                }
                catch (Exception ex)
                {
                    await transaction.RollbackAsync();
                    // After the rollback, the error is rethrown as a plain Exception carrying only
                    // the original message.
                    throw new Exception(ex.Message);
                }

                return dto;
            }
        }
    }
}
