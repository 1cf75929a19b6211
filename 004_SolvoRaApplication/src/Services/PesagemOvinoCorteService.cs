/*
 * Records, lists and aggregates weighings of meat-sheep lots through one generic repository that
 * exposes the database context, the weighing set and helper calls. Every read first turns the
 * incoming property id into another id with GetPropriedadeTecnicoId and filters lots by that id,
 * skipping rows whose DatExclusao is set. The per-date method loads all of a property's weighings
 * once and works out daily weight gains in memory. It also adds a placeholder row for each active
 * lot with no weighing that day. Update runs inside an explicit transaction and inserts the record
 * when no row with that id exists.
 */
using SolvoRa.Application.Dtos.PesagemOvinoCorte;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    internal class PesagemOvinoCorteService : IPesagemOvinoCorteService
    {
        /// <summary>
        /// Shared by every method; its Context and Entity are used directly for queries and saves,
        /// so all work in one call goes through the same context.
        /// </summary>
        private readonly IRepository<OvCortePesagem> _repository;

        public PesagemOvinoCorteService(IRepository<OvCortePesagem> repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// A RowId sent by the client is kept and a new one is made only for Guid.Empty. Inclusion
        /// and alteration stamps both get BrasiliaTime.Now and the dto's user. The dto is returned
        /// as received.
        /// </summary>
        public async Task<CreatePesagemOvinoCorteDto> CreatePesagemOvinoCorte(Guid idPropriedade, CreatePesagemOvinoCorteDto dto)
        {
            var pesagemOvinoCorte = new OvCortePesagem
            {
                RowId = dto.RowId == Guid.Empty ? Guid.NewGuid() : dto.RowId,
                Ativo = true,
                NuPesoAtual = dto.NU_PESO_ATUAL,
                Ecc = dto.ECC,
                DatPesagem = dto.DAT_PESAGEM,
                CodOvCorteLote = dto.CodOvCorteLote,
                DatInclusao = BrasiliaTime.Now,
                CodUsuarioInclusao = dto.User,
                DatAlteracao = BrasiliaTime.Now,
                CodUsuarioAlteracao = dto.User
            };
            // Nothing reaches the database until SaveChangesAsync on the next line.
            await _repository.Context.AddAsync(pesagemOvinoCorte);
            await _repository.Context.SaveChangesAsync();
            return dto;
        }

        public async Task DeletePesagemOvinoCorte(Guid id, Guid userId)
        {
            // What deleting means, and how userId is recorded, is decided inside the repository's
            // Delete.
            await _repository.Delete(id, userId);
        }

        public async Task<List<PesagemOvinoCorteDto>> GetAllPesagemOvinoCorte(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            // AsNoTracking because the rows are only mapped to DTOs; the lot's property and
            // exclusion date come from the navigation, which EF turns into a join.
            var lst = await _repository.Entity.AsNoTracking()
                .Where(w => w.CodCorteLoteNavigation!.CodPropriedade == propriedadeTecnicoId && w.DatExclusao == null)
                .ToListAsync();
            return lst.Adapt<List<PesagemOvinoCorteDto>>();
        }

        public async Task<List<DatesLancamentosDto>> GetPesagemLancDates(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);
            // SqlQuery with an interpolated string sends propriedadeTecnicoId as a parameter.
            // DISTINCT works on the full date and time, so two weighings on the same day at
            // different times give two entries. The DAT_LANCAMENTO alias must match the DTO
            // property for mapping.
            return await _repository.Context.Database
                .SqlQuery<DatesLancamentosDto>(
                    $@"
                    SELECT DISTINCT 
	                        CP.DAT_PESAGEM AS DAT_LANCAMENTO
                        FROM OV_CORTE_PESAGEM CP
                        INNER JOIN OV_CORTE_LOTE CL ON CL.ROWID = CP.COD_CORTE_LOTE
                        WHERE CL.COD_PROPRIEDADE = {propriedadeTecnicoId}
                        AND CP.DAT_EXCLUSAO IS NULL
                        AND CL.DAT_EXCLUSAO IS NULL"
                ).ToListAsync();
        }

        /// <summary>
        /// Returns one row for each weighing on the given day, plus one placeholder for each active
        /// lot with no weighing that day. Each row carries the lot's latest weighing and its
        /// current and previous daily gains.
        /// </summary>
        public async Task<List<PesagemOvinoCorteDto>> PesagemOvinoCortePorDatPesagem(Guid idPropriedade, DateTime datPesagem)
        {
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            // Obter todos os lotes da propriedade (não filtrados por data de pesagem)
            var lotesQuery = _repository.Context.Set<OvCorteLote>()
                .AsNoTracking()
                .Include(i => i.OvCortePesagems)
                .Include(i => i.CodCorteAnimalCategoriaNavigation)
                .Where(w => w.CodPropriedade == propriedadeTecnicoId
                    && w.DatExclusao == null);

            // Buscar TODAS as pesagens da propriedade, incluindo campo de lote e categoria
            var allPesagens = await _repository.Entity
                .AsNoTracking()
                .Include(i => i.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation)
                .Where(w => w.CodCorteLoteNavigation.DatExclusao == null
                    && w.CodCorteLoteNavigation.CodPropriedade == propriedadeTecnicoId
                    && w.DatExclusao == null)
                .ToListAsync();

            // The window is [datPesagem, datPesagem + 1 day). With a midnight datPesagem, a
            // weighing at 14:30 that day is included and midnight of the next day is not.
            var pesos = allPesagens.Where(w => w.DatPesagem >= datPesagem && w.DatPesagem < datPesagem.AddDays(1)).ToList();

            // Deferred over pesos; it is read when lotesQuery runs in the loop below, before any
            // placeholder is added to pesos.
            var listIdLotesComLancamento = pesos.Select(s => s.CodOvCorteLote);

            // Pegar lotes que não têm lançamento na data
            lotesQuery = lotesQuery
                .Where(w => !listIdLotesComLancamento.Contains(w.RowId));

            // lista de dto sendo usado para retorno da grid que estará em modo de apenas leitura (readonly), 
            // então a data de pesagem utilizada será sempre a mais recente
            if (pesos is not null && pesos.Count > 0)
            {
                // The three weighings looked up here are the lot's most recent overall, not the
                // ones nearest datPesagem. Two weighings of one lot on that day therefore get
                // identical values.
                foreach (var item in pesos)
                {
                    var firstOrDefault = allPesagens
                        .Where(w => w.CodOvCorteLote == item.CodOvCorteLote)
                        .OrderByDescending(d => d.DatPesagem)
                        .FirstOrDefault();

                    var secondOrDefault = allPesagens
                        .Where(w => w.CodOvCorteLote == item.CodOvCorteLote)
                        .OrderByDescending(d => d.DatPesagem)
                        .Skip(1)
                        .FirstOrDefault();

                    var thirdOrDefault = allPesagens
                        .Where(w => w.CodOvCorteLote == item.CodOvCorteLote)
                        .OrderByDescending(d => d.DatPesagem)
                        .Skip(2)
                        .FirstOrDefault();

                    // Both gains stay null unless the lot has enough weighings: two for the
                    // current gain, three for the previous one. A gain also stays null when its
                    // two weighings have the same date and time.
                    decimal? currentDaysBetween = null;
                    decimal? lastDaysBetween = null;

                    if (firstOrDefault is not null && secondOrDefault is not null)
                    {
                        //CALCULO PARA GANHO DE PESO POR PERIODO (ATUAL)
                        var weight = (firstOrDefault.NuPesoAtual - secondOrDefault.NuPesoAtual);
                        // TotalDays can be fractional. Example: latest 30 kg on day 10, previous
                        // 27 kg on day 4 and third 25 kg on day 0 give a current gain of (30 - 27)
                        // / 6 = 0.5. The previous gain is (27 - 25) / 4 = 0.5.
                        var day = Convert.ToDecimal((firstOrDefault.DatPesagem - secondOrDefault.DatPesagem).TotalDays);
                        if (day != 0)
                            currentDaysBetween = weight / day;
                    }


                    if (secondOrDefault is not null && thirdOrDefault is not null)
                    {
                        //CALCULO PARA GANHO DE PESO POR PERIODO (ULTIMO)
                        var weight = (secondOrDefault.NuPesoAtual - thirdOrDefault.NuPesoAtual);
                        var day = Convert.ToDecimal((secondOrDefault.DatPesagem - thirdOrDefault.DatPesagem).TotalDays);
                        if (day != 0)
                            lastDaysBetween = weight / day;
                    }

                    // These fields exist only to carry lot and category data to the DTO. They
                    // depend on the Include of the lot and its category in allPesagens, and a
                    // missing navigation would throw here.
                    item.COD_CORTE_ANIMAL_CATEGORIA = item.CodCorteLoteNavigation.CodOvCorteAnimalCategoria;
                    item.NM_CORTE_ANIMAL_CATEGORIA = item.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation.NmCategoria;
                    item.NM_CORTE_LOTE = item.CodCorteLoteNavigation.NmLote;
                    item.VLR_GMD_ATUAL = currentDaysBetween;
                    item.VLR_ULT_GMD = lastDaysBetween;
                    // The lot's latest weighing always exists here because item itself belongs to
                    // that lot in allPesagens.
                    item.DAT_ULTIMA_PESAGEM = firstOrDefault?.DatPesagem;
                    item.VLR_ULTIMA_PESAGEM = firstOrDefault?.NuPesoAtual;
                }
            }

            // Adicionar lotes que não têm lançamento
            foreach (var lote in lotesQuery)
            {
                // Same three-weighing lookup as above. For a lot with no weighings at all, every
                // value stays null, and so do the last date and weight.
                var firstOrDefault = allPesagens
                                    .Where(w => w.CodOvCorteLote == lote.RowId)
                                    .OrderByDescending(d => d.DatPesagem)
                                    .FirstOrDefault();
                var secondOrDefault = allPesagens
                    .Where(w => w.CodOvCorteLote == lote.RowId)
                    .OrderByDescending(d => d.DatPesagem)
                    .Skip(1)
                    .FirstOrDefault();

                var thirdOrDefault = allPesagens
                    .Where(w => w.CodOvCorteLote == lote.RowId)
                    .OrderByDescending(d => d.DatPesagem)
                    .Skip(2)
                    .FirstOrDefault();

                decimal? currentDaysBetween = null;
                decimal? lastDaysBetween = null;

                if (firstOrDefault is not null && secondOrDefault is not null)
                {
                    //CALCULO PARA GANHO DE PESO POR PERIODO (ATUAL)
                    var weight = (firstOrDefault.NuPesoAtual - secondOrDefault.NuPesoAtual);
                    var day = Convert.ToDecimal((firstOrDefault.DatPesagem - secondOrDefault.DatPesagem).TotalDays);
                    if (day != 0)
                        currentDaysBetween = weight / day;
                }

                if (secondOrDefault is not null && thirdOrDefault is not null)
                {
                    //CALCULO PARA GANHO DE PESO POR PERIODO (ULTIMO)
                    var weight = (secondOrDefault.NuPesoAtual - thirdOrDefault.NuPesoAtual);
                    var day = Convert.ToDecimal((secondOrDefault.DatPesagem - thirdOrDefault.DatPesagem).TotalDays);
                    if (day != 0)
                        lastDaysBetween = weight / day;
                }

                // pesos comes from ToList and is never null, so each lot without a weighing that
                // day gets a row. The row has a fresh RowId that is not stored anywhere, and no
                // weight or date of its own.
                if (pesos != null)
                    pesos.Add(new OvCortePesagem()
                    {
                        RowId = Guid.NewGuid(),
                        CodOvCorteLote = lote.RowId,
                        COD_CORTE_ANIMAL_CATEGORIA = lote.CodOvCorteAnimalCategoria,
                        NM_CORTE_ANIMAL_CATEGORIA = lote.CodCorteAnimalCategoriaNavigation.NmCategoria,
                        NM_CORTE_LOTE = lote.NmLote,
                        VLR_GMD_ATUAL = currentDaysBetween,
                        VLR_ULT_GMD = lastDaysBetween,
                        DAT_ULTIMA_PESAGEM = firstOrDefault?.DatPesagem,
                        VLR_ULTIMA_PESAGEM = firstOrDefault?.NuPesoAtual
                    });
            }

            // Mapster copies both real and placeholder entities, including the lot, category and
            // gain fields set above.
            var response = pesos!.Adapt<List<PesagemOvinoCorteDto>>();

            return response;
        }

        /// <summary>
        /// Acts as an upsert: id must be non-empty and equal dto.RowId, otherwise a generic
        /// exception is thrown before any database work.
        /// </summary>
        public async Task<UpdatePesagemOvinoCorteDto> UpdatePesagemOvinoCorte(Guid id, UpdatePesagemOvinoCorteDto dto)
        {
            if (id == Guid.Empty || id != dto.RowId)
            {
                throw new Exception("Erro ao alterar PesagemOvinoCorte.");
            }

            // The transaction wraps the single SaveChangesAsync, so the update or the insert
            // either commits fully or is rolled back.
            var transaction = await _repository.Context.Database.BeginTransactionAsync();
            try
            {
                var pesagemOvinoCorte = await _repository.GetById(id);
                if (pesagemOvinoCorte is not null)
                {
                    pesagemOvinoCorte.NuPesoAtual = dto.NU_PESO_ATUAL;
                    pesagemOvinoCorte.Ecc = dto.ECC;
                    pesagemOvinoCorte.DatPesagem = dto.DAT_PESAGEM;
                    // Only weight, ECC and date come from the dto. Update marks the whole entity
                    // modified, so its other loaded values are written back unchanged.
                    _repository.Entity.Update(pesagemOvinoCorte);
                }
                else
                {
                    // No row with this id exists, so one is built from the dto using id as its
                    // RowId. A missing category id becomes Guid.Empty through GetValueOrDefault.
                    pesagemOvinoCorte = new OvCortePesagem
                    {
                        RowId = id,
                        Ativo = true,
                        NuPesoAtual = dto.NU_PESO_ATUAL,
                        Ecc = dto.ECC,
                        DatPesagem = dto.DAT_PESAGEM,
                        COD_CORTE_ANIMAL_CATEGORIA = dto.COD_CORTE_ANIMAL_CATEGORIA.GetValueOrDefault(),
                        CodOvCorteLote = dto.CodOvCorteLote,
                        NM_CORTE_ANIMAL_CATEGORIA = dto.NM_CORTE_ANIMAL_CATEGORIA,
                        NM_CORTE_LOTE = dto.NM_CORTE_LOTE
                    };
                    await _repository.Context.AddAsync(pesagemOvinoCorte);
                }

                await _repository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                // The caller receives a plain Exception that carries only the original message,
                // not its type or stack.
                throw new Exception(ex.Message);
            }
            finally
            {
                if (transaction is not null)
                {
                    // Runs after both commit and rollback, so the transaction is released on every
                    // path.
                    transaction.Dispose();
                }
            }

            // The dto is returned as received, not reloaded from the saved row.
            return dto;
        }
    }
}
