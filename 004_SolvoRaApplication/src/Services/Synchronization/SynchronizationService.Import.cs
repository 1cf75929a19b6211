/*
 * Imports synchronized records for coverings, milk control, species, health events and production
 * lots into the local database. Each method reads its list from the ResultSynchronizationDto, maps
 * it to domain entities with Mapster's Adapt, and stamps each one with the shared
 * _dataSyncronization value. It then swaps the integer codes sent by the source for local RowId
 * keys by looking them up in related tables. Next it updates the stored row with the same RowId,
 * or adds a new one, and saves once per list. Progress goes to all connected hub clients before
 * and after each list, and both counters grow by the list size.
 */
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Dtos.Synchronization;
using System.IO;
using System.IO.Compression;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Mapster;
using Microsoft.Data.SqlClient;
using System.Text.Json;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService
    {
        /// <summary>
        /// Imports coverings: each record resolves its situation and three animal references
        /// (female, male, donor female) to local RowIds before it is merged by RowId.
        /// </summary>
        private async Task Cobertura(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // A null DTO or null list gives a null count; null > 0 is false, so the import block
            // is skipped, and GetValueOrDefault below adds 0.
            int? qtd = (resultSynchronization?.COBERTURA?.Count);
            // nameof is evaluated at compile time and yields "COBERTURA", so it never touches the
            // possibly null DTO; the same string is the key into infoSynchronizationDictionary
            // below.
            infoProgressSync.ItemSinc = nameof(resultSynchronization.COBERTURA);
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            // An empty list gives 0, so it also skips the mapping and SaveChangesAsync but still
            // reports progress.
            if (qtd > 0)
            {
                // Adapt builds new entity instances from the DTO items; the *Int properties carry
                // the source codes that the lookups below translate.
                ICollection<Domain.Entities.ProdutivoBovinoLeite.Cobertura> COBERTURAS = resultSynchronization?.COBERTURA?.Adapt<ICollection<Domain.Entities.ProdutivoBovinoLeite.Cobertura>>();
                if (COBERTURAS != null)
                {
                    foreach (var entity in COBERTURAS)
                    {
                        // Only new rows keep this stamp from here; existing rows get it again when
                        // their fields are copied.
                        entity.DatSincronizacao = _dataSyncronization;
                               
                        // The lookup reads the database without tracking, so rows added earlier in
                        // this same loop are not yet visible to it; an item whose RowId is stored
                        // is updated, any other is added.
                        Domain.Entities.ProdutivoBovinoLeite.Cobertura _entity = await _coberturaRepository.Entity.AsNoTracking()
                                                                                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        
                        // If no situation has this code, CodSituacaoCobertura keeps whatever value
                        // Adapt produced.
                        Domain.Entities.ProdutivoBovinoLeite.SituacaoCobertura? situacaoCobertura = await _situacaoCoberturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodSituacaoCobertura == entity.CodSituacaoCoberturaInt);
                        if (situacaoCobertura != null)
                                entity.CodSituacaoCobertura = situacaoCobertura.RowId;

                        // The animal variable is reused for the three lookups, and each one is a
                        // separate query, so one covering costs five round trips including the
                        // RowId check. Example: CodFemeaInt 12 matches the animal whose CodAnimal
                        // is 12, and its RowId becomes CodFemea.
                        Domain.Entities.ProdutivoBovinoLeite.Animal? animal = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAnimal == entity.CodFemeaInt);
                        if (animal != null)
                            entity.CodFemea = animal.RowId;

                        // Each reference is resolved on its own; a miss here leaves CodMacho as
                        // mapped, even when the female lookup above succeeded.
                        animal = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAnimal == entity.CodMachoInt);
                        if (animal != null)
                            entity.CodMacho = animal.RowId;

                        animal = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAnimal == entity.CodFemeaDoadoraInt);
                        if (animal != null)
                            entity.CodFemeaDoadora = animal.RowId;

                        // Only the fields listed are copied onto the stored row; its RowId and any
                        // unlisted columns keep their stored values.
                        if (_entity != null)
                        {
                            _entity.CodMacho = entity.CodMacho;
                            _entity.CodFemea = entity.CodFemea;
                            _entity.CodFemeaDoadora = entity.CodFemeaDoadora;
                            _entity.DatCobertura = entity.DatCobertura;
                            _entity.FlgInseminacaoArtificial = entity.FlgInseminacaoArtificial;
                            _entity.CodSituacaoCobertura = entity.CodSituacaoCobertura;
                            _entity.DatDiagnosticoCobertura = entity.DatDiagnosticoCobertura;
                            _entity.MotivoAborto = entity.MotivoAborto;
                            _entity.CodCobertura = entity.CodCobertura;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            // The row was read with AsNoTracking, so Update must attach it and
                            // mark it modified; without this call the copied values would not be
                            // written.
                            _coberturaRepository.Context.Update(_entity);
                        }
                        else
                        {
                            // The new entity is only tracked as Added here; nothing reaches the
                            // database until SaveChangesAsync after the loop.
                            await _coberturaRepository.Context.AddAsync(entity);
                        }
                    }
                    // All adds and updates of this list are sent in one SaveChangesAsync call, so
                    // if it throws, the counters below are not advanced.
                    await _coberturaRepository.Context.SaveChangesAsync();
                }
            }
            // Counts the items received, whether they were updated or added. Example: three
            // coverings add 3 here and 3 to QtdItensSinc; a null list adds 0 to each.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
            infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
            // Progress is sent after the save, so clients see the new count only once the list is
            // stored.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Imports milk-control records, resolving the animal and CMT references before the same
        /// update-or-add merge by RowId.
        /// </summary>
        private async Task ControleLeiteiro(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            int? qtd = (resultSynchronization?.CONTROLE_LEITEIRO?.Count);
            infoProgressSync.ItemSinc = nameof(resultSynchronization.CONTROLE_LEITEIRO);
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                ICollection<Domain.Entities.ProdutivoBovinoLeite.ControleLeiteiro> CONTROLE_LEITEIROS = resultSynchronization?.CONTROLE_LEITEIRO?.Adapt<ICollection<Domain.Entities.ProdutivoBovinoLeite.ControleLeiteiro>>();
                if (CONTROLE_LEITEIROS != null)
                {
                    foreach (var entity in CONTROLE_LEITEIROS)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                               
                        Domain.Entities.ProdutivoBovinoLeite.ControleLeiteiro _entity = await _controleLeiteiroRepository.Entity.AsNoTracking()
                                                                                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        
                        // The source animal code is looked up by CodAnimal; on a miss,
                        // entity.CodAnimal stays as Adapt mapped it.
                        Domain.Entities.ProdutivoBovinoLeite.Animal? animal = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAnimal == entity.CodAnimalInt);
                        if (animal != null)
                                entity.CodAnimal = animal.RowId;
                        
                        // CMT codes are resolved the same way, independently of the animal lookup.
                        Domain.Entities.ProdutivoBovinoLeite.Cmt? cmt = await _cmtRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCmt == entity.CodCmtInt);
                        if (cmt != null)
                                entity.CodCmt = cmt.RowId;

                        // Milking values Ordenha1 to Ordenha3 and the resolved references
                        // overwrite the stored row; the sync stamp is set again for it.
                        if (_entity != null)
                        {
                            _entity.CodAnimal = entity.CodAnimal;
                            _entity.DatOrdenha = entity.DatOrdenha;
                            _entity.Ordenha1 = entity.Ordenha1;
                            _entity.Ordenha2 = entity.Ordenha2;
                            _entity.Ordenha3 = entity.Ordenha3;
                            _entity.CodCmt = entity.CodCmt;
                            _entity.CodControleLeiteiro = entity.CodControleLeiteiro;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _controleLeiteiroRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _controleLeiteiroRepository.Context.AddAsync(entity);
                        }
                    }
                    // One save for the whole milk-control list, after every item has been tracked.
                    await _controleLeiteiroRepository.Context.SaveChangesAsync();
                }
            }
            // Counter updates follow the same rule as for coverings: the received count is added
            // even when it is 0.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
            infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Imports species, which carry no foreign references, so each item only goes through the
        /// RowId lookup and the update-or-add step.
        /// </summary>
        private async Task Especie(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            int? qtd = (resultSynchronization?.ESPECIE?.Count);
            infoProgressSync.ItemSinc = nameof(resultSynchronization.ESPECIE);
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                ICollection<Domain.Entities.ProdutivoBovinoLeite.Especie> ESPECIES = resultSynchronization?.ESPECIE?.Adapt<ICollection<Domain.Entities.ProdutivoBovinoLeite.Especie>>();
                if (ESPECIES != null)
                {
                    foreach (var entity in ESPECIES)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                               
                        Domain.Entities.ProdutivoBovinoLeite.Especie _entity = await _especieRepository.Entity.AsNoTracking()
                                                                                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        // A stored species gets its description, code, deletion and change dates
                        // from the incoming item.
                        if (_entity != null)
                        {
                            _entity.DscEspecie = entity.DscEspecie;
                            _entity.CodEspecie = entity.CodEspecie;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _especieRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _especieRepository.Context.AddAsync(entity);
                        }
                    }
                    await _especieRepository.Context.SaveChangesAsync();
                }
            }
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
            infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Imports health events, resolving the animal and the event-type references before the
        /// merge by RowId.
        /// </summary>
        private async Task EventoSanitario(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            int? qtd = (resultSynchronization?.EVENTO_SANITARIO?.Count);
            infoProgressSync.ItemSinc = nameof(resultSynchronization.EVENTO_SANITARIO);
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                ICollection<Domain.Entities.ProdutivoBovinoLeite.EventoSanitario> EVENTO_SANITARIOS = resultSynchronization?.EVENTO_SANITARIO?.Adapt<ICollection<Domain.Entities.ProdutivoBovinoLeite.EventoSanitario>>();
                if (EVENTO_SANITARIOS != null)
                {
                    foreach (var entity in EVENTO_SANITARIOS)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                               
                        Domain.Entities.ProdutivoBovinoLeite.EventoSanitario _entity = await _eventoSanitarioRepository.Entity.AsNoTracking()
                                                                                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        
                        // Same animal translation as in milk control: CodAnimalInt is matched
                        // against CodAnimal, and the RowId found replaces CodAnimal.
                        Domain.Entities.ProdutivoBovinoLeite.Animal? animal = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAnimal == entity.CodAnimalInt);
                        if (animal != null)
                                entity.CodAnimal = animal.RowId;
                        
                        // The event type code is matched against CodTipoEventoSanitario; on a
                        // miss, the mapped value is kept.
                        Domain.Entities.ProdutivoBovinoLeite.TipoEventoSanitario? tipoEventoSanitario = await _tipoEventoSanitarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoEventoSanitario == entity.CodTipoEventoSanitarioInt);
                        if (tipoEventoSanitario != null)
                                entity.CodTipoEventoSanitario = tipoEventoSanitario.RowId;

                        // The copy includes DatExclusao, so a deletion date sent by the source is
                        // applied to the stored row as well.
                        if (_entity != null)
                        {
                            _entity.DatEvento = entity.DatEvento;
                            _entity.CodAnimal = entity.CodAnimal;
                            _entity.CodTipoEventoSanitario = entity.CodTipoEventoSanitario;
                            _entity.DscObservacao = entity.DscObservacao;
                            _entity.CodEventoSanitario = entity.CodEventoSanitario;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _eventoSanitarioRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _eventoSanitarioRepository.Context.AddAsync(entity);
                        }
                    }
                    await _eventoSanitarioRepository.Context.SaveChangesAsync();
                }
            }
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
            infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
        /// <summary>
        /// Imports production lots, resolving only the property reference before the same merge,
        /// save and progress steps.
        /// </summary>
        private async Task LoteProducao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            int? qtd = (resultSynchronization?.LOTE_PRODUCAO?.Count);
            infoProgressSync.ItemSinc = nameof(resultSynchronization.LOTE_PRODUCAO);
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                ICollection<Domain.Entities.ProdutivoBovinoLeite.LoteProducao> LOTE_PRODUCAOS = resultSynchronization?.LOTE_PRODUCAO?.Adapt<ICollection<Domain.Entities.ProdutivoBovinoLeite.LoteProducao>>();
                if (LOTE_PRODUCAOS != null)
                {
                    foreach (var entity in LOTE_PRODUCAOS)
                    {
                        entity.DatSincronizacao = _dataSyncronization;
                               
                        Domain.Entities.ProdutivoBovinoLeite.LoteProducao _entity = await _loteProducaoRepository.Entity.AsNoTracking()
                                                                                            .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                        
                        // The property is looked up by its source code CodPropriedadeInt, and its
                        // RowId becomes the lot's CodPropriedade.
                        Domain.Entities.Propriedade.Propriedade? propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                        if (propriedade != null)
                                entity.CodPropriedade = propriedade.RowId;

                        // A stored lot takes its name, recommendation date, resolved property and
                        // code from the incoming item.
                        if (_entity != null)
                        {
                            _entity.NmLoteProducao = entity.NmLoteProducao;
                            _entity.DatRecomendacao = entity.DatRecomendacao;
                            _entity.CodPropriedade = entity.CodPropriedade;
                            _entity.CodLoteProducao = entity.CodLoteProducao;
                            _entity.DatSincronizacao = _dataSyncronization;
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            _loteProducaoRepository.Context.Update(_entity);
                        }
                        else
                        {
                            await _loteProducaoRepository.Context.AddAsync(entity);
                        }
                    }
                    await _loteProducaoRepository.Context.SaveChangesAsync();
                }
            }
            // These are the last counter and progress updates in this file, and they run for every
            // list size, 0 included.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd.GetValueOrDefault();
            infoProgressSync.QtdItensSinc += qtd.GetValueOrDefault();
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }
    }
}
