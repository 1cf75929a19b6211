/*
 * Reads and writes an Ir record, the per-column values stored for it as IrColuna rows, and the
 * IrObservacao notes attached to those values, each through its own generic repository. Reads only
 * return rows whose DatExclusao is null, and deletes only stamp DatExclusao, CodUsuarioExclusao
 * and Ativo. Writes of new records stamp audit fields from BrasiliaTime.Now. CreateIrColuna and
 * UpdateIrColuna both pass the incoming column values through PrepareDataIrColuna, which sorts
 * each raw value into a numeric, date or text field. GetAllIrColuna(codPropriedade, codItem) turns
 * those fields back into one keyed value per column.
 */
using SolvoRa.Application.Dtos.Ir;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities._Ir;
using SolvoRa.Application.Requests.Ir;
using Mapster;
using Microsoft.EntityFrameworkCore;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace SolvoRa.Application.Services
{
    public class IRsService : IIRsService
    {
        /// <summary>
        /// The Ir repository also serves the shared DbContext and the property-to-technician lookup
        /// used by CreateIrColuna and GetAllIrColuna.
        /// </summary>
        private readonly IRepository<Ir> _repository;
        private readonly IRepository<IrColuna> _irColunaRepository;
        private readonly IRepository<IrObservacao> _irObservacaoRepository;
        private readonly IRepository<Coluna> _colunaRepository;

        public IRsService(IRepository<Ir> repository,
            IRepository<IrColuna> irColunaRepository,
            IRepository<IrObservacao> irObservacaoRepository,
            IRepository<Coluna> colunaRepository)
        {
            _repository = repository;
            _irColunaRepository = irColunaRepository;
            _irObservacaoRepository = irObservacaoRepository;
            _colunaRepository = colunaRepository;
        }

        public async Task<List<IrReturnDto>> GetAllIr()
        {
            var result = await _repository.GetAll();
            return result.Adapt<List<IrReturnDto>>();
        }

        public async Task<List<IrColunaReturnDto>> GetAllIrColuna()
        {
            var result = await _irColunaRepository.GetAll();
            return result.Adapt<List<IrColunaReturnDto>>();
        }

        public async Task<List<IrObservacaoReturnDto>> GetAllIrObservacao()
        {
            var result = await _irObservacaoRepository.GetAll();
            return result.Adapt<List<IrObservacaoReturnDto>>();
        }

        /// <summary>
        /// Applies the same soft-delete filter as the other lookups and loads the project,
        /// technician, item, property and activity navigations. When no live row has the id, a null
        /// entity is passed to Mapster.
        /// </summary>
        public async Task<IrReturnDto> GetByIdIr(Guid id)
        {
            var query = await _repository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodProjetoNavigation)
                .Include(x => x.CodTecnicoNavigation)
                .Include(x => x.CodItemNavigation)
                .Include(x => x.CodPropriedadeNavigation)
                .Include(x => x.CodAtividadeNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id);
            return query.Adapt<IrReturnDto>();
        }

        /// <summary>
        /// Loads the parent Ir together with that Ir's project, so the DTO can reach the project
        /// through the column row.
        /// </summary>
        public async Task<IrColunaReturnDto> GetByIdIrColuna(Guid id)
        {
            var query = await _irColunaRepository.Entity
                .AsNoTracking()
                .Where(x => x.DatExclusao == null)
                .Include(x => x.CodIrNavigation).ThenInclude(x => x.CodProjetoNavigation)
                .Include(x => x.CodColunaNavigation)
                .Include(x => x.CodItemNavigation)
                .Include(x => x.CodPropriedadeNavigation)
                .FirstOrDefaultAsync(x => x.RowId == id);
            return query.Adapt<IrColunaReturnDto>();
        }

        /// <summary>
        /// Despite the name, this returns every live observation whose CodIrColuna equals the id,
        /// not a single row.
        /// </summary>
        public async Task<List<IrObservacaoReturnDto>> GetByCodIrColunaIrObservacao(Guid id)
        {
            var query = await _irObservacaoRepository.Entity
                .AsNoTracking()
                .Where(x =>
                    x.CodIrColuna == id &&
                    x.CodIrColuna == id &&
                    x.DatExclusao == null)
                .Include(x => x.CodIrColunaNavigation)
                .Include(x => x.CodUsuarioNavigation)
                .ToListAsync();
            return query.Adapt<List<IrObservacaoReturnDto>>();
        }

        /// <summary>
        /// Saves one observation inside its own transaction and returns its RowId as it stands
        /// after the commit.
        /// </summary>
        public async Task<Guid> CreateIrColunaObservacao(IrObservacaoCreateDto dto)
        {
            var entity = dto.Adapt<IrObservacao>();
            using var transaction = await _irObservacaoRepository.Context.Database.BeginTransactionAsync();

            try
            {
                entity.DatObservacao = BrasiliaTime.Now;
                // The author of the observation is resolved from the identity user id in dto.User,
                // while the audit columns keep the raw dto.User value.
                entity.CodUsuario = await _irObservacaoRepository.GetIdPropriedadeTecnicoByIdIdentityUser(dto.User);
                entity.CodUsuarioInclusao = dto.User;
                entity.DatInclusao = BrasiliaTime.Now;
                entity.CodUsuarioAlteracao = dto.User;
                entity.DatAlteracao = BrasiliaTime.Now;

                await _irObservacaoRepository.Context.AddAsync(entity);
                await _irObservacaoRepository.Context.SaveChangesAsync();

                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                // Only the message survives: callers receive a plain Exception, and the original
                // exception type and stack trace are dropped.
                throw new Exception(ex.Message);
            }

            return entity.RowId;
        }

        /// <summary>
        /// Creates the Ir when dto.RowId does not match an existing one, then adds every submitted
        /// column value under that Ir. All of this is written with one SaveChanges inside a
        /// transaction, so either the Ir and all its columns are stored or nothing is.
        /// </summary>
        public async Task<IrColunaRequest> CreateIrColuna(IrColunaRequest dto, Guid idPropriedade)
        {
            DateTime _data = BrasiliaTime.Now;
            var transaction = await _repository.Context.Database.BeginTransactionAsync();
            try
            {
                var propriedadeTecnico = await _repository.GetPropriedadeTecnico(idPropriedade);

                // A property with no linked project aborts the whole call. That exception is
                // caught below, which rolls back the transaction.
                var projeto = propriedadeTecnico.CodProjeto ?? throw new Exception("Projeto não encontrado para a propriedade informada.");

                var ir = await _repository.GetById(dto.RowId) ?? new Ir
                {
                    CodProjeto = projeto,
                    CodTecnico = propriedadeTecnico.CodUsuarioTecnico,
                    CodItem = dto.CodItem,
                    CodPropriedade = dto.CodPropriedade,
                    CodAtividade = dto.CodAtividade
                };

                // A freshly built Ir still has an empty RowId, so this branch runs only for the
                // fallback object. An Ir loaded by GetById keeps its audit fields untouched.
                if (ir.RowId == Guid.Empty)
                {
                    ir.RowId = Guid.NewGuid();
                    ir.CodUsuarioInclusao = dto.User;
                    ir.DatInclusao = BrasiliaTime.Now;
                    ir.CodUsuarioAlteracao = dto.User;
                    ir.DatAlteracao = BrasiliaTime.Now;
                    ir.Ativo = true;
                    await _repository.Context.AddAsync(ir);
                }

                var irColunas = PrepareDataIrColuna(dto, _data, ir.RowId);

                foreach (var irColuna in irColunas)
                {
                    // Any RowId sent by the client is replaced here, so CreateIrColuna always
                    // inserts rather than updating existing column rows.
                    irColuna.RowId = Guid.NewGuid();
                    // Setting the navigation links each column to the same tracked Ir instance,
                    // including one that was only added in this same call.
                    irColuna.CodIrNavigation = ir;
                    irColuna.Ativo = true;
                    await _repository.Context.Set<IrColuna>().AddAsync(irColuna);
                }

                await _repository.Context.SaveChangesAsync();

                await transaction.CommitAsync();
                return dto;
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                if (transaction != null)
                    await transaction.DisposeAsync();
            }
        }

        /// <summary>
        /// Turns each submitted column value into an IrColuna, putting the value into exactly one
        /// of NumValor, DatValor/DscValor or DscValor, or into none of them when it is blank. For
        /// example, "12,5" matches the numeric pattern, so its comma becomes a dot and it is stored
        /// as NumValor 12.5. A non-numeric value on a DATA or MESANO column is parsed as a date.
        /// Any other text goes to DscValor unchanged.
        /// </summary>
        private static HashSet<IrColuna> PrepareDataIrColuna(IrColunaRequest dto, DateTime _data, Guid irRowId)
        {
            var irColunas = new HashSet<IrColuna>();

            foreach (var dtoIrColuna in dto.Colunas)
            {
                // Accepts an optional group of digits followed by a dot or comma, then at least
                // one digit. "3", ".5" and "12,5" match, but "1.000,50" does not and is treated as
                // text.
                var pattern = new Regex(@"^(?:\d*[\.,])?\d+$");
                string value = Convert.ToString(dtoIrColuna.Value.Value).Trim();

                string? dscValue = null;
                DateTime? dateValue = null;

                if (!string.IsNullOrEmpty(value))
                {
                    // A purely numeric value on a date-typed column, such as a bare year, skips
                    // this branch and is stored only as NumValor. A value that DateTime.Parse
                    // cannot read under the current culture throws, and the caller's catch rolls
                    // back.
                    if (!pattern.IsMatch(value) && (dtoIrColuna.Value.CodTipoColuna == TipoColuna.DATA || dtoIrColuna.Value.CodTipoColuna == TipoColuna.MESANO))
                    {
                        // The text copy is normalised to year-month-day while DatValor keeps the
                        // full parsed DateTime.
                        dscValue = DateTime.Parse(dtoIrColuna.Value.Value.ToString()).ToString("yyyy-MM-dd");
                        dateValue = DateTime.Parse(dtoIrColuna.Value.Value.ToString());
                    }
                    else if (!pattern.IsMatch(value) && dtoIrColuna.Value.CodTipoColuna != TipoColuna.DATA && dtoIrColuna.Value.CodTipoColuna != TipoColuna.MESANO)
                    {
                        dscValue = dtoIrColuna.Value.Value.ToString();
                    }
                }

                var irColuna = new IrColuna
                {
                    RowId = dtoIrColuna.Value.RowId,
                    CodIr = irRowId,
                    CodItem = dto.CodItem,
                    CodColuna = dtoIrColuna.Value.CodColuna,
                    DscValor = dscValue,
                    DatValor = dateValue,
                    NumValor = pattern.IsMatch(value) ? Convert.ToDecimal(dtoIrColuna.Value.Value.ToString().Replace(",", "."), CultureInfo.InvariantCulture) : (decimal?)null,
                    CodPropriedade = dto.CodPropriedade,
                    CodUsuarioInclusao = dto.User,
                    DatInclusao = BrasiliaTime.Now,
                    CodUsuarioAlteracao = dto.User,
                    DatAlteracao = BrasiliaTime.Now
                };

                irColunas.Add(irColuna);
            }

            return irColunas;
        }

        /// <summary>
        /// The id is an Ir id, not an IrColuna id. The first column row found under that Ir decides
        /// which CodItem is deleted, and every column row with that CodIr and CodItem is
        /// soft-deleted. If the Ir has no column rows at all, the method returns before the Ir
        /// itself is touched.
        /// </summary>
        public async Task DeleteIrColuna(Guid id, Guid userId)
        {
            DateTime _data = BrasiliaTime.Now;
            try
            {
                var row = await _irColunaRepository.Entity.Where(w => w.CodIr == id).FirstOrDefaultAsync();
                if (row == null)
                    return;

                // This query is tracked and enumerated directly, so the changes made in the loop
                // are picked up by the SaveAsync that follows.
                var listIrColuna = _irColunaRepository.Entity.Where(w => w.CodIr == row.CodIr && w.CodItem == row.CodItem);

                foreach (var item in listIrColuna)
                {
                    item.DatExclusao = _data;
                    item.CodUsuarioExclusao = userId;
                    item.Ativo = false;
                    _irColunaRepository.Update(item);
                }

                // There is no transaction here: the column rows are saved before the parent Ir is
                // looked up and saved in a second call.
                await _irColunaRepository.SaveAsync();

                var rowIr = await _repository.Entity.Where(w => w.RowId == row.CodIr).FirstOrDefaultAsync();
                if (rowIr == null)
                    return;

                if (rowIr != null)
                {
                    rowIr.DatExclusao = _data;
                    rowIr.CodUsuarioExclusao = userId;
                    rowIr.Ativo = false;
                    _repository.Update(rowIr);
                }

                await _repository.SaveAsync();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// A mismatch between the route id and dto.RowId returns the request unchanged without
        /// writing anything. The transaction is then disposed uncommitted in finally.
        /// </summary>
        public async Task<IrColunaRequest> UpdateIrColuna(Guid id, IrColunaRequest dto)
        {
            var transaction = await _irColunaRepository.Context.Database.BeginTransactionAsync();
            try
            {
                if (id != dto.RowId)
                    return dto;

                var _data = BrasiliaTime.Now;
                var irsColunas = PrepareDataIrColuna(dto, _data, dto.CodIr);

                // Entries without a column id are dropped before any insert or update.
                foreach (var irColuna in irsColunas.Where(w => w.CodColuna != Guid.Empty).ToList())
                {
                    if (irColuna.RowId == Guid.Empty)
                    {
                        await _irColunaRepository.Context.AddAsync(irColuna);
                    }
                    else
                    {
                        // An existing value is matched by Ir, column, item and property rather
                        // than by the RowId sent. This query is tracked, so copying the three
                        // value fields onto the result is enough to update it.
                        var row = await _irColunaRepository.Entity
                            .Where(w =>
                                w.CodIr == irColuna.CodIr &&
                                w.CodColuna == irColuna.CodColuna &&
                                w.CodItem == irColuna.CodItem &&
                                w.CodPropriedade == irColuna.CodPropriedade &&
                                w.DatExclusao == null)
                            .FirstOrDefaultAsync();

                        if (row == null)
                        {
                            // A client RowId with no live match is discarded, and the value is
                            // inserted as a new row.
                            irColuna.RowId = Guid.NewGuid();
                            await _irColunaRepository.Context.AddAsync(irColuna);
                        }
                        else
                        {
                            row.DscValor = irColuna.DscValor;
                            row.DatValor = irColuna.DatValor;
                            row.NumValor = irColuna.NumValor;
                            _irColunaRepository.Context.Update(row);
                        }
                    }
                }

                await _irColunaRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
                return dto;
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            finally
            {
                if (transaction != null)
                    await transaction.DisposeAsync();
            }
        }

        /// <summary>
        /// Returns one DTO per live Ir of the property and item, each carrying a dictionary of
        /// column values keyed by column code. When an Ir has no stored values yet, the dictionary
        /// is filled instead with blank entries for every typed column of the item's subgroup.
        /// </summary>
        public async Task<List<IrColunaItemReturnDto>> GetAllIrColuna(Guid codPropriedade, Guid codItem)
        {
            var propriedadeTecnico = await _repository.GetPropriedadeTecnico(codPropriedade);
            // The filter below uses the property reached through the technician link, not
            // codPropriedade directly.
            var _propriedade = propriedadeTecnico.CodPropriedadeNavigation;

            var rowList = await _repository.Entity.AsNoTracking()
                 .Include(x => x.CodPropriedadeNavigation)
                 .Where(w => w.CodPropriedade == _propriedade.RowId && w.CodItem == codItem && w.DatExclusao == null)
                 .ToListAsync();

            var listIr = rowList.Select(s => new IrColunaItemReturnDto
            {
                RowId = s.RowId,
                CodProjeto = s.CodProjeto,
                CodTecnico = s.CodTecnico ?? Guid.Empty,
                CodAtividade = s.CodAtividade.Value,
                CodIr = s.RowId,
                CodPropriedade = s.CodPropriedadeNavigation.RowId,
                CodItem = codItem
            }).ToList();

            foreach (var irColunaItemDto in listIr)
            {
                var irColuna = await _irColunaRepository.Entity
                    .AsNoTracking()
                    .Include(x => x.CodColunaNavigation)
                    .Where(w =>
                        w.CodIr == irColunaItemDto.CodIr &&
                        w.CodItem == codItem &&
                        w.DatExclusao == null
                    )
                    // Newest first: when a column has more than one live row, TryAdd below keeps
                    // the one saved last.
                    .OrderByDescending(o => o.DatInclusao)
                    .ToListAsync();

                // Matches day/month/year followed by a time with one- or two-digit hours, minutes
                // and seconds. Only DscValor text in that exact shape is parsed back into a
                // DateTime.
                var pattern = new Regex(@"^(3[01]|[12][0-9]|0[1-9])/(1[0-2]|0[1-9])/[0-9]{4} (2[0-3]|[01]?[0-9]):([0-5]?[0-9]):([0-5]?[0-9])$");

                if (irColuna.Any())
                {
                    foreach (var coluna in irColuna)
                    {
                        object convertedValue = null;
                        if (!string.IsNullOrEmpty(coluna.DscValor))
                        {
                            // Text that does not match stays a string, because ChangeType to
                            // object returns the same value.
                            convertedValue = pattern.IsMatch(coluna.DscValor) ? (object)DateTime.Parse(coluna.DscValor) : Convert.ChangeType(coluna.DscValor, typeof(object));
                        }

                        irColunaItemDto.Colunas.TryAdd(
                            coluna.CodColunaNavigation.CoColuna ?? coluna.CodColunaNavigation.NomColuna.Replace(" ", "_"),
                            new IrColunaReturnDto
                            {
                                CodColuna = coluna.CodColuna,
                                FlgAnaliseConsistencia = coluna.FlgAnaliseConsistencia ?? false,
                                FlgRespostaInconsistencia = coluna.FlgRespostaInconsistencia ?? false,
                                FlgTemComentariosNaoLidos = coluna.FlgTemComentariosNaoLidos,
                                FlgExcecaoInconsistencia = coluna.FlgExcecaoInconsistencia ?? false,
                                RowId = coluna.RowId,
                                Value = coluna.NumValor != null ? Convert.ChangeType(coluna.NumValor, typeof(object)) : convertedValue,
                                CodTipoColuna = coluna.CodColunaNavigation.CodTipoColuna
                            }
                        );
                    }
                }
                else
                {
                    var coluna = await _colunaRepository.Entity
                        .AsNoTracking()
                        .Include(x => x.CodSubGrupoNavigation)
                        .ThenInclude(x => x.Items)
                        .Where(f => f.CodSubGrupoNavigation.Items.Any(w => w.RowId == codItem))
                        .ToListAsync();

                    foreach (var c in coluna)
                    {
                        // Columns without a type are left out of the blank template.
                        if (c.CodTipoColuna == null)
                            continue;

                        irColunaItemDto.Colunas.Add(
                            c.CoColuna ?? c.NomColuna.Replace(" ", ""),
                            new IrColunaReturnDto
                            {
                                CodColuna = c.RowId,
                                RowId = Guid.NewGuid(),
                                Value = string.Empty
                            }
                        );
                    }
                }
            }

            return listIr;
        }
    }
}
