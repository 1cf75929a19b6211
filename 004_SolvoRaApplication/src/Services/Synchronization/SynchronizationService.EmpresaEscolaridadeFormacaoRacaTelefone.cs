/*
 * Imports five synchronized tables (company, schooling, academic formation, race, phone) from a
 * ResultSynchronizationDto into the local database, one private method per table. Each method sets
 * ItemSinc, pushes progress to every SignalR client, maps the incoming list with Mapster and
 * upserts row by row on RowId: a stored row has its fields overwritten, otherwise a new row is
 * added, and the table's changes are saved in one call. Server integer codes for users, states,
 * municipalities, academic formations and phone types become the RowId of matching local rows, so
 * a code resolves only when that local row already exists.
 */
using System.IO.Compression;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Upserts companies; unlike the other methods here it collapses duplicate RowIds, skips
    /// inserting rows already marked deleted, and loads the stored row with tracking.
    /// </summary>
    private async Task Empresa(ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        // Nullable count: when EMPRESA or the whole DTO is null, qtd is null, the qtd > 0 test is
        // false and the progress additions at the end add 0 through qtd ?? 0.
        var qtd = resultSynchronization?.EMPRESA?.Count;
        // ItemSinc is set before the first push so clients see which table is running, and it is
        // also the dictionary key read after the import.
        infoProgressSync.ItemSinc = "EMPRESA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            if (resultSynchronization?.EMPRESA == null || resultSynchronization.EMPRESA.Count == 0)
            {
                return;
            }

            // Duplicates are collapsed to the last occurrence per RowId. If the server sends the
            // same RowId three times, only the third copy is written. Rows with DatExclusao set
            // update a local copy already stored, but are not inserted when none exists.
            var data = resultSynchronization
                ?.EMPRESA
                .GroupBy(x => x.RowId)
                .Select(y => y.Last())
                .ToList();
            // The *Int properties of the mapped entities carry the server's integer codes that the
            // lookups below translate into local RowIds.
            var empresas = data.Adapt<ICollection<Empresa>>();
            if (empresas != null)
            {
                foreach (var entity in empresas)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // Loaded with tracking, so the field copies below are already seen by the
                    // change tracker; the Update call then marks every property as modified.
                    var _entity = await _empresaRepository.Entity.FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // When no local user has this code, CodUsuario keeps whatever value Mapster
                    // produced and that value is what the update or insert writes; the state and
                    // municipality lookups behave the same way.
                    var usuario = await _usuarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUsuario == entity.CodUsuarioInt);
                    if (usuario != null)
                    {
                        entity.CodUsuario = usuario.RowId;
                    }

                    var uf = await _unidadeFederacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUF == entity.NumUFInt);
                    if (uf != null)
                    {
                        entity.CodUf = uf.RowId;
                    }

                    var municipio = await _municipioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodMunicipio == entity.CodMunicipioInt);
                    if (municipio != null)
                    {
                        entity.CodMunicipio = municipio.RowId;
                    }

                    // Only the listed fields are overwritten; other columns of the stored row,
                    // such as RowId, keep their stored values.
                    if (_entity is not null)
                    {
                        _entity.DscNomeFantasia = entity.DscNomeFantasia;
                        _entity.CodEmpresa = entity.CodEmpresa;
                        _entity.DscRazaoSocial = entity.DscRazaoSocial;
                        _entity.CodCnae = entity.CodCnae;
                        _entity.DscNaturezaJuridica = entity.DscNaturezaJuridica;
                        _entity.DscSite = entity.DscSite;
                        _entity.NumCep = entity.NumCep;
                        _entity.DscEndereco = entity.DscEndereco;
                        _entity.Numero = entity.Numero;
                        _entity.DscComplemento = entity.DscComplemento;
                        _entity.DscBairro = entity.DscBairro;
                        _entity.CodUf = entity.CodUf;
                        _entity.CodMunicipio = entity.CodMunicipio;
                        _entity.DscEmail = entity.DscEmail;
                        _entity.NumTelefoneEmpresa = entity.NumTelefoneEmpresa;
                        _entity.FlgEmpresa = entity.FlgEmpresa;
                        _entity.CodUsuario = entity.CodUsuario;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        this._empresaRepository.Context.Update(_entity);
                    }
                    else if (entity.DatExclusao == null)
                    {
                        await _empresaRepository.Context.AddAsync(entity);
                    }
                }
                // All adds and updates of this call are written by a single SaveChangesAsync after
                // the loop, so nothing from this batch reaches the database until every row has
                // been processed.
                await _empresaRepository.Context.SaveChangesAsync();
            }
        }

        // The raw incoming count is added, not the number of rows written: five EMPRESA rows where
        // two share a RowId still add 5, though only 4 entities are processed.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        // Two pushes follow: the overall counter first, then the per-table dictionary.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts schooling records with no RowId deduplication, and inserts new rows even when
    /// DatExclusao is set.
    /// </summary>
    private async Task Escolaridade(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.ESCOLARIDADE?.Count;
        infoProgressSync.ItemSinc = "ESCOLARIDADE";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {

            // No GroupBy here, so every incoming copy is processed in list order.
            var escolaridades = resultSynchronization?.ESCOLARIDADE.Adapt<ICollection<Escolaridade>>();
            if (escolaridades != null)
            {
                foreach (var entity in escolaridades)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // AsNoTracking returns a detached instance; the Update call further down
                    // attaches it and marks all its properties modified, so the fields copied onto
                    // it are written.
                    var _entity = await this._escolaridadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    var usuario = await _usuarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUsuario == entity.CodUsuarioInt);
                    if (usuario != null)
                    {
                        entity.CodUsuario = usuario.RowId;
                    }

                    // Translates the server's academic-formation code into the local RowId; it
                    // only finds rows FormacaoAcademica has already stored, and with no local
                    // match the mapped value is kept.
                    var formacaoAcademica = await _formacaoAcademicaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodFormacaoAcademica == entity.CodFormacaoAcademicaInt);
                    if (formacaoAcademica != null)
                    {
                        entity.CodFormacaoAcademica = formacaoAcademica.RowId;
                    }

                    if (_entity is not null)
                    {
                        _entity.CodUsuario = entity.CodUsuario;
                        _entity.CodFormacaoAcademica = entity.CodFormacaoAcademica;
                        _entity.DscCurso = entity.DscCurso;
                        _entity.NumCh = entity.NumCh;
                        _entity.FlgConcluido = entity.FlgConcluido;
                        _entity.DatTermino = entity.DatTermino;
                        _entity.DscIntituicao = entity.DscIntituicao;
                        _entity.CodEscolaridade = entity.CodEscolaridade;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        this._escolaridadeRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // New rows keep the RowId sent by the server, so a later sync of the same
                        // record finds it in the lookup above and goes to the update branch.
                        await this._escolaridadeRepository.Context.AddAsync(entity);
                    }
                }
                await this._escolaridadeRepository.Context.SaveChangesAsync();
            }
        }
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts the academic-formation table; it has no foreign keys to translate, so the mapped
    /// entity is inserted as is when its RowId is new.
    /// </summary>
    private async Task FormacaoAcademica(ResultSynchronizationDto resultSynchronization,
        InfoProgressSync infoProgressSync,
        InfoSynchronizationDictionary infoSynchronizationDictionary,
        StreamWriter twLog)
    {
        var qtd = resultSynchronization?.FORMACAO_ACADEMICA?.Count;
        infoProgressSync.ItemSinc = "FORMACAO_ACADEMICA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var formacoesAcademicas = resultSynchronization?.FORMACAO_ACADEMICA.Adapt<ICollection<FormacaoAcademica>>();
            if (formacoesAcademicas != null)
            {
                foreach (var entity in formacoesAcademicas)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // Same detached-load-then-Update pattern as Escolaridade; only description,
                    // active flag, order, code and the sync, deletion and change dates are
                    // overwritten.
                    var _entity = await this._formacaoAcademicaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity is not null)
                    {
                        _entity.DscFormacaoAcademica = entity.DscFormacaoAcademica;
                        _entity.StAtivo = entity.StAtivo;
                        _entity.NuOrdem = entity.NuOrdem;
                        _entity.CodFormacaoAcademica = entity.CodFormacaoAcademica;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        this._formacaoAcademicaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await this._formacaoAcademicaRepository.Context.AddAsync(entity);
                    }
                }
                await this._formacaoAcademicaRepository.Context.SaveChangesAsync();
            }
        }
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts race records like FormacaoAcademica: no foreign keys, description, code and dates
    /// overwritten on a RowId match, otherwise the mapped entity is inserted.
    /// </summary>
    private async Task Raca(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.RACA?.Count;
        infoProgressSync.ItemSinc = "RACA";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        if (qtd > 0)
        {
            var racas = resultSynchronization?.RACA.Adapt<ICollection<Raca>>();
            if (racas != null)
            {
                foreach (var entity in racas)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await this._racaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity is not null)
                    {
                        _entity.DscRaca = entity.DscRaca;
                        _entity.CodRaca = entity.CodRaca;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        this._racaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await this._racaRepository.Context.AddAsync(entity);
                    }
                }
                await this._racaRepository.Context.SaveChangesAsync();
            }
        }
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts phone numbers; the list is mapped to a sync DTO rather than to the entity, and on
    /// insert the Telefone entity is built field by field.
    /// </summary>
    private async Task Telefone(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.TELEFONE?.Count;
        infoProgressSync.ItemSinc = "TELEFONE";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // The DTO holds the server's column-style fields (DSC_TELEFONE, COD_USUARIO,
            // COD_TIPO_TELEFONE, COD_TELEFONE) that are copied onto the entity below.
            var telefones = resultSynchronization?.TELEFONE.Adapt<ICollection<Dtos.Common.TelefoneSincronizacaoDto>>();
            if (telefones != null)
            {
                foreach (var entity in telefones)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    var _entity = await this._telefoneRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    var usuario = await _usuarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUsuario == entity.COD_USUARIO);
                    // Guid.Empty is the fallback: if no local user matches COD_USUARIO, a new
                    // phone is inserted with CodUsuario set to Guid.Empty, and CodUsuarioInclusao
                    // too when the server sends none.
                    var codUsuario = Guid.Empty;
                    var codTipoTelefone = Guid.Empty;
                    if (usuario != null)
                    {
                        codUsuario = usuario.RowId;
                    }
                    var tipoTelefone = await this._tipoTelefoneRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoTelefone == entity.COD_TIPO_TELEFONE);
                    if (tipoTelefone == null)
                    {
                        // When no local phone type matches COD_TIPO_TELEFONE, this fixed RowId is
                        // used instead, in both the update and the insert branch.
                        codTipoTelefone = Guid.Parse("141C4B6D-D430-4384-A653-22295EADA666");
                    }
                    else
                    {
                        codTipoTelefone = tipoTelefone.RowId;
                    }

                    // Updates leave CodUsuario and the inclusion fields of the stored phone
                    // untouched; only the insert branch sets them.
                    if (_entity is not null)
                    {
                        _entity.DscTelefone = entity.DSC_TELEFONE;
                        _entity.CodTipoTelefone = codTipoTelefone;
                        _entity.CodTelefone = entity.COD_TELEFONE;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.CodUsuarioExclusao = entity.CodUsuarioExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _entity.CodUsuarioAlteracao = entity.CodUsuarioAlteracao;
                        this._telefoneRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // Inclusion data falls back to local values: a DatInclusao missing from
                        // the server becomes BrasiliaTime.Now, and a missing CodUsuarioInclusao
                        // becomes the resolved user RowId.
                        var telefone = new Telefone()
                        {
                            RowId = entity.RowId,
                            DscTelefone = entity.DSC_TELEFONE,
                            CodTipoTelefone = codTipoTelefone,
                            CodTelefone = entity.COD_TELEFONE,
                            CodUsuario = codUsuario,
                            DatSincronizacao = _dataSyncronization,
                            DatExclusao = entity.DatExclusao,
                            CodUsuarioExclusao = entity.CodUsuarioExclusao,
                            DatAlteracao = entity.DatAlteracao,
                            CodUsuarioAlteracao = entity.CodUsuarioAlteracao,
                            DatInclusao = entity.DatInclusao ?? BrasiliaTime.Now,
                            CodUsuarioInclusao = entity.CodUsuarioInclusao ?? codUsuario
                        };
                        await this._telefoneRepository.Context.AddAsync(telefone);
                    }
                }
                await this._telefoneRepository.Context.SaveChangesAsync();
            }
        }
        // Every incoming phone row counts as processed, including those whose user or type fell
        // back to a default above.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
