/*
 * Upserts six kinds of incoming synchronization records into the database: data-quality
 * rule/regional links, addresses, municipalities, federative units, marital statuses and FIP
 * area/strategy links. Each method announces its item name through the hub, maps the incoming list
 * to entities with Mapster, and for each record either copies fields onto the stored row or adds
 * the new entity, then saves once. The methods share the _dataSyncronization stamp and update the
 * infoProgressSync and infoSynchronizationDictionary objects they are given, broadcasting both
 * afterwards. Integer codes arriving in the ...Int properties become RowId references only when
 * the referenced rows are already in the database, so the referenced tables need to be
 * synchronized first.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Domain.Entities.DataQuality;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService
    {
        /// <summary>
        /// Stores rule/regional links, but only when both the rule code and the regional code
        /// resolve to existing rows. A record failing either lookup is neither added nor updated,
        /// yet it still counts toward the processed totals at the end.
        /// </summary>
        private async Task DqRegraRegional(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)    
        {
            // qtd is a nullable int: it is null when the DTO or its list is null. In that case the
            // check qtd > 0 is false, so the work is skipped, and qtd ?? 0 later adds nothing to
            // the counters.
            var qtd = resultSynchronization?.DQ_REGRA_REGIONAL?.Count;        
            infoProgressSync.ItemSinc = "DQ_REGRA_REGIONAL";
            
            // Sent before any database work so clients see which table is starting, even if that
            // table turns out to be empty.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            
            if (qtd > 0)
            {
                // Mapster builds new entity instances from the DTOs; none of them are tracked by
                // the context until they are added below.
                var lstConverted = resultSynchronization?.DQ_REGRA_REGIONAL?.Adapt<ICollection<DqRegraRegional>>();
                
                if (lstConverted != null)
                {                
                    foreach (var entity in lstConverted)
                    {
                        // Every record in this run receives the same synchronization timestamp,
                        // whether it ends up inserted or updated.
                        entity.DatSincronizacao = _dataSyncronization;

                        // The lookup runs against the database, not the context. Two records with
                        // the same RowId in one batch therefore take the same branch, because
                        // neither has been saved yet. AsNoTracking returns a detached instance,
                        // which is why Update is needed later.
                        var _entity = await _dqRegraRegionalRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // The incoming rule code (CodDqRegraInt) is translated into the local
                        // RowId of the rule, and that RowId is stored as the foreign key.
                        var dqRegra = await _dqRegraRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodDqRegra == entity.CodDqRegraInt);

                        // Without a matching rule the record falls through and is skipped; the
                        // regional lookup is not even attempted.
                        if (dqRegra != null)
                        {
                            entity.CodDqRegra = dqRegra.RowId;

                            var regional = await _regionalRepository.Entity
                                .AsNoTracking()
                                .FirstOrDefaultAsync(x => x.CodRegional == entity.CodRegionalInt);

                            if (regional != null)
                            {
                                entity.CodRegional = regional.RowId;

                                // For an existing link, only the keys, the link code and the three
                                // dates are copied; any other column keeps its stored value.
                                if (_entity != null)
                                {
                                    _entity.CodDqRegra = entity.CodDqRegra;
                                    _entity.CodRegional = entity.CodRegional;
                                    _entity.CodDqRegraRegional = entity.CodDqRegraRegional;
                                    _entity.DatSincronizacao = _dataSyncronization;
                                    _entity.DatExclusao = entity.DatExclusao;
                                    _entity.DatAlteracao = entity.DatAlteracao;
                                    // Update attaches the detached row in the Modified state, so
                                    // the save writes every mapped column of _entity, not only the
                                    // ones changed above.
                                    _dqRegraRegionalRepository.Context.Update(_entity);
                                }
                                else
                                {
                                    await _dqRegraRegionalRepository.Context.AddAsync(entity);
                                }
                            }
                        }
                    }

                    // One save per table covers all the adds and updates from the loop. If it
                    // throws, the exception leaves the method before the counters and broadcasts
                    // below run.
                    await _dqRegraRegionalRepository.Context.SaveChangesAsync();
                }
            }
            
            // Adds the number of records received, not the number saved. For example, 10 incoming
            // links with 3 unresolved rules still add 10.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            // A second broadcast carries the updated totals after processing finishes.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Stores addresses. Unlike the rule/regional links, the user, state and municipality
        /// references are optional: each lookup that finds nothing leaves the mapped value in
        /// place, and the address is still added or updated.
        /// </summary>
        private async Task Endereco(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)    
        {
            // A null list yields null here, so nothing is processed and zero is added to the
            // totals.
            var qtd = resultSynchronization?.ENDERECO?.Count;        
            infoProgressSync.ItemSinc = "ENDERECO";
            
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            
            if (qtd > 0)
            {
                var lstConverted = resultSynchronization?.ENDERECO?.Adapt<ICollection<Endereco>>();
                
                if (lstConverted != null)
                {                
                    foreach (var entity in lstConverted)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Existing addresses are matched by RowId. The reference lookups below run
                        // for every record, regardless of whether a match was found.
                        var _entity = await _enderecoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Matches the incoming CodUsuarioInt against the user's code and keeps
                        // that user's RowId as the address's user key.
                        var usuario = await _usuarioRepository.Entity
                           .AsNoTracking()
                           .FirstOrDefaultAsync(x => x.CodUsuario == entity.CodUsuarioInt);

                        if (usuario != null)
                        {
                            entity.CodUsuario = usuario.RowId;
                        };

                        // The state is matched on CodUF using NumUFInt, and the state's RowId goes
                        // into CodUf.
                        var unidadeFederacao = await _unidadeFederacaoRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodUF == entity.NumUFInt);

                        if (unidadeFederacao != null)
                        {
                            entity.CodUf = unidadeFederacao.RowId;
                        }

                        // The municipality's code is compared with CodMunicipioInt, and its RowId
                        // replaces CodMunicipio on the incoming entity.
                        var municipio = await _municipioRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodMunicipio == entity.CodMunicipioInt);

                        if (municipio != null)
                        {
                            entity.CodMunicipio = municipio.RowId;
                        }

                        // The street, address code, dates and the user, state and municipality
                        // keys resolved above are copied onto an existing address.
                        if (_entity != null)
                        {
                            _entity.DscLogradouro = entity.DscLogradouro;
                            _entity.CodUsuario = entity.CodUsuario;
                            _entity.CodUf = entity.CodUf;
                            _entity.CodMunicipio = entity.CodMunicipio;
                            _entity.CodEndereco = entity.CodEndereco;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _enderecoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // New addresses are inserted with whatever keys the lookups above
                            // managed to resolve.
                            await _enderecoRepository.Context.AddAsync(entity);
                        }
                    }

                    // All address changes are saved together here; the counters below are reached
                    // only if this save succeeds.
                    await _enderecoRepository.Context.SaveChangesAsync();
                }
            }
            
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Stores municipalities matched by RowId. The state reference is resolved only when a
        /// municipality is being inserted; updating an existing row leaves its stored NumUf
        /// unchanged.
        /// </summary>
        private async Task Municipio(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)    
        {
            var qtd = resultSynchronization?.MUNICIPIO?.Count;
            infoProgressSync.ItemSinc = "MUNICIPIO";
            
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            
            if (qtd > 0)
            {
                var lstConverted = resultSynchronization?.MUNICIPIO?.Adapt<ICollection<Municipio>>();
                
                if (lstConverted != null)
                {                
                    foreach (var entity in lstConverted)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // The match uses RowId, so a municipality whose RowId differs from the
                        // stored one is treated as new even if its code already exists.
                        var _entity = await _municipioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        if (_entity != null)
                        {
                            // Only the name, code and dates are refreshed on an existing
                            // municipality.
                            _entity.NomMunicipio = entity.NomMunicipio;
                            _entity.CodMunicipio = entity.CodMunicipio;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _municipioRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // Looks up the state whose CodUF equals NumUFInt. If none is found,
                            // NumUf keeps the value produced by the mapping.
                            var unidadeFederacao = await _unidadeFederacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUF == entity.NumUFInt);

                            if (unidadeFederacao != null)
                            {
                                entity.NumUf = unidadeFederacao.RowId;
                            }

                            await _municipioRepository.Context.AddAsync(entity);
                        }
                    }

                    // A single save persists all municipality inserts and updates from this batch.
                    await _municipioRepository.Context.SaveChangesAsync();
                }
            }
            
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Stores federative units, matching existing rows by CodUF instead of RowId. An existing
        /// unit therefore keeps its own RowId, and the incoming RowId is used only for inserts.
        /// </summary>
        private async Task UnidadeFederacao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)    
        {
            var qtd = resultSynchronization?.UNIDADE_FEDERACAO?.Count;        
            infoProgressSync.ItemSinc = "UNIDADE_FEDERACAO";
            
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            
            if (qtd > 0)
            {
                var lstConverted = resultSynchronization?.UNIDADE_FEDERACAO?.Adapt<ICollection<UnidadeFederacao>>();
                
                if (lstConverted != null)
                {                
                    foreach (var entity in lstConverted)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Because the lookup is keyed on CodUF, a record with a new RowId but an
                        // existing CodUF updates the stored unit instead of adding a second one.
                        var _entity = await _unidadeFederacaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUF == entity.CodUF);

                        if (_entity != null)
                        {
                            _entity.Nome = entity.Nome;
                            _entity.Regiao = entity.Regiao;
                            _entity.SiglaUf = entity.SiglaUf;
                            // Rewrites the same CodUF value the row was matched on, so the key
                            // used for matching is unchanged.
                            _entity.CodUF = entity.CodUF;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _unidadeFederacaoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _unidadeFederacaoRepository.Context.AddAsync(entity);
                        }
                    }

                    // Saves every unit from this batch at once. Municipalities and addresses
                    // resolve their state through this table, so their lookups only find units
                    // already saved here.
                    await _unidadeFederacaoRepository.Context.SaveChangesAsync();
                }
            }
            
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Stores marital statuses matched by RowId. It has no references to resolve: an existing
        /// row gets the description, code and dates, and any other record is added as mapped.
        /// </summary>
        private async Task EstadoCivil(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)    
        {
            var qtd = resultSynchronization?.ESTADO_CIVIL?.Count;        
            infoProgressSync.ItemSinc = "ESTADO_CIVIL";
            
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            
            if (qtd > 0)
            {
                var lstConverted = resultSynchronization?.ESTADO_CIVIL?.Adapt<ICollection<EstadoCivil>>();
                
                if (lstConverted != null)
                {                
                    foreach (var entity in lstConverted)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        var _entity = await _estadoCivilRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        if (_entity != null)
                        {
                            // Every field copied here comes straight from the incoming record
                            // apart from the shared timestamp.
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DscEstadoCivil = entity.DscEstadoCivil;
                            _entity.CodEstadoCivil = entity.CodEstadoCivil;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _estadoCivilRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _estadoCivilRepository.Context.AddAsync(entity);
                        }
                    }

                    // One save for the whole marital-status batch.
                    await _estadoCivilRepository.Context.SaveChangesAsync();
                }
            }
            
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// Stores FIP area/strategy links. Both the area and the strategy references are optional:
        /// an unmatched code leaves the mapped key in place, and the link is still added or
        /// updated.
        /// </summary>
        private async Task FipAreaEstrategia(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)    
        {
            var qtd = resultSynchronization?.FIP_AREA_ESTRATEGIA?.Count;        
            infoProgressSync.ItemSinc = "FIP_AREA_ESTRATEGIA";
            
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            
            if (qtd > 0)
            {
                var lstConverted = resultSynchronization?.FIP_AREA_ESTRATEGIA?.Adapt<ICollection<FipAreaEstrategia>>();
                
                if (lstConverted != null)
                {                
                    foreach (var entity in lstConverted)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        // Existing links are matched by RowId. The two reference lookups below run
                        // for every record.
                        var _entity = await _fipAreaEstrategiaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // Maps CodFipAreaInt to the RowId of the area with that code.
                        var fipArea = await _fipAreaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodFipArea == entity.CodFipAreaInt);

                        if (fipArea != null)
                        {
                            entity.CodFipArea = fipArea.RowId;
                        }

                        // Same translation for the strategy, using CodFipEstrategiaInt.
                        var fipEstrategia = await _fipEstrategiaRepository.Entity
                            .AsNoTracking()
                            .FirstOrDefaultAsync(x => x.CodFipEstrategia == entity.CodFipEstrategiaInt);

                        if (fipEstrategia != null)
                        {
                            entity.CodFipEstrategia = fipEstrategia.RowId;
                        }

                        if (_entity != null)
                        {
                            _entity.CodFipArea = entity.CodFipArea;
                            _entity.CodFipEstrategia = entity.CodFipEstrategia;
                            // The recommendation flag and the link code are copied along with both
                            // resolved keys.
                            _entity.FlgRecomendacao = entity.FlgRecomendacao;
                            _entity.CodFipAreaEstrategia = entity.CodFipAreaEstrategia;

                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;
                            _fipAreaEstrategiaRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _fipAreaEstrategiaRepository.Context.AddAsync(entity);
                        }
                    }

                    // All link changes from this batch are committed in a single save.
                    await _fipAreaEstrategiaRepository.Context.SaveChangesAsync();
                }
            }
            
            // As in the other methods, received records are counted here whether or not they
            // resolved their references.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    }
}
