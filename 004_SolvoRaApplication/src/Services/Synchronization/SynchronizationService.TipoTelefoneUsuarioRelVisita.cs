/*
 * Imports five record sets from a synchronization result into the database: phone types,
 * user-category links, users, visit indicators and visit recommendations. Every method follows the
 * same path. It reads the set's count, names the set in ItemSinc and broadcasts progress to all
 * hub clients. It maps the DTO list to entities with Mapster, stamps each with the shared
 * _dataSyncronization value and rewrites integer codes into the RowId of matching lookup rows. It
 * then updates or inserts by RowId, saves once for the set, adds the count to the per-set entry
 * and the running total, and broadcasts again.
 */
using Mapster;
using System.Transactions;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Domain.Resources;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Utilities;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Services;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
    /// <summary>
    /// Upserts phone types by RowId. Only the description, code and dates are copied onto an
    /// existing row.
    /// </summary>
    private async Task TipoTelefone(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // The count is null when either the result or its list is null. The later "qtd > 0" test
        // is then false, because a lifted comparison with null yields false, and both counters add
        // 0.
        int? qtd = resultSynchronization?.TIPO_TELEFONE?.Count;

        // ItemSinc names the set being processed. It is also the key used later to find this set's
        // entry in infoSynchronizationDictionary, so it must match that entry's name.
        infoProgressSync.ItemSinc = "TIPO_TELEFONE";

        // The first broadcast tells clients the set has started, before any database work. The
        // totals are not yet changed at this point.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Mapster builds new entity instances from the DTO list. They are not tracked by the
            // context until AddAsync or Update is called on them.
            ICollection<Domain.Entities.Common.TipoTelefone>? tipoTelefones = resultSynchronization?.TIPO_TELEFONE?.Adapt<ICollection<Domain.Entities.Common.TipoTelefone>>();
            if (tipoTelefones is not null)
            {
                foreach (Domain.Entities.Common.TipoTelefone entity in tipoTelefones)
                {
                    // Every record in one run gets the same synchronization timestamp from the
                    // service field, so all sets imported together share one stamp.
                    entity.DatSincronizacao = _dataSyncronization;

                    // The lookup runs against the database, not the context, and is untracked, so
                    // the context only tracks what Update or AddAsync attach. Nothing is saved
                    // until the loop ends, so two items with the same RowId in one batch both miss
                    // here and both reach AddAsync.
                    Domain.Entities.Common.TipoTelefone? _entity = await _tipoTelefoneRepository.Entity
                                                                                                .AsNoTracking()
                                                                                                .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity is not null)
                    {
                        _entity.DscTipoTelefone = entity.DscTipoTelefone;
                        _entity.CodTipoTelefone = entity.CodTipoTelefone;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        // Update attaches the detached row and marks all of its properties
                        // modified. The save then writes every column: the ones copied above with
                        // incoming values, and the rest with the values just read.
                        _tipoTelefoneRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // The incoming RowId is kept on insert, so the next synchronization finds
                        // this row by the same key and updates it instead.
                        await _tipoTelefoneRepository.Context.AddAsync(entity);
                    }
                }

                // One save per set sends every queued insert and update together once the loop has
                // finished.
                await _tipoTelefoneRepository.Context.SaveChangesAsync();
            }
        }

        // Adds the received count, not the number actually written, to this set's entry. For
        // example, three incoming phone types add 3 here even if some only updated existing rows.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        // The running total across all sets grows by the same amount. A null list adds 0.
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        // The two closing broadcasts send the updated overall progress and then the per-set
        // breakdown.
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Imports user-category links by RowId: a link that already exists is updated, any other
    /// link is inserted.
    /// </summary>
    private async Task UsuarioCategoria(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        int? qtd = resultSynchronization?.USUARIO_CATEGORIA?.Count;

        infoProgressSync.ItemSinc = "USUARIO_CATEGORIA";

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            ICollection<Domain.Entities.Usuario.UsuarioCategoria>? usuarioCategoria = resultSynchronization?.USUARIO_CATEGORIA?.Adapt<ICollection<Domain.Entities.Usuario.UsuarioCategoria>>();
            if (usuarioCategoria is not null)
            {
                foreach (Domain.Entities.Usuario.UsuarioCategoria entity in usuarioCategoria)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    
                    // The source refers to the user by an integer code (CodUsuarioInt). It is
                    // matched against the users' CodUsuario column, and only a saved user can
                    // match, so users imported by Usuario in an earlier call can be found here.
                    Domain.Entities.Usuario.Usuario? usuario =  await _usuarioRepository.Entity
                                                                                        .AsNoTracking()
                                                                                        .FirstOrDefaultAsync(x => x.CodUsuario == entity.CodUsuarioInt);
                    if (usuario is not null)
                    {
                        // When a user matches, the foreign key becomes that user's RowId. With no
                        // match, CodUsuario keeps whatever value the mapping produced.
                        entity.CodUsuario = usuario.RowId;
                    }
                    
                    // The category is resolved the same way: CodCategoriaInt is matched against
                    // CodCategoria and replaced by the category's RowId when one is found.
                    Domain.Entities.Common.Categoria? categoria = await _categoriaRepository.Entity
                                                                                            .AsNoTracking()
                                                                                            .FirstOrDefaultAsync(x => x.CodCategoria == entity.CodCategoriaInt);
                    if (categoria is not null)
                    {
                        entity.CodCategoria = categoria.RowId;
                    }

                    // The existing-link lookup comes after the key resolution, so the resolved
                    // keys, not the raw mapped ones, are what gets copied onto an existing link.
                    Domain.Entities.Usuario.UsuarioCategoria? _entity = await _usuarioCategoriaRepository.Entity
                                                                                                         .AsNoTracking()
                                                                                                         .FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                    if (_entity is not null)
                    {
                        _entity.CodUsuario = entity.CodUsuario;
                        _entity.CodCategoria = entity.CodCategoria;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        // As with phone types, Update marks every column of the detached link as
                        // modified.
                        _usuarioCategoriaRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _usuarioCategoriaRepository.Context.AddAsync(entity);
                    }
                }

                // All links of the batch are written in this single save.
                await _usuarioCategoriaRepository.Context.SaveChangesAsync();
            }
        }

        // Progress counters are updated exactly as for the other sets, using the received count.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts users along with their Usuario1Navigation child record. Before deciding between
    /// insert and update, it resolves three birth and civil-status codes on the child into lookup
    /// RowIds.
    /// </summary>
    private async Task Usuario(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Each user costs four database queries before the save: the user itself, state, civil
        // status and municipality. For example, 50 users take 200 queries.
        int? qtd = resultSynchronization?.USUARIO?.Count;

        infoProgressSync.ItemSinc = "USUARIO";

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // The mapped users carry their Usuario1Navigation child, which is inserted with the
            // parent when the user is new.
            ICollection<Domain.Entities.Usuario.Usuario>? usuarios = resultSynchronization?.USUARIO?.Adapt<ICollection<Domain.Entities.Usuario.Usuario>>();
            if (usuarios is not null)
            {
                foreach (Domain.Entities.Usuario.Usuario entity in usuarios)
                {
                    entity.DatSincronizacao = _dataSyncronization;
                    // The child record gets the same synchronization stamp as the user, so a newly
                    // inserted pair is stamped consistently.
                    entity.Usuario1Navigation.DatSincronizacao = _dataSyncronization;

                    // The CPF is only reformatted when it has text, so null and empty values pass
                    // through unchanged.
                    if (!string.IsNullOrEmpty(entity.NumCpf))
                    {
                        // FormatOnlyNumber rewrites the CPF before it is stored or compared.
                        entity.NumCpf = StringFormatUtilities.FormatOnlyNumber(entity.NumCpf);
                    }

                    // Unlike the other lookups, this one is tracked and eager-loads
                    // Usuario1Navigation. That lets the child's fields be changed below and saved
                    // with the parent.
                    Domain.Entities.Usuario.Usuario? _entity = await _usuarioRepository.Entity.Include(x => x.Usuario1Navigation).FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // CodUfNascimentoInt is matched against the state table's CodUF, and the
                    // child's CodUfNascimento becomes that state's RowId.
                    Domain.Entities.Endereco.UnidadeFederacao? unidadeFederacao = await _unidadeFederacaoRepository.Entity
                                                                                                                    .AsNoTracking()
                                                                                                                    .FirstOrDefaultAsync(x => x.CodUF == entity.Usuario1Navigation.CodUfNascimentoInt);
                    if (unidadeFederacao is not null)
                    {
                        entity.Usuario1Navigation.CodUfNascimento = unidadeFederacao.RowId;
                    }

                    // The civil-status code is resolved the same way into CodEstadoCivil.
                    Domain.Entities.Common.EstadoCivil? estadoCivil = await _estadoCivilRepository.Entity
                                                                                                  .AsNoTracking()
                                                                                                  .FirstOrDefaultAsync(x => x.CodEstadoCivil == entity.Usuario1Navigation.CodEstadoCivilInt);
                    if (estadoCivil is not null)
                    {
                        entity.Usuario1Navigation.CodEstadoCivil = estadoCivil.RowId;
                    }

                    // The birth municipality is resolved from CodMunicipioNascimentoInt. With no
                    // match, CodMunicipioNascimento keeps the mapped value.
                    Domain.Entities.Endereco.Municipio? municipio = await _municipioRepository.Entity
                                                                                              .AsNoTracking()
                                                                                              .FirstOrDefaultAsync(x => x.CodMunicipio == entity.Usuario1Navigation.CodMunicipioNascimentoInt);
                    if (municipio is not null)
                    {
                        entity.Usuario1Navigation.CodMunicipioNascimento = municipio.RowId;
                    }
                    
                    // On update only these user columns are copied, PasswordHash included. The
                    // foreign keys resolved above on Usuario1Navigation are copied onto the
                    // existing child record.
                    if (_entity is not null)
                    {
                        // The child's resolved keys are copied only when the stored user actually
                        // has a loaded child record. Otherwise only the user's own columns change.
                        if (_entity.Usuario1Navigation is not null)
                        {
                            _entity.Usuario1Navigation.CodUfNascimento = entity.Usuario1Navigation.CodUfNascimento;
                            _entity.Usuario1Navigation.CodEstadoCivil = entity.Usuario1Navigation.CodEstadoCivil;
                            _entity.Usuario1Navigation.CodMunicipioNascimento = entity.Usuario1Navigation.CodMunicipioNascimento;
                            _entity.Usuario1Navigation.DatSincronizacao = _dataSyncronization;
                        }
                        // Username is not among the copied columns, so an existing user keeps the
                        // username it was created with.
                        _entity.Email = entity.Email;
                        _entity.DscNome = entity.DscNome;
                        _entity.PhoneNumber = entity.PhoneNumber;
                        _entity.CodUsuario = entity.CodUsuario;
                        _entity.PasswordHash = entity.PasswordHash;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _usuarioRepository.Context.Update(_entity);
                    }
                    else
                    {
                        // A new user's username is set to the text of its RowId, which is unique
                        // because RowId is the key being upserted.
                        entity.Username = entity.RowId.ToString();
                        await _usuarioRepository.Context.AddAsync(entity);
                    }
                }
            }
        
            // This save sits outside the null check on the mapped list, so it runs whenever the
            // count is positive. It writes all users and children of the batch at once.
            await _usuarioRepository.Context.SaveChangesAsync();
        }

        // Counters grow by the received user count, whether each user was inserted or updated.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts visit-indicator records. Before the upsert it resolves three integer codes for
    /// visit, indicator and harvest (safra) into RowIds.
    /// </summary>
    private async Task RelVisitaIndicador(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Each record costs four queries: the record itself plus the three lookups.
        int? qtd = resultSynchronization?.REL_VISITA_INDICADOR?.Count;

        infoProgressSync.ItemSinc = "REL_VISITA_INDICADOR";

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Mapster produces entities whose …Int properties carry the source codes that are
            // rewritten below.
            ICollection<Domain.Entities.Common.RelVisitaIndicador>? relVisitaIndicador = resultSynchronization?.REL_VISITA_INDICADOR?.Adapt<ICollection<Domain.Entities.Common.RelVisitaIndicador>>();
            if (relVisitaIndicador is not null)
            {
                foreach (Domain.Entities.Common.RelVisitaIndicador entity in relVisitaIndicador)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    // The existing-row lookup comes before the key resolution, but it only uses
                    // RowId, so the order does not change which row is found.
                    Domain.Entities.Common.RelVisitaIndicador? _entity = await _relVisitaIndicadorRepository.Entity
                                                                                                            .AsNoTracking()
                                                                                                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // CodVisitaInt is matched against CodVisita, and CodVisita becomes that
                    // visit's RowId. Visits must already be saved for this to match.
                    Domain.Entities.Common.Visita? visita = await _visitaRepository.Entity
                                                                                   .AsNoTracking()
                                                                                   .FirstOrDefaultAsync(x => x.CodVisita == entity.CodVisitaInt);
                    if (visita is not null)
                    {
                        entity.CodVisita = visita.RowId;
                    }

                    // The indicator code is resolved the same way.
                    Domain.Entities.Common.Indicador? indicador = await _indicadorRepository.Entity
                                                                                            .AsNoTracking()
                                                                                            .FirstOrDefaultAsync(x => x.CodIndicador == entity.CodIndicadorInt);
                    if (indicador is not null)
                    {
                        entity.CodIndicador = indicador.RowId;
                    }

                    // The harvest is matched on CodSafra. With no match, CodSafra keeps the mapped
                    // value.
                    Domain.Entities.Common.Safra? safra = await _safraRepository.Entity
                                                                                .AsNoTracking()
                                                                                .FirstOrDefaultAsync(x => x.CodSafra == entity.CodSafraInt);
                    if (safra is not null)
                    {
                        entity.CodSafra = safra.RowId;
                    }
                    // On update every business column is copied, including the record's own
                    // CodRelVisitaIndicador code and the period dates, so the stored row mirrors
                    // the incoming one.
                    if (_entity is not null)
                    {
                        _entity.DatPeriodoFinal = entity.DatPeriodoFinal;
                        _entity.DatPeriodoInicial = entity.DatPeriodoInicial;
                        _entity.CodVisita = entity.CodVisita;
                        _entity.CodIndicador = entity.CodIndicador;
                        _entity.DscObservacao = entity.DscObservacao;
                        _entity.CodSafra = entity.CodSafra;
                        _entity.VlrInidicador = entity.VlrInidicador;
                        _entity.NuResultado = entity.NuResultado;
                        _entity.CodRelVisitaIndicador = entity.CodRelVisitaIndicador;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        // Update marks every column of the detached row modified.
                        _relVisitaIndicadorRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _relVisitaIndicadorRepository.Context.AddAsync(entity);
                    }
                }

                // The whole set is written in one save after all lookups have run.
                await _relVisitaIndicadorRepository.Context.SaveChangesAsync();
            }
        }

        // Counters grow by the received count exactly as in the other sets.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts visit-recommendation records. It resolves four integer codes (visit, indicator,
    /// recommendation group and recommendation situation) into RowIds, so each record costs five
    /// queries.
    /// </summary>
    private async Task RelVisitaRecomendacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        int? qtd = resultSynchronization?.REL_VISITA_RECOMENDACAO?.Count;

        infoProgressSync.ItemSinc = "REL_VISITA_RECOMENDACAO";

        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // The local variable holds recommendations despite its name, and it is the list
            // iterated below.
            ICollection<Domain.Entities.Common.RelVisitaRecomendacao>? relVisitaIndicador = resultSynchronization?.REL_VISITA_RECOMENDACAO?.Adapt<ICollection<Domain.Entities.Common.RelVisitaRecomendacao>>();
            if (relVisitaIndicador is not null)
            {
                foreach (Domain.Entities.Common.RelVisitaRecomendacao entity in relVisitaIndicador)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    Domain.Entities.Common.RelVisitaRecomendacao? _entity = await _relVisitaRecomendacaoRepository.Entity
                                                                                                              .AsNoTracking()
                                                                                                              .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Visit and indicator codes are resolved exactly as for visit indicators.
                    Domain.Entities.Common.Visita? visita = await _visitaRepository.Entity
                                                                                   .AsNoTracking()
                                                                                   .FirstOrDefaultAsync(x => x.CodVisita == entity.CodVisitaInt);
                    if (visita is not null)
                    {
                        entity.CodVisita = visita.RowId;
                    }

                    Domain.Entities.Common.Indicador? indicador = await _indicadorRepository.Entity
                                                                                                .AsNoTracking()
                                                                                                .FirstOrDefaultAsync(x => x.CodIndicador == entity.CodIndicadorInt);
                    if (indicador is not null)
                    {
                        entity.CodIndicador = indicador.RowId;
                    }

                    // CodGrupoRecomendacaoInt is matched against the group table's code, and the
                    // foreign key becomes the group's RowId.
                    Domain.Entities.Common.GrupoRecomendacao? grupoRecomendacao = await _grupoRecomendacaoRepository.Entity
                                                                                                                    .AsNoTracking()
                                                                                                                    .FirstOrDefaultAsync(x => x.CodGrupoRecomendacao == entity.CodGrupoRecomendacaoInt);
                    if (grupoRecomendacao is not null)
                    {
                        entity.CodGrupoRecomendacao = grupoRecomendacao.RowId;
                    }

                    // The situation code is resolved into CodRelVisSituacaoRecomendacao the same
                    // way. With no match, the mapped value stays.
                    Domain.Entities.Common.RelVisSituacaoRecomendacao? relVisSituacaoRecomendacao = await _relVisSituacaoRecomendacaoRepository.Entity
                                                                                                                                                .AsNoTracking()
                                                                                                                                                .FirstOrDefaultAsync(x => x.CodRelVisSituacaoRecomendacao == entity.CodRelVisSituacaoRecomendacaoInt);
                    if (relVisSituacaoRecomendacao is not null)
                    {
                        entity.CodRelVisSituacaoRecomendacao = relVisSituacaoRecomendacao.RowId;
                    }

                    // An existing recommendation receives the resolved keys, the texts and the
                    // dates. A missing one is inserted with its incoming RowId.
                    if (_entity is not null)
                    {
                        _entity.DatPeriodoInicial = entity.DatPeriodoInicial;
                        _entity.DatPeriodoFinal = entity.DatPeriodoFinal;
                        _entity.CodVisita = entity.CodVisita;
                        _entity.CodIndicador = entity.CodIndicador;
                        _entity.CodGrupoRecomendacao = entity.CodGrupoRecomendacao;
                        _entity.CodRelVisSituacaoRecomendacao = entity.CodRelVisSituacaoRecomendacao;
                        _entity.DscRecomendacao = entity.DscRecomendacao;
                        _entity.CodRelVisitaRecomendacao = entity.CodRelVisitaRecomendacao;
                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        _relVisitaRecomendacaoRepository.Context.Update(_entity);
                    }
                    else
                    {
                        await _relVisitaRecomendacaoRepository.Context.AddAsync(entity);
                    }
                }

                // A single save writes every recommendation of the batch.
                await _relVisitaRecomendacaoRepository.Context.SaveChangesAsync();
            }
        }

        // Counters grow by the received recommendation count, and the final two broadcasts report
        // the new totals.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;

        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
