/*
 * Serves the weighing screen for the lots of one property. It reads the weighings of a chosen day
 * along with daily weight gain figures, lists the dates that have weighings, and inserts, updates
 * or deletes single weighings. Both reads first turn the incoming property id into another id
 * through the weighing repository's GetPropriedadeTecnicoId, and every lot and weighing filter
 * uses that id. The weighing repository also supplies the shared EF Core context for raw SQL, the
 * transaction and saving, while the lot repository is only read.
 */
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.ProdutivoBovinoCorte;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    internal class PesagemCorteService : IPesagemCorteService
    {
        /// <summary>
        /// Weighing repository. Its Context is the one that the transaction, the raw SQL and
        /// SaveChanges in this class all go through.
        /// </summary>
        private readonly IRepository<CortePesagem> _repository;
        /// <summary>
        /// Lot repository, used here only for no-tracking reads.
        /// </summary>
        private readonly IRepository<CorteLote> _corteLoterepository;

        public PesagemCorteService(IRepository<CortePesagem> repository, IRepository<CorteLote> corteLoterepository)
        {
            _repository = repository;
            _corteLoterepository = corteLoterepository;
        }
        /// <summary>
        /// Returns one row per weighing on the chosen day, with its lot, category and gain figures.
        /// It also adds one placeholder row for each non-deleted lot that has no weighing that day,
        /// so the caller sees every lot.
        /// </summary>
        public async Task<List<CortePesagemPorDatPesagemReturnDto>> GetPesagemCortePorDatPesagem(Guid idPropriedade, DateTime datPesagem)
        {
            try
            {
                Guid propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
                // Dropping the time part makes the day window below run from midnight up to, but
                // not including, the next midnight. For example, a value at 15:30 becomes 00:00 of
                // the same day.
                datPesagem = datPesagem.Date;

                // Deferred query of every non-deleted lot of the property. It runs only at the
                // ToList call further down.
                var servicos = _corteLoterepository.Entity
                          .Include(i => i.CodCorteAnimalCategoriaNavigation)
                          .Include(i => i.CortePesagems)
                          .AsNoTracking()
                          .Where(w => w.CodPropriedade == propriedadeTecnicoId && w.DatExclusao == null);

                // Loads every non-deleted weighing of the property's non-deleted lots into memory,
                // not just the chosen day, because the gain figures need earlier weighings too.
                var listResult = _repository.Entity
                     .Include(i => i.CodCorteLoteNavigation)
                     .ThenInclude(x => x.CodCorteAnimalCategoriaNavigation)
                        .AsNoTracking()
                         .Where(w => w.CodCorteLoteNavigation.DatExclusao == null && w.CodCorteLoteNavigation.CodPropriedade == propriedadeTecnicoId && w.DatExclusao == null).ToList();
                var listResultFiltered = listResult.Where(w => w.DatPesagem >= datPesagem && w.DatPesagem < datPesagem.AddDays(1)).ToList();

                var listIdLotesComLancamento = listResultFiltered.Select(s => s.CodCorteLote);
                // Lots whose id does not appear among the day's weighings. These are the ones that
                // get a placeholder row.
                var listLotesSemLancamento = servicos.ToList().Where(w => !listIdLotesComLancamento.Contains(w.RowId));

                if (listResultFiltered != null && listResultFiltered.Count > 0)
                {
                    foreach (var item in listResultFiltered)
                    {
                        // This list holds every non-deleted weighing of the batch up to the end of
                        // the chosen day, newest first, not only three of them. Index 0 is the
                        // batch's latest weighing on or before the day being shown.
                        var top3PesagensForLote = listResult.Where(w => w.CodCorteLote == item.CodCorteLote && w.DatPesagem < datPesagem.AddDays(1)).OrderByDescending(d => d.DatPesagem).ToList();

                        // Index 1 and index 2 of the newest-first list. Either one is null when
                        // the lot has fewer weighings up to that day.
                        var pesagensAnterior = top3PesagensForLote.Skip(1).FirstOrDefault();
                        var pesagemRetroativo = top3PesagensForLote.Skip(2).FirstOrDefault();

                        // If a lot has two weighings on the same day, both rows get the figures of
                        // the latest one, because index 0 does not depend on the current item.
                        item.COD_CORTE_ANIMAL_CATEGORIA = item.CodCorteLoteNavigation.CodCorteAnimalCategoria;
                        item.NM_CORTE_ANIMAL_CATEGORIA = item.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation.NmCategoria;
                        item.NM_CORTE_LOTE = item.CodCorteLoteNavigation.NmLote;
                        // Daily gain is the weight difference over the day gap between the latest
                        // and the previous weighing of the batch, e.g. 450 kg then 420 kg ten days
                        // apart gives 3 kg per day. It stays null when the batch has only one
                        // weighing or when both weighings have the same date and time.
                        item.VLR_GMD_ATUAL = pesagensAnterior == null || pesagensAnterior.DatPesagem == top3PesagensForLote[0].DatPesagem ? null : (top3PesagensForLote[0].NuPesoAtual - pesagensAnterior.NuPesoAtual) / Convert.ToDecimal((top3PesagensForLote[0].DatPesagem - pesagensAnterior.DatPesagem).TotalDays);
                        // The previous gain uses the same formula one step back, between the
                        // second and third newest weighings. For example, 420 kg and 400 kg five
                        // days apart give 4 kg per day. It is null when either weighing is missing
                        // or both share a timestamp.
                        item.VLR_ULT_GMD = pesagensAnterior != null && pesagemRetroativo != null && pesagensAnterior.DatPesagem != pesagemRetroativo.DatPesagem ?
                             (pesagensAnterior.NuPesoAtual - pesagemRetroativo.NuPesoAtual) / Convert.ToDecimal((pesagensAnterior.DatPesagem - pesagemRetroativo.DatPesagem).TotalDays) : null;
                        item.DAT_ULTIMA_PESAGEM = top3PesagensForLote[0].DatPesagem;
                        item.VLR_ULTIMA_PESAGEM = top3PesagensForLote[0].NuPesoAtual;

                    }
                }

                // Builds the placeholder rows for lots with no weighing on the chosen day. Each
                // shows the lot's latest earlier weighing, or nothing if there is none.
                foreach (var item in listLotesSemLancamento)
                {
                    // The included weighings are not filtered by deletion, so deleted entries and
                    // those after the chosen day are left out here by hand before taking the
                    // latest one.
                    var ultLancamentoHist = item.CortePesagems.Where(w => w.DatExclusao == null && w.DatPesagem < datPesagem.AddDays(1)).OrderByDescending(o => o.DatPesagem).FirstOrDefault();
                    // The placeholder gets a fresh RowId and leaves CodCortePesagem, DatPesagem
                    // and NuPesoAtual unset. Its gain fields are copied from the lot entity rather
                    // than computed here.
                    listResultFiltered.Add(new CortePesagem
                    {
                        RowId = Guid.NewGuid(),
                        CodCorteLote = item.RowId,
                        COD_CORTE_ANIMAL_CATEGORIA = item.CodCorteAnimalCategoria,
                        NM_CORTE_ANIMAL_CATEGORIA = item.CodCorteAnimalCategoriaNavigation.NmCategoria,
                        NM_CORTE_LOTE = item.NmLote,
                        DAT_ULTIMA_PESAGEM = ultLancamentoHist?.DatPesagem,
                        VLR_ULTIMA_PESAGEM = ultLancamentoHist?.NuPesoAtual,
                        VLR_ULT_GMD = item.VLR_ULT_GMD,
                        VLR_GMD_ATUAL = item.VLR_GMD_ATUAL
                    });
                }

                var listDto = new List<CortePesagemPorDatPesagemReturnDto>();

                // This is empty only when the property has no non-deleted lots, since every such
                // lot contributes either weighings or a placeholder.
                if (listResultFiltered == null || listResultFiltered.Count == 0)
                {
                    return listDto;
                }

                foreach (var item in listResultFiltered)
                {
                    var dto = new CortePesagemPorDatPesagemReturnDto
                    {
                        COD_CORTE_PESAGEM = item.CodCortePesagem,
                        COD_CORTE_LOTE = item.CodCorteLote,
                        COD_CORTE_ANIMAL_CATEGORIA = item.COD_CORTE_ANIMAL_CATEGORIA,
                        DAT_PESAGEM = item.DatPesagem,
                        NU_PESO_ATUAL = item.NuPesoAtual,
                        NM_CORTE_ANIMAL_CATEGORIA = item.NM_CORTE_ANIMAL_CATEGORIA,
                        NM_CORTE_LOTE = item.NM_CORTE_LOTE,
                        DAT_ULTIMA_PESAGEM = item.DAT_ULTIMA_PESAGEM,
                        VLR_ULTIMA_PESAGEM = item.VLR_ULTIMA_PESAGEM,
                        VLR_ULT_GMD = item.VLR_ULT_GMD,
                        VLR_GMD_ATUAL = item.VLR_GMD_ATUAL,
                        RowId = item.RowId
                    };

                    listDto.Add(dto);
                }
                return listDto;
            }
            catch (Exception ex)
            {
                // Any failure reaches the caller as a plain Exception that carries only the
                // original message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Lists the distinct weighing dates of the property's non-deleted lots, leaving out
        /// deleted weighings.
        /// </summary>
        public async Task<List<DatesLancamentosDto>> GetPesagemLancDates(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            // SqlQuery takes a FormattableString, so the interpolated property id becomes a SQL
            // parameter. The alias DAT_LANCAMENTO is the column name that the result is mapped by.
            return await _repository.Context.Database.SqlQuery<DatesLancamentosDto>(
                $@"
                    SELECT DISTINCT 
	                        CP.DAT_PESAGEM AS DAT_LANCAMENTO
                        FROM CORTE_PESAGEM CP
                        INNER JOIN CORTE_LOTE CL ON CL.ROWID = CP.COD_CORTE_LOTE
                        WHERE CL.COD_PROPRIEDADE = {propriedadeTecnicoId}
                        AND CP.DAT_EXCLUSAO IS NULL
                        AND CL.DAT_EXCLUSAO IS NULL").ToListAsync();
        }


        /// <summary>
        /// Updates the weighing with the given id if it exists, and otherwise inserts a new one,
        /// all inside one database transaction.
        /// </summary>
        public async Task<CortePesagemRequestDto> UpdatePesagemCortePorDatPesagem(Guid id, CortePesagemRequestDto dto)
        {
            // The transaction opens before the reads. If GetById or the lot lookup throws, the
            // using declaration disposes the transaction uncommitted, which rolls it back.
            using var transaction = await _repository.Context.Database.BeginTransactionAsync();

            var model = await _repository.GetById(id);

            // A lot id that matches no non-deleted lot does not fail the call. An existing
            // weighing then keeps its current lot, and a new weighing gets none.
            var lote = _corteLoterepository
                        .Entity
                        .AsNoTracking()
                        .Where(x => x.RowId == dto.COD_CORTE_LOTE && x.DatExclusao == null)
                        .FirstOrDefault();
            try
            {
                if (model != null)
                {
                    // Updating clears any deletion mark, so saving a deleted weighing restores it.
                    // The inclusion user and date are also overwritten with the current values.
                    model.DatExclusao = null;
                    model.CodCorteAnimalCategoria = dto.COD_CORTE_ANIMAL_CATEGORIA;
                    model.CodCortePesagem = dto.COD_CORTE_PESAGEM;
                    model.DatPesagem = dto.DAT_PESAGEM;
                    model.CodUsuarioInclusao = dto.User;
                    model.DatInclusao = DateTime.Now;
                    model.CodUsuarioAlteracao = dto.User;
                    model.DatAlteracao = DateTime.Now;
                    model.DAT_ULTIMA_PESAGEM = dto.DAT_ULTIMA_PESAGEM;
                    model.NM_CORTE_ANIMAL_CATEGORIA = dto.NM_CORTE_ANIMAL_CATEGORIA;
                    model.NM_CORTE_LOTE = dto.NM_CORTE_LOTE;
                    model.NuPesoAtual = dto.NU_PESO_ATUAL;
                    model.VLR_GMD_ATUAL = dto.VLR_GMD_ATUAL;
                    model.VLR_ULTIMA_PESAGEM = dto.VLR_ULTIMA_PESAGEM;
                    model.VLR_ULT_GMD = dto.VLR_ULT_GMD;
                    if (lote != null)
                    {
                        model.CodCorteLote = lote.RowId;
                    }
                    _repository.Entity.Update(model);
                }
                else
                {
                    // The new row gets a fresh RowId rather than the given id, and the display
                    // fields from the DTO are not set on it.
                    var dtoadd = new CortePesagem()
                    {
                        RowId = Guid.NewGuid(),
                        CodCorteAnimalCategoria = dto.COD_CORTE_ANIMAL_CATEGORIA,
                        CodCortePesagem = dto.COD_CORTE_PESAGEM,
                        DatPesagem = dto.DAT_PESAGEM,
                        NuPesoAtual = dto.NU_PESO_ATUAL,
                        CodUsuarioInclusao = dto.User,
                        DatInclusao = DateTime.Now,
                        CodUsuarioAlteracao = dto.User,
                        DatAlteracao = DateTime.Now,
                        Ativo = true,
                    };
                    if (lote != null)
                    {
                        dtoadd.CodCorteLote = lote.RowId;
                    }
                    await _repository.Context.AddAsync(dtoadd);
                }

                // The save runs inside the transaction, and the commit follows only a successful
                // save.
                await _repository.Context.SaveChangesAsync();

                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                // On a failed save the changes are rolled back, and the error is rethrown as a
                // plain Exception with only the message.
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }

            // The caller gets back its own DTO unchanged, so the RowId of a newly inserted
            // weighing is not returned.
            return dto;
        }

        /// <summary>
        /// What deleting means is left entirely to the repository's Delete, which receives both the
        /// weighing id and the user id.
        /// </summary>
        public async Task DeletePesagemCortePorDatPesagem(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }
    }
}
