/*
 * Read and write operations for dairy herd records: production batches, abortion and movement
 * reasons, births, weighings, drying-off, semen and several lookup tables. Property-scoped queries
 * first turn the incoming idPropriedade into the id returned by GetPropriedadeTecnicoId, then
 * filter entities by that value, and Mapster's Adapt maps every result to DTOs. The weighing and
 * drying-off writes save through an explicitly opened database transaction. Creating and deleting
 * a drying-off also switch the animal's category through UpdateCategoriaAnimal.
 */
using SolvoRa.Application.Dtos.Animal;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    public partial class BovinoLeiteService : IBovinoLeiteService
    {
        /// <summary>
        /// Loads, untracked, the property's production batches that have no DatExclusao, together
        /// with their property and each batch's animals with those animals' ControleLeiteiros, so
        /// the DTO mapping can read the nested data without further queries.
        /// </summary>
        public async Task<List<LoteProducaoReturnDto>> GetAllLoteProducao(Guid idPropriedade)
        {
            try
            {
                var idPropriedadeTecnico = await _loteProducaoRepository.GetPropriedadeTecnicoId(idPropriedade);

                var loteProducaos = await _loteProducaoRepository.Entity
                    .AsNoTracking()
                    .Include(x => x.CodPropriedadeNavigation)
                    .Include(x => x.Animals).ThenInclude(y => y.ControleLeiteiros)
                    .Where(x => x.DatExclusao == null && x.CodPropriedade == idPropriedadeTecnico)
                    .ToListAsync();

                return loteProducaos.Adapt<List<LoteProducaoReturnDto>>();
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception carrying only the message, so callers get neither
                // the original exception type nor the inner exception.
                throw new Exception(ex.Message);
            }
        }

        public async Task<List<MotivoAbortoReturnDto>> GetAllMotivoAborto()
        {
            // Keeps one reason per distinct description. Blank or whitespace-only descriptions and
            // soft-deleted rows are dropped before grouping. For example, two active rows both
            // described "Trauma" come back as a single entry.
            var result = await _motivoAbortoRepository.Entity
                .Where(x => !string.IsNullOrWhiteSpace(x.DscMotivo) && x.DatExclusao == null)
                .GroupBy(x => x.DscMotivo)
                .Select(g => g.First())
                .ToListAsync();

            return result.Adapt<List<MotivoAbortoReturnDto>>();
        }

        /// <summary>
        /// Like the other parameterless lookups in this class, returns the repository's GetAll
        /// output mapped to DTOs, with no filtering done here.
        /// </summary>
        public async Task<List<MotivoMovimentacaoReturnDto>> GetAllMotivoMovimentacao()
        {
            var result = await _motivoMovimentacaoRepository.GetAll();
            return result.Adapt<List<MotivoMovimentacaoReturnDto>>();
        }

        public async Task<List<MotivosAbortoReturnDto>> GetAllMotivosAborto()
        {
            var result = await _motivosAbortoRepository.GetAll();
            return result.Adapt<List<MotivosAbortoReturnDto>>();
        }

        public async Task<List<MovimentacaoAnimalReturnDto>> GetAllMovimentacaoAnimal()
        {
            var result = await _movimentacaoAnimalRepository.GetAll();
            return result.Adapt<List<MovimentacaoAnimalReturnDto>>();

        }

        public async Task<List<MovimentacaoAnimalMotivoReturnDto>> GetAllMovimentacaoAnimalMotivo()
        {
            var result = await _movimentacaoAnimalMotivoRepository.GetAll();
            return result.Adapt<List<MovimentacaoAnimalMotivoReturnDto>>();
        }

        public async Task<List<PartoReturnDto>> GetAllParto()
        {
            var result = await _partoRepository.GetAll();
            return result.Adapt<List<PartoReturnDto>>();

        }

        /// <summary>
        /// Lists each calendar day that has weighings for the property, with how many weighings
        /// fell on that day, newest day first. Casting DatPesagem to DATE merges different times on
        /// the same day, so weighings at 08:00 and 17:30 count as one day with QtdLancamentos 2.
        /// The interpolated values are passed by EF Core's SqlQuery as SQL parameters. The animal
        /// conditions match those in GetAllPesagem.
        /// </summary>
        public async Task<List<Dtos.Pisicultura.DatesLancamentosDto>> getPesagemLancDates(Guid idPropriedade)
        {

            var propriedadeTecnicoId = await _animalRepository.GetPropriedadeTecnicoId(idPropriedade);
            var LancamentosDate = await _pesagemRepository.Context.Database.SqlQuery<Dtos.Pisicultura.DatesLancamentosDto>
                   ($@"SELECT CAST(DatPesagem AS DATE) AS DatLancamento, COUNT(Pe.RowId) AS QtdLancamentos
                             FROM ProdutivoBovinoLeite.Pesagem Pe 
                             JOIN ProdutivoBovinoLeite.Animal an ON an.RowId=Pe.CodAnimal
                                    WHERE Pe.DatExclusao IS NULL AND an.CodPropriedade={propriedadeTecnicoId}
                                    AND an.FlgAnimalVendido=0 AND an.FlgAnimalMorto=0 AND an.FlgAnimalAbate=0 
                                    AND an.FlgNatimorto=0 AND an.CodTipoUso = {TipoUso.PRODUCAO} and an.DatExclusao is null
                                 GROUP BY CAST(DatPesagem AS DATE) ORDER BY 1 DESC")
                   .ToListAsync();

            return LancamentosDate;
        }

        /// <summary>
        /// Builds a full weighing sheet for one date: every eligible production animal gets a row,
        /// either its stored weighing or an unsaved placeholder. The date string is parsed with
        /// Convert.ToDateTime under the current culture, so input it cannot parse throws.
        /// </summary>
        public async Task<List<PesagemReturnDto>> GetAllPesagem(Guid idPropriedade, string date)
        {
            var propriedadeTecnicoId = await _animalRepository.GetPropriedadeTecnicoId(idPropriedade);

            // Buscar todos os animais ativos
            var animais = await _animalRepository.Entity
                .AsNoTracking()
                .Include(an => an.CodCategoriaAnimalNavigation)
                .Include(an => an.CodLoteProducaoNavigation)
                .Include(an => an.Pesagems)
                .Where(an => an.CodPropriedade == propriedadeTecnicoId
                    && an.FlgAnimalVendido == false
                    && an.FlgAnimalMorto == false
                    && an.FlgAnimalAbate == false
                    && an.FlgNatimorto == false
                    && an.DatExclusao == null && an.CodTipoUso == TipoUso.PRODUCAO
                    )
                .ToListAsync();

            // Buscar pesagens existentes para a data especificada
            var pesagens = await _pesagemRepository.Entity
                .AsNoTracking()
                .Include(pe => pe.CodAnimalNavigation)
                .Where(pe => pe.CodAnimalNavigation.CodPropriedade == propriedadeTecnicoId
                    && pe.DatExclusao == null
                    && pe.DatPesagem.Date == Convert.ToDateTime(date).Date)
                .ToListAsync();

            // The pesagens query filters only by property, date and DatExclusao, so a stored
            // weighing on that date for a sold, dead or non-production animal also stays in the
            // list. It keeps the navigation that was loaded by Include.
            foreach (var animal in animais)
            {
                // Sets the date on the untracked animal instance only, for use in the mapped
                // output. Nothing is written to the database.
                animal.DatPesagem = Convert.ToDateTime(date).Date;
                // Caso não tenha Peso do animal naquele dia
                if (pesagens.All(w => w.CodAnimal != animal.RowId))
                {
                    // The placeholder is never saved and has no VlrPeso. Its fresh RowId matches
                    // no stored row, so when it is sent to UpdatePesagem, a null from GetById
                    // sends it down the insert branch.
                    var pesagem = new Pesagem()
                    {
                        RowId = Guid.NewGuid(),
                        CodAnimal = animal.RowId,
                        CodAnimalNavigation = animal,
                        DatPesagem = Convert.ToDateTime(date).Date,
                        ISVirtual = true,
                    };
                    // Appending to the same list lets the existence check in later iterations also
                    // see placeholders. Since animals are distinct, this does not change the
                    // outcome.
                    pesagens.Add(pesagem);
                }
                else
                {
                    // If an animal has several weighings on that date, only the first one found is
                    // marked real and relinked here. The others remain in the list with whatever
                    // ISVirtual and navigation they were loaded with.
                    var pesagemValue = pesagens.Where(w => w.CodAnimal == animal.RowId).FirstOrDefault();
                    if (pesagemValue != null)
                    {
                        pesagemValue.ISVirtual = false;
                        // Points the stored weighing at the animal instance whose DatPesagem was
                        // just set, rather than the one loaded through Include.
                        pesagemValue.CodAnimalNavigation = animal;
                    }
                }
            }

            // Sorts by animal name, then by identification, so two animals named "Mimosa" with
            // identifications 12 and 7 appear as 12 before 7 under string ordering.
            return pesagens.OrderBy(o => o.CodAnimalNavigation.NmAnimal).ThenBy(t => t.CodAnimalNavigation.DscIdentificacao).Adapt<List<PesagemReturnDto>>();
        }

        /// <summary>
        /// Acts as an upsert keyed by id. When no row is found, it inserts a weighing built from
        /// dto.CodAnimal, dto.DatPesagem and dto.VlrPeso. When a row exists, only the weight and
        /// the audit fields change, and its animal and date stay as stored.
        /// </summary>
        public async Task UpdatePesagem(Guid id, UpdatePesagemDto dto, Guid userId)
        {
            var transaction = await _valoresAnimaisRepository.Context.Database.BeginTransactionAsync();
            try
            {
                var item = await _pesagemRepository.GetById(id);
                if (item == null)
                {
                    await _pesagemRepository.Context.AddAsync(new Pesagem()
                    {
                        RowId = Guid.NewGuid(),
                        DatPesagem = dto.DatPesagem,
                        CodAnimal = dto.CodAnimal,
                        VlrPeso = dto.VlrPeso,
                        DatInclusao = BrasiliaTime.Now,
                        CodUsuarioInclusao = userId,
                        Ativo = true
                    });
                }
                else
                {
                    item.VlrPeso = dto.VlrPeso;
                    item.DatAlteracao = BrasiliaTime.Now;
                    item.CodUsuarioAlteracao = userId;
                    _pesagemRepository.Context.Update(item);
                }
                // The changes are saved inside the transaction opened above, so the commit that
                // follows applies them together.
                _pesagemRepository.Context.SaveChanges();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                // Undoes anything saved before the failure. The finally block then disposes the
                // transaction in both the success and the failure paths.
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                transaction?.Dispose();
            }
        }

        public async Task DeletePesagem(Guid id, Guid userId)
        {
            await _pesagemRepository.Delete(id, userId);
        }

        public async Task<List<SecagemReturnDto>> GetAllSecagem()
        {
            var result = await _secagemRepository.GetAll();
            return result.Adapt<List<SecagemReturnDto>>();
        }

        /// <summary>
        /// Adds one drying-off row per id in CodAnimal, all sharing the date (with its time
        /// stripped) and the note. With three ids, three rows are saved in a single SaveChanges and
        /// committed together, and then each of the three animals is set to F_PL_SECA. A repeated
        /// id produces repeated rows.
        /// </summary>
        public async Task CreateSecagem(CreateSecagemDto animais, Guid userId)
        {
            var transaction = await _secagemRepository.Context.Database.BeginTransactionAsync();
            try
            {
                foreach (var item in animais.CodAnimal)
                {
                    var insert = new Secagem()
                    {
                        RowId = Guid.NewGuid(),
                        CodAnimal = item,
                        DatSecagem = animais.DatSecagem.Date,
                        DscObservacao = animais.DscObservacao,
                        CodUsuarioInclusao = userId,
                        DatInclusao = BrasiliaTime.Now,
                        Ativo = true
                    };
                    await _secagemRepository.Context.AddAsync(insert);
                }
                _secagemRepository.Context.SaveChanges();
                await transaction.CommitAsync();

                // Category updates run after the commit. If one of them fails, the drying-off
                // records are already stored, and the catch does not roll back the committed transaction.
                foreach (var item in animais.CodAnimal)
                {
                    await UpdateCategoriaAnimal(item, CategoriaAnimal.F_PL_SECA, userId);
                }
            }
            catch (Exception ex)
            {
                // A failure in AddAsync or SaveChanges happens before the commit, so it finds the
                // transaction still current and discards every drying-off row added in this call.
                if (_secagemRepository.Context.Database.CurrentTransaction != null) await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                transaction?.Dispose();
            }
        }

        /// <summary>
        /// Runs the delete first, then looks up the owning animal through its Secagems collection.
        /// The animal returns to F_PL_LACTANTE only if that query still finds the row after Delete.
        /// The two steps share no transaction.
        /// </summary>
        public async Task DeleteSecagem(Guid id, Guid userId)
        {
            await _secagemRepository.Delete(id, userId);
            var animal = await _animalRepository.Entity.AsNoTracking().Where(w => w.Secagems.Any(a => a.RowId == id)).FirstOrDefaultAsync();
            if (animal != null)
            {
                await UpdateCategoriaAnimal(animal.RowId, CategoriaAnimal.F_PL_LACTANTE, userId);
            }
        }

        /// <summary>
        /// Returns semen records that are not soft-deleted and whose linked animal belongs to the
        /// resolved property. Records with no linked animal are excluded.
        /// </summary>
        public async Task<List<SemenReturnDto>> GetAllSemen(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _valoresAnimaisRepository.GetPropriedadeTecnicoId(idPropriedade);

            List<Semen> result = await _semenRepository.Entity
                .AsNoTracking()
                .Include(x => x.CodAnimalNavigation)
                .Where(w => w.CodAnimalNavigation != null && w.CodAnimalNavigation.CodPropriedade == propriedadeTecnicoId && w.DatExclusao == null)
                .ToListAsync();

            return result.Adapt<List<SemenReturnDto>>();
        }

        public async Task<List<SituacaoCoberturaReturnDto>> GetAllSituacaoCobertura()
        {
            var result = await _situacaoCoberturaRepository.GetAll();
            return result.Adapt<List<SituacaoCoberturaReturnDto>>();
        }

        public async Task<List<TanqueReturnDto>> GetAllTanque()
        {
            var result = await _tanqueRepository.GetAll();
            return result.Adapt<List<TanqueReturnDto>>();
        }

        public async Task<List<TipoEventoSanitarioReturnDto>> GetAllTipoEventoSanitario()
        {
            var result = await _tipoEventoSanitarioRepository.GetAll();
            return result.Adapt<List<TipoEventoSanitarioReturnDto>>();

        }

        public async Task<List<TipoMovimentacaoReturnDto>> GetAllTipoMovimentacao()
        {
            var result = await _tipoMovimentacaoRepository.GetAll();
            return result.Adapt<List<TipoMovimentacaoReturnDto>>();

        }

        public async Task<List<TipoOperacaoMovimentacaoReturnDto>> GetAllTipoOperacaoMovimentacao()
        {
            var result = await _tipoOperacaoMovimentacaoRepository.GetAll();
            return result.Adapt<List<TipoOperacaoMovimentacaoReturnDto>>();
        }

        /// <summary>
        /// Use-type lookup with no filter here. TipoUso.PRODUCAO is the value the weighing queries
        /// above use to limit animals to production use.
        /// </summary>
        public async Task<List<TipoUsoReturnDto>> GetAllTipoUso()
        {
            var result = await _tipoUsoRepository.GetAll();
            return result.Adapt<List<TipoUsoReturnDto>>();

        }
    }
}
