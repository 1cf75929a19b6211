/*
 * Manages cobertura records of dairy sheep and goat females and the parto records that follow
 * them, on top of a generic repository and its EF Core context. The write methods that open a
 * database transaction stage their changes, call SaveChanges once and commit, and on any error
 * roll back and rethrow a new Exception carrying only the original message. Read methods first
 * resolve the technician property id, then pass the cobertura set through PrepareQuery, which
 * keeps records of living, unsold, non-excluded females of that property, before adding status and
 * parto filters and mapping with Mapster. A parto shares its RowId with its cobertura, so one id
 * links cobertura, parto and the offspring whose CodOvLeiteParto holds it.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    internal class OvLeiteCoberturaService : IOvLeiteCoberturaService
    {
        /// <summary>
        /// Holds the OvLeiteCobertura set (Entity) and the shared DbContext (Context); the
        /// OvLeiteParto and OvLeiteAnimal sets are reached through that Context, so all their
        /// changes share one SaveChanges and one transaction.
        /// </summary>
        private readonly IRepository<OvLeiteCobertura> _repository;

        public OvLeiteCoberturaService(IRepository<OvLeiteCobertura> repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Works in two modes chosen by dto.COBERTURAS. If the list has items, it is a batch
        /// diagnosis: each listed cobertura gets the same status and diagnosis date from the top
        /// level of dto. If the list is empty, one new cobertura is built from dto.COBERTURA. The
        /// input dto is returned unchanged, so the RowId generated for a new record is not written
        /// back into it.
        /// </summary>
        public async Task<CreateOvLeiteCoberturaDto> CreateOvLeiteCobertura(Guid idPropriedade, 
                                                                            CreateOvLeiteCoberturaDto dto,
                                                                            Guid userId)
        {
            // The transaction makes the batch all-or-nothing: if the third of three listed records
            // is missing, the first two updates are rolled back too.
            var transaction = await _repository.Context.Database.BeginTransactionAsync();

            try
            {
                if (dto.COBERTURAS.Count > 0)
                {
                    foreach (var item in dto.COBERTURAS)
                    {
                        // Loaded untracked and then attached with Update, which marks every column
                        // as modified. A RowId repeated in COBERTURAS would attach a second
                        // instance with the same key, which EF Core refuses, so the whole batch
                        // fails.
                        var cobertura = await _repository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(w => w.RowId == item.RowId);

                        if (cobertura is null)
                        {
                            throw new Exception("Cobertura não encontrada!");
                        }

                        //Atualiza o status de cobertura caso tenha sido informado
                        cobertura.CodOvLeiteSituacaoCobertura = dto.COD_OV_LEITE_SITUACAO_COBERTURA ?? OvLeiteSituacaoCobertura.NAO_DIAGNOSTICADO;
                        // The date is copied even when null, so a batch without a date clears any
                        // earlier diagnosis date on every listed record.
                        cobertura.DatDiagnosticoCobertura = dto.DAT_DIAGNOSTICO_COBERTURA;

                        _repository.Context.Update(cobertura);
                    }
                }
                else
                {
                    // Only reached when COBERTURAS is empty; without COBERTURA there is nothing to
                    // create.
                    if (dto.COBERTURA is null)
                    {
                        throw new Exception("Dados da cobertura não informados!");
                    }

                    // The diagnosis date is taken from the top-level dto, not from dto.COBERTURA,
                    // matching the batch branch.
                    var cobertura = new OvLeiteCobertura
                    {
                        RowId = Guid.NewGuid(),
                        CodFemea = dto.COBERTURA.COD_FEMEA,
                        CodMacho = dto.COBERTURA.COD_MACHO,
                        CodOvLeiteSituacaoCobertura = dto.COBERTURA.COD_OV_LEITE_SITUACAO_COBERTURA.Value,
                        DatDiagnosticoCobertura = dto.DAT_DIAGNOSTICO_COBERTURA,
                        FlgInseminacaoArtificial = dto.COBERTURA.FLG_INSEMINACAO_ARTIFICIAL,
                        DatCobertura = dto.COBERTURA.DAT_COBERTURA
                    };

                    await _repository.Context.AddAsync(cobertura);
                }

                // A single SaveChanges writes every staged update or insert; nothing reaches the
                // database before this line.
                await _repository.Context.SaveChangesAsync();

                await transaction.CommitAsync();

            }
            catch (Exception ex)
            {
                // Rollback runs before the rethrow; the new Exception keeps only the message, so
                // callers see the Portuguese validation texts as plain messages.
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                transaction?.Dispose();
            }

            return dto;
        }

        /// <summary>
        /// Deletion is delegated to the repository with the acting user; no parto or offspring
        /// checks are made here, unlike DeleteOvLeiteParto.
        /// </summary>
        public async Task DeleteOvLeiteCobertura(Guid id, Guid userId)
        {
            await _repository.Delete(id, userId);
        }

        /// <summary>
        /// situacaoCobertura picks the list: NAO_DIAGNOSTICADO returns undiagnosed coberturas,
        /// PRENHE returns pregnant ones filtered further by aParir, and any other id returns an
        /// empty list.
        /// </summary>
        public async Task<List<OvLeiteCoberturaDto>> GetAllOvLeiteCobertura(Guid idPropriedade, 
                                                                            Guid situacaoCobertura, 
                                                                            string aParir)
        {
            try
            {
                // The id returned here is the one PrepareQuery compares with the female's
                // CodPropriedade.
                var idPropriedadeTecnico = await _repository.GetPropriedadeTecnicoId(idPropriedade);

                var query = PrepareQuery(_repository.Context.Set<OvLeiteCobertura>(), idPropriedadeTecnico);

                if(situacaoCobertura == OvLeiteSituacaoCobertura.NAO_DIAGNOSTICADO)
                {
                    query = query
                        .Include(i => i.OvLeiteParto)
                        .Where(w => w.CodOvLeiteSituacaoCobertura == OvLeiteSituacaoCobertura.NAO_DIAGNOSTICADO);

                    return query.Adapt<List<OvLeiteCoberturaDto>>();
                }
                else if (situacaoCobertura == OvLeiteSituacaoCobertura.PRENHE)
                {
                    query = query
                        .Include(i => i.OvLeiteParto)
                        .Where(w => w.CodOvLeiteSituacaoCobertura == OvLeiteSituacaoCobertura.PRENHE);

                    // A failed parse leaves parir at 0, so null, empty or non-numeric aParir
                    // applies no parto filter. Example: "1" keeps pregnancies with no parto yet,
                    // "2" keeps those already delivered, "3" keeps both.
                    int.TryParse(aParir, out int parir);

                    switch (parir)
                    {
                        case 1:
                            query = query.Where(w => w.OvLeiteParto == null);
                            break;
                        case 2:
                            query = query.Where(w => w.OvLeiteParto != null);
                            break;
                    }

                    return query.Adapt<List<OvLeiteCoberturaDto>>();
                }
                else
                {
                    return [];
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original exception and stack trace, unlike the
                // write methods.
                throw;
            }
        }

        /// <summary>
        /// Pregnant coberturas with no parto record yet, i.e. females still due to deliver; the
        /// same filters GetAllOvLeiteCobertura applies for PRENHE with aParir "1".
        /// </summary>
        public async Task<List<OvLeiteCoberturaDto>> GetAParir(Guid idPropriedade)
        {
            var idPropriedadeTecnico = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            // The status is matched through the navigation's RowId rather than the foreign key
            // column; the property check repeats the one in PrepareQuery.
            var cobertura = PrepareQuery(_repository.Context.Set<OvLeiteCobertura>(), idPropriedadeTecnico)
                .AsTracking()
                .Include(i => i.CodFemeaNavigation)
                .Include(i => i.CodOvLeiteSituacaoCoberturaNavigation)
                .Include(i => i.OvLeiteParto)
                .Where(w => w.CodFemeaNavigation.CodPropriedade == idPropriedadeTecnico &&
                            w.CodOvLeiteSituacaoCoberturaNavigation.RowId == OvLeiteSituacaoCobertura.PRENHE &&
                            w.OvLeiteParto == null);

            return cobertura.Adapt<List<OvLeiteCoberturaDto>>();
        }

        /// <summary>
        /// Mirror of GetAParir: pregnant coberturas whose parto already exists.
        /// </summary>
        public async Task<List<OvLeiteCoberturaDto>> GetParidas(Guid idPropriedade)
        {
            var idPropriedadeTecnico = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            var cobertura = PrepareQuery(_repository.Context.Set<OvLeiteCobertura>(), idPropriedadeTecnico)
                .Include(i => i.CodFemeaNavigation)
                .Include(i => i.CodOvLeiteSituacaoCoberturaNavigation)
                .Include(i => i.OvLeiteParto)
                .Where(w => w.CodFemeaNavigation.CodPropriedade == idPropriedadeTecnico &&
                            w.CodOvLeiteSituacaoCoberturaNavigation.RowId == OvLeiteSituacaoCobertura.PRENHE &&
                            w.OvLeiteParto != null);

            return cobertura.Adapt<List<OvLeiteCoberturaDto>>();
        }

        /// <summary>
        /// Looks up a parto by the id it shares with its cobertura; the extra condition requires
        /// the related cobertura row (Row) to carry the same key. Returns null when none matches.
        /// </summary>
        public async Task<OvLeitePartoReturnDto> GetOvLeiteParto(Guid id)
        {
            var parto = await _repository.Context.Set<OvLeiteParto>()
                .AsNoTracking()
                .Include(i => i.CodMaeNavigation)
                .Include(i => i.Row)
                .Where(w => w.RowId == id &&
                            w.RowId == w.Row.RowId)
                .FirstOrDefaultAsync();

            if (parto is null)
                return null;

            return parto.Adapt<OvLeitePartoReturnDto>();
        }

        /// <summary>
        /// Order matters: reject a second parto for the same cobertura, reject a missing date,
        /// stage the parto, stage the mother's category change, then save both together. If the
        /// mother is not found, UpdateOvLeiteCategoriaAnimal throws before SaveChanges, so the
        /// parto is not stored either.
        /// </summary>
        public async Task<OvLeiteCoberturaPartoReturnDto> CreateOvLeiteParto(Guid id,
                                                                             OvLeitePartoReturnDto dto,
                                                                             Guid userId)
        {
            var transaction = await _repository.Context.Database.BeginTransactionAsync();

            try
            {
                // Valida se já existe um parto cadastrado
                var parto = await _repository.Context.Set<OvLeiteParto>()
                    .AsNoTracking()
                    .Where(w => w.RowId == dto.RowId)
                    .FirstOrDefaultAsync();

                if (parto is not null)
                {
                    throw new Exception("Já existe um parto cadastrado para esta cobertura!");
                }

                if (dto.DatParto == null)
                {
                    throw new Exception("Data do Parto não pode ser nula!");
                }

                // dto.DatParto is already known to be non-null here, so the MinValue fallback is
                // not used. The parto takes dto.RowId, the cobertura's id, as its own key.
                var partoDto = new OvLeiteParto
                {
                    RowId = dto.RowId,
                    DatParto = dto.DatParto ?? DateTime.MinValue,
                    CodMae = dto.CodMae ?? Guid.Empty,
                    Ativo = true
                };

                // Changes are only staged here; SaveChanges further down writes them with the
                // category update.
                await _repository.Context.AddAsync(partoDto);

                //Atualiza a categoria da fêmea e a data do útimo parto
                await UpdateOvLeiteCategoriaAnimal(dto.CodMae ?? Guid.Empty, dto.DatParto, OvLeiteCategoriaAnimal.F_MAT_LACTANTE, userId);

                await _repository.Context.SaveChangesAsync();

                await transaction.CommitAsync();

                // Reloaded after commit with mother and cobertura included, so the result reflects
                // what was stored.
                var parto1 = await _repository.Context.Set<OvLeiteParto>()
                .AsNoTracking()
                .Include(i => i.CodMaeNavigation)
                .Include(i => i.Row)
                .Where(w => w.RowId == dto.RowId &&
                            w.RowId == w.Row.RowId)
                .FirstOrDefaultAsync();

                return parto1.Adapt<OvLeiteCoberturaPartoReturnDto>();

            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            { 
                transaction?.Dispose();
            }
        }

        /// <summary>
        /// id is the parto key, equal to its cobertura's RowId. Offspring linked to this parto are
        /// soft-excluded first, then the parto row itself is removed, all in one save.
        /// </summary>
        public async Task DeleteOvLeiteParto(Guid id, Guid userId)
        {
            var transaction = await _repository.Context.Database.BeginTransactionAsync();

            try
            {
                // Valida se existe um parto cadastrado
                var parto = await _repository.Context.Set<OvLeiteParto>()
                    .AsNoTracking()
                    .Where(w => w.RowId == id)
                    .FirstOrDefaultAsync();

                if (parto is null)
                {
                    throw new Exception("Parto não encontrado!");
                }
                
                // Only offspring not yet excluded are loaded; already excluded ones keep their
                // link.
                var animal = await _repository.Context.Set<OvLeiteAnimal>()
                    .AsNoTracking()
                    .Where(w => w.CodOvLeiteParto == id && w.DatExclusao == null)
                    .ToListAsync();

                if(animal.Count > 0)
                {
                    foreach (var crias in animal)
                    {
                        // The link is cleared before the parto is removed, so no offspring staged
                        // here still points at it.
                        crias.CodOvLeiteParto = null;
                        // Each offspring is soft-excluded rather than deleted: exclusion date,
                        // excluding user and Ativo false are set.
                        crias.DatExclusao = BrasiliaTime.Now;
                        crias.CodUsuarioExclusao = userId;
                        crias.Ativo = false;

                        _repository.Context.Update(crias);
                    }
                }

                _repository.Context.Set<OvLeiteParto>().Remove(parto);

                await _repository.Context.SaveChangesAsync();

                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                transaction?.Dispose();
            }
        }

        /// <summary>
        /// Atualiza categoria e último parto do animal
        /// </summary>
        /// <param name="idFemea">Id</param>
        /// <param name="datParto">Data do parto</param>
        /// <param name="categoria">Categoria do animal</param>
        /// <param name="userId">Id de quem criou o registro</param>
        /// <exception cref="Exception"></exception>
        private async Task UpdateOvLeiteCategoriaAnimal(Guid idFemea, DateTime? datParto, Guid categoria, Guid userId)
        {
            // Untracked load followed by Update below; only excluded-free animals qualify, so an
            // excluded mother makes the caller fail.
            var animal = await _repository.Context.Set<OvLeiteAnimal>()
                .AsNoTracking()
                .Where(w => w.RowId == idFemea && w.DatExclusao == null)
                .FirstOrDefaultAsync();

            if (animal is null)
            {
                throw new Exception("Animal não encontrado para atualizar a categoria!");
            }

            // A null date keeps the stored last parto date. Example: datParto null and
            // DatUltimoParto 10 March leaves 10 March while the category still changes.
            if (datParto is null)
            {
                datParto = animal.DatUltimoParto;
            }

            animal.CodOvLeiteCategoriaAnimal = categoria;
            animal.DatUltimoParto = datParto;

            // Only staged; the caller's SaveChanges persists it within its transaction.
            _repository.Context.Update(animal);
        }

        /// <summary>
        /// Only finds the cobertura if it is pregnant (PRENHE) and passes the PrepareQuery filters
        /// for the resolved property.
        /// </summary>
        public async Task<OvLeiteCoberturaDto> GetOvLeiteCoberturaById(Guid id,
                                                   Guid idPropriedade)
        {
            var idPropriedadeTecnico = await _repository.GetPropriedadeTecnicoId(idPropriedade);

            var cobertura = await PrepareQuery(_repository.Context.Set<OvLeiteCobertura>(), idPropriedadeTecnico)
                .AsTracking()
                .Include(i => i.CodFemeaNavigation)
                .Include(i => i.CodOvLeiteSituacaoCoberturaNavigation)
                .Include(i => i.OvLeiteParto)
                .Where(w => w.CodFemeaNavigation.CodPropriedade == idPropriedadeTecnico &&
                            w.CodOvLeiteSituacaoCoberturaNavigation.RowId == OvLeiteSituacaoCobertura.PRENHE &&
                            w.RowId == id)
                .FirstOrDefaultAsync();

            return cobertura.Adapt<OvLeiteCoberturaDto>();

        }

        /// <summary>
        /// Partial update: every field left null in dto keeps its stored value, e.g. COD_MACHO null
        /// with DAT_COBERTURA set changes only the date. The diagnosis date is not touched here; it
        /// is set in CreateOvLeiteCobertura. Returns the input dto, not the stored record.
        /// </summary>
        public async Task<UpdateOvLeiteCoberturaDto> UpdateOvLeiteCobertura(Guid id,
                                                       UpdateOvLeiteCoberturaDto dto)
        {
            var transaction = await _repository.Context.Database.BeginTransactionAsync();

            try
            {
                // The route id and body RowId must agree before anything is loaded.
                if (dto.RowId != id)
                {
                    throw new Exception("Dados não conferem!");
                }

                // Valida se existe uma cobertura cadastrada
                var cobertura = await _repository.Entity
                    .AsNoTracking()
                    .Where(w => w.RowId == dto.RowId)
                    .FirstOrDefaultAsync();

                if (cobertura is null)
                {
                    throw new Exception("Cobertura não encontrada!");
                }

                cobertura.CodFemea = dto.COD_FEMEA ?? cobertura.CodFemea;
                cobertura.CodFemeaDoadora = dto.COD_FEMEA_DOADORA ?? cobertura.CodFemeaDoadora;
                cobertura.CodMacho = dto.COD_MACHO ?? cobertura.CodMacho;
                cobertura.CodOvLeiteSituacaoCobertura = dto.COD_OV_LEITE_SITUACAO_COBERTURA ?? cobertura.CodOvLeiteSituacaoCobertura;
                cobertura.FlgInseminacaoArtificial = dto.FLG_INSEMINACAO_ARTIFICIAL ?? cobertura.FlgInseminacaoArtificial;
                cobertura.DatCobertura = dto.DAT_COBERTURA ?? cobertura.DatCobertura;

                _repository.Entity.Update(cobertura);

                // Saved through the repository's own save method instead of
                // Context.SaveChangesAsync, still inside the open transaction.
                await _repository.SaveAsync();

                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                transaction?.Dispose();
            }

            return dto;
        }

        #region Helpers
        /// <summary>
        /// Adds the shared filters: the female must not be dead, slaughtered, sold or stillborn,
        /// must not be excluded, must belong to the property, and the cobertura itself must not be
        /// excluded. It also runs the query once, loads every OvLeiteAnimal row into memory and
        /// fills QTDE_CRIA and DAT_PARTO on the loaded records. It returns the filtered query
        /// itself, not the list, so callers keep adding Include and Where clauses.
        /// </summary>
        private IQueryable<OvLeiteCobertura> PrepareQuery(IQueryable<OvLeiteCobertura> query, Guid idPropriedadeTecnico)
        {
            query = 
                query.Where(i => i.CodFemeaNavigation.FlgAnimalMorto == false && 
                                 i.CodFemeaNavigation.FlgAnimalAbate == false &&
                                 i.CodFemeaNavigation.FlgAnimalVendido == false &&
                                 i.CodFemeaNavigation.FlgNatimorto == false &&
                                 i.CodFemeaNavigation.DatExclusao == null && 
                                 i.CodFemeaNavigation.CodPropriedade == idPropriedadeTecnico &&
                                 i.DatExclusao == null);

            var resultado = query.ToList();

            var listCrias = _repository.Context.Set<OvLeiteAnimal>().ToList();

            foreach (var item in resultado)
            {
                // Counts live offspring of this cobertura's parto, matched by the shared RowId:
                // not excluded, not dead, slaughtered or sold, and without a death date.
                item.QTDE_CRIA = listCrias.Where(w => w.CodOvLeiteParto == item.RowId &&
                                                      w.DatExclusao == null &&
                                                      w.FlgAnimalMorto == false &&
                                                      w.FlgAnimalAbate == false && 
                                                      w.FlgAnimalVendido == false &&
                                                      w.DatMorte == null)
                                          .Count();

                // The female is found in the animal list by her RowId and her DatUltimoParto is
                // used; no match gives null.
                item.DAT_PARTO = listCrias.Where(w => w.RowId == item.CodFemeaNavigation.RowId)
                                          .Select(s => s.DatUltimoParto)
                                          .FirstOrDefault();

                // DateTime.MinValue is treated as no parto, so DAT_PARTO is reported as null
                // instead.
                if (item.DAT_PARTO == DateTime.MinValue)
                {
                    item.DAT_PARTO = null; 
                }
            }

            return query;
        } 

        #endregion
    }
}
