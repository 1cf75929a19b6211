/*
 * Reads, lists and saves cattle handling entries (CorteManejo) for one property through a single
 * repository, using both its entity set and its underlying EF Core context. Each read first turns
 * the incoming property id into the id stored on the lots through GetPropriedadeTecnicoId, then
 * filters entries through their lot. Reads use AsNoTracking and copy lot, category and
 * handling-type names onto flat fields before Mapster maps the entities to DTOs. Writes set
 * inclusion and change timestamps from BrasiliaTime.Now and the user ids carried by the DTO;
 * UpdateManejoCorte wraps its write in an explicit transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolvoRa.Application.Dtos.ManejoCorte;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace SolvoRa.Application.Services
{
    /// <summary>
    /// Receives the repository through the primary constructor; every method works through this one
    /// instance, so all queries and saves share its context.
    /// </summary>
    internal class ManejoCorteService(IRepository<CorteManejo> repository) : IManejoCorteService
    {
        private readonly IRepository<CorteManejo> _repository = repository;

        /// <summary>
        /// Returns every handling entry whose lot belongs to the property, whatever its exclusion
        /// date, each with its lot, category and handling-type names filled in.
        /// </summary>
        public async Task<List<ManejoCorteDto>> GetAllManejoCorte(Guid idPropriedade)
        {
            Guid propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            // The three Includes load the navigations that the loop below reads; without them
            // those navigation properties would not be loaded by this query and the name copies
            // would fail.
            var lstManejoCorte = await _repository.Entity.AsNoTracking()
                .Include(x => x.CodCorteLoteNavigation)
                .ThenInclude(x => x.CodCorteAnimalCategoriaNavigation)
                .Include(x => x.CodCorteTipoManejoNavigation)
                .Where(x => x.CodCorteLoteNavigation.CodPropriedade == propriedadeTecnicoId)
                .ToListAsync();

            // The names are copied onto flat entity fields because the DTO mapping reads those
            // fields rather than the navigations.
            foreach (var r in lstManejoCorte)
            {
                r.NM_CORTE_ANIMAL_CATEGORIA = r.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation.NmCategoria;
                r.NM_CORTE_LOTE = r.CodCorteLoteNavigation.NmLote;
                r.NM_TP_MANEJO = r.CodCorteTipoManejoNavigation.NmTpManejo;
            }

            // If Mapster yields null, the caller still gets an empty list.
            return lstManejoCorte.Adapt<List<ManejoCorteDto>>() ?? [];
        }

        /// <summary>
        /// Lists each distinct handling date for the property, counting only entries and lots with
        /// no exclusion date.
        /// </summary>
        public async Task<List<DatesLancamentosDto>> GetManejoLancDates(Guid idPropriedade)
        {
            Guid propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            // Because this is a FormattableString, EF Core sends the interpolated id as a query
            // parameter. The DAT_LANCAMENTO alias has to match the DTO property that SqlQuery
            // fills.
            FormattableString sql = $@"
                        SELECT DISTINCT
                            CM.DAT_MANEJO AS DAT_LANCAMENTO
                        FROM CORTE_MANEJO CM 
                        INNER JOIN CORTE_LOTE CL ON CL.ROWID = CM.COD_CORTE_LOTE
                        WHERE CL.COD_PROPRIEDADE = {propriedadeTecnicoId}
                        AND CL.DAT_EXCLUSAO IS NULL
                        AND CM.DAT_EXCLUSAO IS NULL";

            return await _repository.Context.Database.SqlQuery<DatesLancamentosDto>(sql).ToListAsync();
        }

        /// <summary>
        /// Builds the grid for one day: real entries of that day, optionally of one handling type,
        /// plus one unsaved placeholder row for each active lot that has no entry. For example,
        /// with lots A, B and C and two entries for A, the result has four rows: A's two entries
        /// and placeholders for B and C.
        /// </summary>
        public async Task<List<ManejoCorteDto>> GetPorDatManejo(Guid idPropriedade, DateTime datManejo, Guid? codTipoManejo)
        {
            Guid propriedadeTecnicoId = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            //  Separa o dia inteiro de dataL
            datManejo = datManejo.Date;

            //  Busca as lotes da propriedade
            var lstLote = _repository.Context.Set<CorteLote>().AsNoTracking()
                                               .Include(i => i.CodCorteAnimalCategoriaNavigation)
                                               .Where(w => w.CodPropriedade == propriedadeTecnicoId && w.DatExclusao == null).ToList();

            // Pega a lista de lançamentos
            var lstLancamentos = _repository.Entity.AsNoTracking()
                                                         .Include(x => x.CodCorteLoteNavigation)
                                                         .ThenInclude(x => x.CodCorteAnimalCategoriaNavigation)
                                                         .Where(w => w.DatExclusao == null
                                                                  && (w.DatManejo >= datManejo && w.DatManejo < datManejo.AddDays(1))
                                                                  // Filtro de propriedade
                                                                  && w.CodCorteLoteNavigation.DatExclusao == null
                                                                  && w.CodCorteLoteNavigation.CodPropriedade == propriedadeTecnicoId
                                                                  && (codTipoManejo != null ? w.CodCorteTipoManejo == codTipoManejo : true)
                                                                  ).ToList();


            // This is a deferred Select, so each Contains call below enumerates the entries again.
            IEnumerable<Guid> listIdLotesComLancamento = lstLancamentos.Select(s => s.CodCorteLote);
            // Starts with all active lots; if the day has no entries, every lot gets a
            // placeholder.
            var listLoteSemLancamento = lstLote.ToList();

            if (listIdLotesComLancamento != null && listIdLotesComLancamento.ToList().Count > 0)
            {
                // Keeps only the lots whose RowId appears in no entry of the day.
                listLoteSemLancamento = lstLote.Where(w => !listIdLotesComLancamento.Contains(w.RowId)).ToList();
            }

            if (lstLancamentos != null && lstLancamentos.Count > 0)
            {
                foreach (CorteManejo f in lstLancamentos)
                {

                    // Fills the flat category, lot and animal-count fields from the included lot,
                    // so real rows carry the same fields as placeholders.
                    f.COD_CORTE_ANIMAL_CATEGORIA = f.CodCorteLoteNavigation.CodCorteAnimalCategoria;
                    f.NM_CORTE_ANIMAL_CATEGORIA = f.CodCorteLoteNavigation.CodCorteAnimalCategoriaNavigation.NmCategoria;
                    f.QTD_ANIMAIS = f.CodCorteLoteNavigation.NuAnimais;
                    f.NM_CORTE_LOTE = f.CodCorteLoteNavigation.NmLote;
                }
            }

            // Placeholders get a fresh RowId and no handling date or quantity, and they are never
            // added to the context, so nothing is saved here.
            foreach (var lote in listLoteSemLancamento.ToList())
            {
                lstLancamentos.Add(new CorteManejo
                {
                    RowId = Guid.NewGuid(),
                    CodCorteLote = lote.RowId,
                    COD_CORTE_ANIMAL_CATEGORIA = lote.CodCorteAnimalCategoria,
                    NM_CORTE_ANIMAL_CATEGORIA = lote.CodCorteAnimalCategoriaNavigation.NmCategoria,
                    QTD_ANIMAIS = lote.NuAnimais,
                    NM_CORTE_LOTE = lote.NmLote,
                });
            }

            // Real entries come first in the list, followed by the placeholders in lot query
            // order.
            return lstLancamentos.Adapt<List<ManejoCorteDto>>() ?? [];
        }

    

        /// <summary>
        /// Works as an upsert: it updates the entry with this id if one exists, and otherwise
        /// inserts a new one under that same id. It returns null without writing when the route id
        /// and the DTO's RowId differ.
        /// </summary>
        public async Task<UpdateManejoCorteDto?> UpdateManejoCorte(Guid id, UpdateManejoCorteDto dto)
        {
            Console.WriteLine($"BBBBBBBBBBBBBBB {id}");

            using IDbContextTransaction transaction = await _repository.Context.Database.BeginTransactionAsync();

            try
            {
                // This early return leaves before any commit, so the using declaration disposes
                // the transaction and nothing is written.
                if (id != dto.RowId)
                    return null;

                // The entity is loaded with tracking so the changes below reach SaveChangesAsync.
                var objManejo = await _repository.Entity.FirstOrDefaultAsync(x => x.RowId == id);

                if (objManejo != null)
                {
                    objManejo.DatManejo = dto.DAT_MANEJO;
                    objManejo.NuQtdRealizada = dto.NU_QTD_REALIZADA;
                    objManejo.Observacao = dto.OBSERVACAO;
                    objManejo.CodCorteLote = dto.COD_CORTE_LOTE;
                    objManejo.CodCorteTipoManejo = dto.COD_CORTE_TIPO_MANEJO;
                    objManejo.DatAlteracao = BrasiliaTime.Now;
                    objManejo.CodUsuarioAlteracao = dto.User;

                    _repository.Context.Update(objManejo);
                }
                else
                {
                    // A missing id becomes an insert that keeps the caller's id, marked active and
                    // stamped with both inclusion and change data.
                    objManejo = new CorteManejo
                    {
                        RowId = id,
                        DatManejo = dto.DAT_MANEJO,
                        NuQtdRealizada = dto.NU_QTD_REALIZADA,
                        Observacao = dto.OBSERVACAO,
                        CodCorteLote = dto.COD_CORTE_LOTE,
                        CodCorteTipoManejo = dto.COD_CORTE_TIPO_MANEJO,
                        DatInclusao = BrasiliaTime.Now,
                        CodUsuarioInclusao = dto.User,
                        DatAlteracao = BrasiliaTime.Now,
                        CodUsuarioAlteracao = dto.User,
                        Ativo = true
                    };

                    await _repository.Context.AddAsync(objManejo);
                }

                // Saving before committing makes the insert or update part of the transaction
                // started above.
                await _repository.Context.SaveChangesAsync();
                await transaction.CommitAsync();

                // The response is built from the saved entity, not echoed from the DTO, and it
                // does not include the user id.
                return new UpdateManejoCorteDto
                {
                    RowId = objManejo.RowId,
                    COD_CORTE_TIPO_MANEJO = objManejo.CodCorteTipoManejo,
                    COD_CORTE_LOTE = objManejo.CodCorteLote,
                    DAT_MANEJO = objManejo.DatManejo,
                    NU_QTD_REALIZADA = objManejo.NuQtdRealizada,
                    OBSERVACAO = objManejo.Observacao,
                    ATIVO = objManejo.Ativo
                };
            }
            catch (Exception ex)
            {
                // Rolls back, then throws a new Exception that carries only the original message
                // text, not the original exception.
                await transaction.RollbackAsync();
                throw new Exception("Falha ao salvar o manejo de corte: " + ex.Message);
            }
        }

        /// <summary>
        /// Delegates to the repository with the acting user's id; what deletion means there is
        /// decided by the repository.
        /// </summary>
        public async Task DeleteManejoCorte(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }

        /// <summary>
        /// Inserts one active entry without a transaction and without checking for an existing id.
        /// An empty RowId is replaced with a new Guid.
        /// </summary>
        public async Task<CreateManejoCorteDto> CreateManejoCorte(Guid idPropriedade, CreateManejoCorteDto dto)
        {
            var objManejo = new CorteManejo
            {
                RowId = dto.RowId == Guid.Empty ? Guid.NewGuid() : dto.RowId,
                DatManejo = dto.DAT_MANEJO,
                NuQtdRealizada = dto.NU_QTD_REALIZADA,
                Observacao = dto.OBSERVACAO,
                CodCorteLote = dto.COD_CORTE_LOTE,
                CodCorteTipoManejo = dto.COD_CORTE_TIPO_MANEJO,
                DatInclusao = BrasiliaTime.Now,
                CodUsuarioInclusao = dto.User,
                DatAlteracao = BrasiliaTime.Now,
                CodUsuarioAlteracao = dto.User,
                Ativo = true
            };
            await _repository.Context.AddAsync(objManejo);
            await _repository.Context.SaveChangesAsync();
            // Returns the DTO exactly as received, so a Guid generated above does not appear in
            // the result.
            return dto;
        }
    }
}
