/*
 * Reads and writes fish-lot weighing records (PisciBiometria) through two generic repositories and
 * their shared EF Core context. The read path loads the lots in place on a given day and that
 * day's weighings. It attaches to each lot's record the four earlier weighings (date, weight and
 * GMD), creating an unsaved virtual record for any lot not weighed that day. A raw SQL query lists
 * the distinct weighing dates. The write path upserts one weighing inside a transaction, then
 * recomputes the GMD of the lot's next weighing from the saved data, so that step must run after
 * the first save.
 */
using System.Runtime.CompilerServices;
using SolvoRa.Application.Dtos.PisciBiometria;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Pisicultura;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    public class PisciBiometriaService : IPisciBiometriaService
    {
        /// <summary>
        /// Used only for its Context, from which GetAllPisciBiometria queries the PisciLote set.
        /// </summary>
        private readonly IRepository<Domain.Entities.EntityBase> _repositoryBase;
        /// <summary>
        /// Main repository: its Entity set, Context and GetPropriedadeTecnicoId are used by every
        /// method here except Delete, which calls its Delete.
        /// </summary>
        private readonly IRepository<Domain.Entities.Pisicultura.PisciBiometria> _repository;

        public PisciBiometriaService(IRepository<Domain.Entities.EntityBase> repositoryBase,
                                       IRepository<Domain.Entities.Pisicultura.PisciBiometria> repository)
        {
            _repositoryBase = repositoryBase;
            _repository = repository;
        }
        /// <summary>
        /// Deletion, including what is done with userId, is handed to the repository as is, with no
        /// checks here.
        /// </summary>
        public async Task Delete(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }

        /// <summary>
        /// Builds the list for one property and day: each lot that had entered by that day gets one
        /// record, real if weighed that day and virtual otherwise, carrying its four earlier
        /// weighings. Example: weighings on 1, 15 and 30 March with date 10 April and none that day
        /// give a virtual record dated 10 April with ULT 30 March, PENULT 15 March, ANT_PENULT 1
        /// March and the ANTES fields null.
        /// </summary>
        public async Task<List<PisciBiometriaDto>> GetAllPisciBiometria(Guid idPropriedade, DateTime date, string x)
        {
            // Every later filter compares CodPropriedade with this mapped value, not with
            // idPropriedade itself.
            var propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            //Pegar todos os Pisci Lotes que estavam em vigência na data
            var pisciLotes = await _repositoryBase.Context.Set<PisciLote>()
                                                  .AsNoTracking()
                                                  .Include(i => i.PisciBiometria)
                                                  .Where(i =>
                                                                i.DatExclusao == null &&
                                                                i.CodPropriedade == propriedadeTecnicoId &&
                                                                i.DatEntrada != null &&
                                                                i.DatEntrada.Value.Date <= date)
                                                  .ToListAsync();

            // Real weighings on the day itself, compared by calendar date. This filter does not
            // check the lot's entry date, so a record whose lot is not in pisciLotes stays in the
            // result but gets no history fields below.
            var pisciBiometria = await _repository.Entity
                                                  .AsNoTracking()
                                                  .Include(i => i.CodLoteNavigation)
                                                  .Where(w =>
                                                           w.DatExclusao == null &&
                                                           w.CodLoteNavigation.CodPropriedade == propriedadeTecnicoId &&
                                                           w.DatBiometria != null &&
                                                           w.DatBiometria.Value.Date == date &&
                                                           w.CodLoteNavigation.DatExclusao == null)
                                                  .ToListAsync();

            // Each iteration runs twelve synchronous queries; each level searches strictly before
            // the date found at the level above, so the chain walks back one weighing at a time.
            foreach (var pisciLote in pisciLotes)
            {
                // Latest weighing strictly before date. When the lot has none this is null, and
                // since a comparison with null matches no row, every deeper date, weight and GMD
                // below is null too.
                var datUltimaBiometria = _repository.Entity
                                            .AsNoTracking()
                                            .Where(w =>
                                                    w.DatExclusao == null &&
                                                    w.CodPisciLote == pisciLote.RowId &&
                                                    w.DatBiometria < date)
                                            .OrderByDescending(o => o.DatBiometria)
                                            .Select(S => S.DatBiometria)
                                            .FirstOrDefault();

                // Second level: the latest weighing strictly before datUltimaBiometria.
                var datPenultimaBiometria = _repository.Entity
                                            .AsNoTracking()
                                            .Where(w =>
                                                    w.DatExclusao == null &&
                                                    w.CodPisciLote == pisciLote.RowId &&
                                                    w.DatBiometria < datUltimaBiometria)
                                            .OrderByDescending(o => o.DatBiometria)
                                            .Select(S => S.DatBiometria)
                                            .FirstOrDefault();

                var datAntPenultimaBiometria = _repository.Entity
                                            .AsNoTracking()
                                            .Where(w =>
                                                    w.DatExclusao == null &&
                                                    w.CodPisciLote == pisciLote.RowId &&
                                                    w.DatBiometria < datPenultimaBiometria)
                                            .OrderByDescending(o => o.DatBiometria)
                                            .Select(S => S.DatBiometria)
                                            .FirstOrDefault();

                // The weight and GMD queries repeat the filter and ordering of the matching date
                // query, so they read from the same ranked weighing.
                var VLR_ULT_BIOMETRIA = _repository.Entity
                                            .AsNoTracking()
                                            .Where(w =>
                                                    w.DatExclusao == null &&
                                                    w.CodPisciLote == pisciLote.RowId &&
                                                    w.DatBiometria < date)
                                            .OrderByDescending(o => o.DatBiometria)
                                            .Select(S => S.NuPeso)
                                            .FirstOrDefault();

                var GMD_ULT_BIOMETRIA = _repository.Entity
                                            .AsNoTracking()
                                            .Where(w =>
                                                    w.DatExclusao == null &&
                                                    w.CodPisciLote == pisciLote.RowId &&
                                                    w.DatBiometria < date)
                                            .OrderByDescending(o => o.DatBiometria)
                                            .Select(S => S.Gmd)
                                            .FirstOrDefault();
                // PENULT weight and GMD use the same cut-off as datPenultimaBiometria, one
                // weighing before the latest.
                var VLR_PENULT_BIOMETRIA = _repository.Entity
                                            .AsNoTracking()
                                            .Where(w =>
                                                    w.DatExclusao == null &&
                                                    w.CodPisciLote == pisciLote.RowId &&
                                                    w.DatBiometria < datUltimaBiometria)
                                            .OrderByDescending(o => o.DatBiometria)
                                            .Select(S => S.NuPeso)
                                            .FirstOrDefault();

                var GMD_PENULT_BIOMETRIA = _repository.Entity
                                            .AsNoTracking()
                                            .Where(w =>
                                                    w.DatExclusao == null &&
                                                    w.CodPisciLote == pisciLote.RowId &&
                                                    w.DatBiometria < datUltimaBiometria)
                                            .OrderByDescending(o => o.DatBiometria)
                                            .Select(S => S.Gmd)
                                            .FirstOrDefault();

                var VLR_ANT_PENULT_BIOMETRIA = _repository.Entity
                                            .AsNoTracking()
                                            .Where(w =>
                                                    w.DatExclusao == null &&
                                                    w.CodPisciLote == pisciLote.RowId &&
                                                    w.DatBiometria < datPenultimaBiometria)
                                            .OrderByDescending(o => o.DatBiometria)
                                            .Select(S => S.NuPeso)
                                            .FirstOrDefault();

                var GMD_ANT_PENULT_BIOMETRIA = _repository.Entity
                                            .AsNoTracking()
                                            .Where(w =>
                                                    w.DatExclusao == null &&
                                                    w.CodPisciLote == pisciLote.RowId &&
                                                    w.DatBiometria < datPenultimaBiometria)
                                            .OrderByDescending(o => o.DatBiometria)
                                            .Select(S => S.Gmd)
                                            .FirstOrDefault();

                // Fourth level back; the records carry no history beyond this one.
                var datAntesAntPenultimaBiometria = _repository.Entity
                                            .AsNoTracking()
                                            .Where(w =>
                                                    w.DatExclusao == null &&
                                                    w.CodPisciLote == pisciLote.RowId &&
                                                    w.DatBiometria < datAntPenultimaBiometria)
                                            .OrderByDescending(o => o.DatBiometria)
                                            .Select(S => S.DatBiometria)
                                            .FirstOrDefault();

                var VLR_ANTES_ANT_PENULT_BIOMETRIA = _repository.Entity
                                            .AsNoTracking()
                                            .Where(w =>
                                                    w.DatExclusao == null &&
                                                    w.CodPisciLote == pisciLote.RowId &&
                                                    w.DatBiometria < datAntPenultimaBiometria)
                                            .OrderByDescending(o => o.DatBiometria)
                                            .Select(S => S.NuPeso)
                                            .FirstOrDefault();

                var GMD_ANTES_ANT_PENULT_BIOMETRIA = _repository.Entity
                                            .AsNoTracking()
                                            .Where(w =>
                                                    w.DatExclusao == null &&
                                                    w.CodPisciLote == pisciLote.RowId &&
                                                    w.DatBiometria < datAntPenultimaBiometria)
                                            .OrderByDescending(o => o.DatBiometria)
                                            .Select(S => S.Gmd)
                                            .FirstOrDefault();

                //Se não existe biometria no dia do lote, cria uma biometria virtual
                if (pisciBiometria.All(w => w.CodPisciLote != pisciLote.RowId))
                {
                    // A virtual record gets a fresh RowId and the lot as its navigation, so the
                    // final sort by status and name works for it; it is only returned, and is not
                    // added to any context here.
                    pisciBiometria.Add(new PisciBiometria
                    {
                        RowId = Guid.NewGuid(),
                        CodPisciLote = pisciLote.RowId,
                        CodLoteNavigation = pisciLote,
                        DatBiometria = date,
                        IsVirtual = true,
                        VLR_ULT_BIOMETRIA = VLR_ULT_BIOMETRIA,
                        GMD_ULT_BIOMETRIA = GMD_ULT_BIOMETRIA,
                        DAT_ULT_BIOMETRIA = datUltimaBiometria,
                        VLR_PENULT_BIOMETRIA = VLR_PENULT_BIOMETRIA,
                        GMD_PENULT_BIOMETRIA = GMD_PENULT_BIOMETRIA,
                        DAT_PENULT_BIOMETRIA = datPenultimaBiometria,
                        VLR_ANT_PENULT_BIOMETRIA = VLR_ANT_PENULT_BIOMETRIA,
                        GMD_ANT_PENULT_BIOMETRIA = GMD_ANT_PENULT_BIOMETRIA,
                        DAT_ANT_PENULT_BIOMETRIA = datAntPenultimaBiometria,
                        VLR_ANTES_ANT_PENULT_BIOMETRIA = VLR_ANTES_ANT_PENULT_BIOMETRIA,
                        GMD_ANTES_ANT_PENULT_BIOMETRIA = GMD_ANTES_ANT_PENULT_BIOMETRIA,
                        DAT_ANTES_ANT_PENULT_BIOMETRIA = datAntesAntPenultimaBiometria,
                    });
                }
                else
                {
                    // The lot has at least one real record that day. Only the first match in list
                    // order is flagged and filled, and each statement reruns the filter to reach
                    // that same record.
                    pisciBiometria.Where(w => w.CodPisciLote == pisciLote.RowId)
                            .ToList()[0].IsVirtual = false;

                    //adiciona aos registros das biometrias não virtuais ultimos registros de biometria anteriores
                    pisciBiometria.Where(w => w.CodPisciLote == pisciLote.RowId)
                            .ToList()[0].DAT_ULT_BIOMETRIA = datUltimaBiometria;
                    pisciBiometria.Where(w => w.CodPisciLote == pisciLote.RowId)
                        .ToList()[0].VLR_ULT_BIOMETRIA = VLR_ULT_BIOMETRIA;
                    pisciBiometria.Where(w => w.CodPisciLote == pisciLote.RowId)
                        .ToList()[0].GMD_ULT_BIOMETRIA = GMD_ULT_BIOMETRIA;
                    pisciBiometria.Where(w => w.CodPisciLote == pisciLote.RowId)
                        .ToList()[0].DAT_PENULT_BIOMETRIA = datPenultimaBiometria;
                    pisciBiometria.Where(w => w.CodPisciLote == pisciLote.RowId)
                        .ToList()[0].VLR_PENULT_BIOMETRIA = VLR_PENULT_BIOMETRIA;
                    pisciBiometria.Where(w => w.CodPisciLote == pisciLote.RowId)
                        .ToList()[0].GMD_PENULT_BIOMETRIA = GMD_PENULT_BIOMETRIA;
                    pisciBiometria.Where(w => w.CodPisciLote == pisciLote.RowId)
                        .ToList()[0].DAT_ANT_PENULT_BIOMETRIA = datAntPenultimaBiometria;
                    pisciBiometria.Where(w => w.CodPisciLote == pisciLote.RowId)
                        .ToList()[0].VLR_ANT_PENULT_BIOMETRIA = VLR_ANT_PENULT_BIOMETRIA;
                    pisciBiometria.Where(w => w.CodPisciLote == pisciLote.RowId)
                        .ToList()[0].GMD_ANT_PENULT_BIOMETRIA = GMD_ANT_PENULT_BIOMETRIA;
                    pisciBiometria.Where(w => w.CodPisciLote == pisciLote.RowId)
                        .ToList()[0].DAT_ANTES_ANT_PENULT_BIOMETRIA = datAntesAntPenultimaBiometria;
                    pisciBiometria.Where(w => w.CodPisciLote == pisciLote.RowId)
                        .ToList()[0].VLR_ANTES_ANT_PENULT_BIOMETRIA = VLR_ANTES_ANT_PENULT_BIOMETRIA;
                    pisciBiometria.Where(w => w.CodPisciLote == pisciLote.RowId)
                        .ToList()[0].GMD_ANTES_ANT_PENULT_BIOMETRIA = GMD_ANTES_ANT_PENULT_BIOMETRIA;
                }
            }

            // Sorts by lot status, then lot name, and maps the entities to DTOs with Mapster. The
            // sort needs CodLoteNavigation on every record, which the Include and the virtual
            // records both supply.
            return pisciBiometria.OrderBy(o => o.CodLoteNavigation.CodStatus)
                                 .ThenBy(o => o.CodLoteNavigation.NmLote)
                                 .Adapt<List<PisciBiometriaDto>>();
        }

        /// <summary>
        /// Lists the distinct dates that have non-deleted weighings of non-deleted lots; an empty
        /// idPropriedade drops the property filter and returns dates from all properties.
        /// </summary>
        public async Task<List<DatesLancamentosDto>> GetBiometriaLancDates(Guid idPropriedade)
        {
            // The alias names the column that SqlQuery maps onto DatesLancamentosDto.
            var sql = @"
                        SELECT DISTINCT
	                        PB.DAT_BIOMETRIA AS DAT_LANCAMENTO
                        FROM PISCI_BIOMETRIA PB
                        INNER JOIN PISCI_LOTE PL ON PL.ROWID = PB.COD_LOTE
                        WHERE
                            PB.DAT_EXCLUSAO IS NULL
                            AND PL.DAT_EXCLUSAO IS NULL";
            var parametros = new List<object>();

            // The {0} placeholder and parametros grow together; FormattableStringFactory.Create
            // turns each argument into a database parameter instead of splicing it into the SQL
            // text.
            if (idPropriedade != Guid.Empty)
            {
                sql += " AND PL.COD_PROPRIEDADE = {0}";
                // Filters by the same mapped id that the read path uses, not by idPropriedade
                // itself.
                parametros.Add(await _repository.GetPropriedadeTecnicoId(idPropriedade));
            }

            return await _repository.Context.Database
                            .SqlQuery<DatesLancamentosDto>(FormattableStringFactory.Create(sql, parametros.ToArray())).AsNoTracking().ToListAsync();
        }

        /// <summary>
        /// Saves one weighing by id, updating it if it exists and inserting it under that id
        /// otherwise, then recomputes the GMD of the lot's next weighing; returns the input dto
        /// unchanged.
        /// </summary>
        public async Task<UpdatePisciBiometriaDto> UpdatePisciBiometria(Guid id, UpdatePisciBiometriaDto dto)
        {
            // The route id must be set and must equal the body's RowId, otherwise nothing is
            // touched.
            if (id == Guid.Empty ||
                id != dto.RowId)
            {
                throw new Exception("Erro ao alterar PisciBiometria.");
            }

            // A missing or zero weight is refused before the transaction is opened.
            if (dto.NU_PESO == null ||
                dto.NU_PESO == 0)
            {
                throw new Exception("Peso igual a zero! Registro ignorado!");
            }

            using (var transaction = await _repository.Context.Database.BeginTransactionAsync())
            {
                try
                {
                    // The lot's next weighing after this one. Its daily gain is recalculated
                    // further down, once this edit is saved, in the same transaction.
                    var biometriaPosterior = await _repository.Entity
                                                              .Where(w => w.DatExclusao == null && w.CodPisciLote == dto.COD_LOTE && w.DatBiometria > dto.DAT_BIOMETRIA)
                                                              .OrderBy(o => o.DatBiometria)
                                                              .FirstOrDefaultAsync();

                    // A null result means the id is not yet stored, and the branch below inserts a
                    // record with that id.
                    var pisciBiometria = await _repository.GetById(id);

                    if (pisciBiometria != null)
                    {
                        // GMD is stored as sent, rounded to three decimal places; it is not
                        // derived from the weights for the edited record itself.
                        pisciBiometria.Gmd = decimal.Round(Convert.ToDecimal(dto.GMD), 3);
                        pisciBiometria.CodPisciLote = dto.COD_LOTE;
                        pisciBiometria.DatBiometria = dto.DAT_BIOMETRIA;
                        pisciBiometria.NuAnimaisMorto = dto.NU_ANIMAIS_MORTO;
                        pisciBiometria.NuPeso = dto.NU_PESO;
                        _repository.Entity.Update(pisciBiometria);
                    }
                    else
                    {

                        // New records are marked FlgKiloPGrama and Ativo; fields not set here keep
                        // their defaults.
                        PisciBiometria newPisciBiometria = new()
                        {
                            RowId = id,
                            CodPisciLote = dto.COD_LOTE,
                            DatBiometria = dto.DAT_BIOMETRIA,
                            NuAnimaisMorto = dto.NU_ANIMAIS_MORTO,
                            NuPeso = dto.NU_PESO,
                            FlgKiloPGrama = true,
                            Gmd = decimal.Round(Convert.ToDecimal(dto.GMD), 3),
                            Ativo = true,
                        };
                        await _repository.Entity.AddAsync(newPisciBiometria);
                    }

                    // The edit is saved first so the recalculation reads it; both commit or roll
                    // back as one.
                    await _repository.Context.SaveChangesAsync();
                    // Runs between the two saves so its queries see the edited weighing; the
                    // second save then writes the recalculated GMD.
                    AtualizaBiometriaPosterior(biometriaPosterior);
                    await _repository.Context.SaveChangesAsync();
                    await transaction.CommitAsync(); // Confirma sucesso na operação
                }
                catch (Exception ex)
                {
                    // The original exception is replaced by a plain Exception carrying only its
                    // message, so callers do not receive its type or stack trace.
                    await transaction.RollbackAsync(); // Descarta transação em caso de falha
                    throw new Exception(ex.Message);
                }
            }

            return dto;
        }

        //atualiza o GMD do registro posterior
        private void AtualizaBiometriaPosterior(PisciBiometria biometriaPosterior)
        {
            // Nothing happens when no later weighing was found, for example when the edited
            // weighing is the lot's latest.
            if (biometriaPosterior != null)
            {
                // This query runs after the edit is saved, so it reads the edited or new weighing.
                // Like the read path, it leaves out deleted weighings.
                var datUltimaBiometria = _repository.Entity
                                      .Where(w =>
                                              w.DatExclusao == null &&
                                              w.CodPisciLote == biometriaPosterior.CodPisciLote &&
                                              w.DatBiometria < biometriaPosterior.DatBiometria)
                                      .OrderByDescending(o => o.DatBiometria)
                                      .Select(S => S.DatBiometria)
                                      .FirstOrDefault();
                // Weight of that same preceding weighing, found by the same filter and ordering as
                // datUltimaBiometria.
                var VLR_ULT_BIOMETRIA = _repository.Entity
                                      .Where(w =>
                                              w.DatExclusao == null &&
                                              w.CodPisciLote == biometriaPosterior.CodPisciLote &&
                                              w.DatBiometria < biometriaPosterior.DatBiometria)
                                      .OrderByDescending(o => o.DatBiometria)
                                      .Select(S => S.NuPeso)
                                      .FirstOrDefault();

                // Here the PENULT values hold the next weighing itself, and the ULT values the
                // weighing just before it.
                var VLR_PENULT_BIOMETRIA = biometriaPosterior.NuPeso;
                var DAT_PENULT_BIOMETRIA = biometriaPosterior.DatBiometria;

                // If any of the four values is null, the stored GMD is left as it was.
                if (VLR_PENULT_BIOMETRIA != null &&
                    VLR_ULT_BIOMETRIA != null &&
                    datUltimaBiometria != null &&
                    DAT_PENULT_BIOMETRIA != null)
                {
                    // Example: a previous weighing of 0.500 on 1 March and a next one of 0.800 on
                    // 31 March give 30 days and a 0.300 difference, so GMD = 0.3 / 30 = 0.010 per
                    // day.
                    var quantidadeDias = DAT_PENULT_BIOMETRIA - datUltimaBiometria;
                    var diferencaPeso = VLR_PENULT_BIOMETRIA - VLR_ULT_BIOMETRIA;

                    // Zero or negative spans are skipped, which also keeps the division away from
                    // zero; TotalDays is fractional when the dates carry times of day.
                    if (quantidadeDias!.Value.TotalDays > 0)
                    {
                        biometriaPosterior.Gmd = Convert.ToDecimal(diferencaPeso) / Convert.ToDecimal(quantidadeDias.Value.TotalDays);
                        biometriaPosterior.Gmd = decimal.Round(Convert.ToDecimal(biometriaPosterior.Gmd), 3);
                        // The caller follows this with a second SaveChangesAsync inside the same
                        // transaction, so the new GMD commits or rolls back with the edit.
                        _repository.Update(biometriaPosterior);
                    }
                }
            }
        }
    }
}
