/*
 * Imports synchronized property records, property-project links and property-technician
 * assignments into the local database. Each of the three methods follows the same path. It
 * announces its item name to every hub client and maps the received DTO list to entities with
 * Mapster. For each entity it swaps the source's integer codes for local RowIds looked up in the
 * reference tables. It then either copies the fields onto the stored row with the same RowId or
 * adds the entity as new, and saves once per batch. Finally it adds the received count to the
 * per-item statistics and the running total and broadcasts both.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Domain.Entities.Pisicultura;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService
{
    /// <summary>
    /// Upserts the PROPRIEDADE list; PropriedadeProjeto and PropriedadeTecnico resolve property
    /// links only against properties already saved, so running this first lets them find properties
    /// from the same sync.
    /// </summary>
    private async Task Propriedade(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        // Nullable count: null when the result or its list is null, and a null compared with 0 is
        // false, so the import block is skipped and zero is added to the statistics below.
        var qtd = resultSynchronization?.PROPRIEDADE?.Count;

        // ItemSinc is set before anything else because it is both the label clients see and the
        // dictionary key used when the counters are updated at the end.
        infoProgressSync.ItemSinc = "PROPRIEDADE";
        // Progress is pushed before the work starts, so clients see which item is in progress even
        // when the list is empty.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            // Adapt builds new entity objects from the DTOs; the *Int code properties carry the
            // source's codes until they are resolved below.
            var entities = resultSynchronization?.PROPRIEDADE?.Adapt<ICollection<Domain.Entities.Propriedade.Propriedade>>();
            if (entities is not null)
            {
                foreach (var entity in entities)
                {
                    // The shared sync timestamp marks every row written in this run, new or
                    // updated.
                    entity.DatSincronizacao = _dataSyncronization;

                    // The stored row is fetched untracked and matched by RowId, the identifier
                    // shared with the source. Nothing is saved until after the loop, so a RowId
                    // repeated within one batch is not found on its second pass and is sent to
                    // AddAsync again.
                    var _entity = await _propriedadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // Each reference lookup turns a source code into the local RowId. For example,
                    // CodMunicipioInt 5 becomes the RowId of the municipio whose CodMunicipio is
                    // 5. On a miss, the foreign key keeps whatever value Adapt mapped.
                    var municipio = await _municipioRepository.Entity
                       .AsNoTracking()
                       .FirstOrDefaultAsync(x => x.CodMunicipio == entity.CodMunicipioInt);
                    if (municipio != null)
                        entity.CodMunicipio = municipio.RowId;
                    var unidadeFederacao = await _unidadeFederacaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodUF == entity.CodUFInt);
                    if (unidadeFederacao != null)
                        entity.CodUF = unidadeFederacao.RowId;

                    var tipoEndereco = await _tipoEnderecoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodTipoEndereco == entity.CodTipoEnderecoInt);
                    if (tipoEndereco != null)
                        entity.CodTipoEndereco = tipoEndereco.RowId;

                    // Each lookup is a separate database round trip per record, so a batch of n
                    // properties costs about 8n queries here.
                    var regional = await _regionalRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodRegional == entity.CodRegionalInt);
                    if (regional != null)
                        entity.CodRegional = regional.RowId;

                    var sistemaProd = await _pisciSistemaProdRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPisciSistemaProd == entity.CodSistemaProdInt);
                    if (sistemaProd != null)
                        entity.CodSistemaProd = sistemaProd.RowId;

                    var produtoComercializacao = await _pisciProdutoComercializacaoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPisciProdutoComercializacao == entity.CodProdComercializacaoInt);
                    if (produtoComercializacao != null)
                        entity.CodProdComercializacao = produtoComercializacao.RowId;

                    // The culture code arrives as CodCulturaInt but is stored in
                    // CodCulturaPrincipal, so the names on the two sides differ.
                    var cultura = await _culturaRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodCultura == entity.CodCulturaInt);
                    if (cultura != null)
                        entity.CodCulturaPrincipal = cultura.RowId;

                    // For an existing row, only the properties assigned here take the incoming
                    // values. RowId and any property not listed keep what was loaded from the
                    // database.
                    if (_entity is not null)
                    {
                        _entity.NuCnpj = entity.NuCnpj;
                        _entity.NuIdReceita = entity.NuIdReceita;
                        _entity.NuIdIncra = entity.NuIdIncra;
                        _entity.NmImovel = entity.NmImovel;
                        _entity.NuCep = entity.NuCep;
                        _entity.CodRegional = entity.CodRegional;
                        _entity.CodMunicipio = entity.CodMunicipio;
                        _entity.DsCidade = entity.DsCidade;
                        _entity.DsLogradouro = entity.DsLogradouro;
                        _entity.DsComplemento = entity.DsComplemento;
                        _entity.DsBairro = entity.DsBairro;
                        _entity.NuAreaArrendada = entity.NuAreaArrendada;
                        _entity.NuAreaPropriedade = entity.NuAreaPropriedade;
                        _entity.CodSindicatoRezolve = entity.CodSindicatoRezolve;
                        _entity.CodPropriedadeRezolve = entity.CodPropriedadeRezolve;
                        _entity.CoInscricaoRural = entity.CoInscricaoRural;
                        _entity.CodProdutorRezolve = entity.CodProdutorRezolve;
                        _entity.CodTecnicoRezolve = entity.CodTecnicoRezolve;
                        _entity.CodUF = entity.CodUF;
                        _entity.DscInscricao = entity.DscInscricao;
                        _entity.DscEmail = entity.DscEmail;
                        _entity.NumTelefone = entity.NumTelefone;
                        _entity.CodTipoEndereco = entity.CodTipoEndereco;
                        _entity.DscNumero = entity.DscNumero;
                        _entity.DscReferencia = entity.DscReferencia;
                        _entity.DscResponsavel = entity.DscResponsavel;
                        _entity.DscLatitude = entity.DscLatitude;
                        _entity.DscLongitude = entity.DscLongitude;
                        _entity.DscComoChegar = entity.DscComoChegar;
                        _entity.NumOriUf = entity.NumOriUf;
                        _entity.CdOriMunicipio = entity.CdOriMunicipio;
                        _entity.DscCar = entity.DscCar;
                        _entity.CodProdComercializacao = entity.CodProdComercializacao;
                        _entity.CodSistemaProd = entity.CodSistemaProd;
                        _entity.CodCulturaPrincipal = entity.CodCulturaPrincipal;
                        _entity.CodPropriedade = entity.CodPropriedade;

                        // The stored row receives the sync stamp itself, because the stamp set on
                        // the incoming entity is not copied with the fields above.
                        _entity.DatSincronizacao = _dataSyncronization;
                        // DatExclusao is copied like any other value, so a deletion on the source
                        // arrives as a date on the row rather than as a removal.
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        // Update attaches the untracked row and marks all of its properties
                        // modified. This is why it was loaded with AsNoTracking and the unchanged
                        // properties were left as loaded.
                        _propriedadeRepository.Context.Update(_entity);
                    }
                    else
                        await _propriedadeRepository.Context.AddAsync(entity);
                }

                // One SaveChangesAsync call covers the whole batch of adds and updates. On a
                // relational provider, a failure here writes none of them.
                await _propriedadeRepository.Context.SaveChangesAsync();
            }
        }

        // The count added is the number received, not the number written, and a null list adds 0.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        // Both the overall progress and the per-item dictionary are broadcast after the counters
        // change.
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts the PROPRIEDADE_PROJETO link rows using the same steps as Propriedade, with only the
    /// property and the project to resolve.
    /// </summary>
    private async Task PropriedadeProjeto(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.PROPRIEDADE_PROJETO?.Count;

        infoProgressSync.ItemSinc = "PROPRIEDADE_PROJETO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.PROPRIEDADE_PROJETO?.Adapt<ICollection<Domain.Entities.Propriedade.PropriedadeProjeto>>();
            if (entities is not null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _propriedadeProjetoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // The property is found by its source code among rows already in the database,
                    // including those Propriedade saved earlier in this run. If there is no match,
                    // CodPropriedade keeps its mapped value.
                    var propriedade = await _propriedadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (propriedade != null)
                        entity.CodPropriedade = propriedade.RowId;

                    var projeto = await _projetoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodProjeto == entity.CodProjetoInt);
                    if (projeto != null)
                        entity.CodProjeto = projeto.RowId;

                    // Only the two resolved keys, the link's own code and the three dates are
                    // copied onto the stored row.
                    if (_entity is not null)
                    {
                        _entity.CodProjeto = entity.CodProjeto;
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodPropriedadeProjeto = entity.CodPropriedadeProjeto;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        // The untracked stored row is attached and marked modified; nothing is
                        // written until the single save after the loop.
                        _propriedadeProjetoRepository.Context.Update(_entity);
                    }
                    else
                        await _propriedadeProjetoRepository.Context.AddAsync(entity);
                }

                // A single save persists all links in the batch together.
                await _propriedadeProjetoRepository.Context.SaveChangesAsync();
            }
        }

        // The same counter and broadcast sequence as in Propriedade, keyed by
        // "PROPRIEDADE_PROJETO".
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }

    /// <summary>
    /// Upserts the PROPRIEDADE_TECNICO assignments. It resolves the property, the project, the
    /// activity and four user roles before applying the same update-or-add step.
    /// </summary>
    private async Task PropriedadeTecnico(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
    {
        var qtd = resultSynchronization?.PROPRIEDADE_TECNICO?.Count;

        infoProgressSync.ItemSinc = "PROPRIEDADE_TECNICO";
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

        if (qtd > 0)
        {
            var entities = resultSynchronization?.PROPRIEDADE_TECNICO?.Adapt<ICollection<Domain.Entities.Propriedade.PropriedadeTecnico>>();
            if (entities is not null)
            {
                foreach (var entity in entities)
                {
                    entity.DatSincronizacao = _dataSyncronization;

                    var _entity = await _propriedadeTecnicoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.RowId == entity.RowId);

                    // The property is looked up by its source code, as in PropriedadeProjeto. A
                    // property absent from the database leaves CodPropriedade as mapped.
                    var propriedade = await _propriedadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                    if (propriedade != null)
                        entity.CodPropriedade = propriedade.RowId;

                    var projeto = await _projetoRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodProjeto == entity.CodProjetoInt);
                    if (projeto != null)
                        entity.CodProjeto = projeto.RowId;

                    // The activity code is translated to the local activity RowId, with the same
                    // rule on a miss.
                    var atividade = await _atividadeRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                    if (atividade != null)
                        entity.CodAtividade = atividade.RowId;

                    // Four roles (supervisor, technician, producer and area coordinator) are all
                    // resolved against the user table. One variable is reused, and each lookup
                    // reassigns it before its own null check, so a miss in one role never carries
                    // over another role's RowId.
                    var usuario = await _usuarioRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodUsuario == entity.CodUsuarioSupervisorInt);
                    if (usuario != null)
                        entity.CodUsuarioSupervisor = usuario.RowId;

                    usuario = await _usuarioRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodUsuario == entity.CodUsuarioTecnicoInt);
                    if (usuario != null)
                        entity.CodUsuarioTecnico = usuario.RowId;

                    // The producer is also matched by CodUsuario, so CodProdutor ends up holding a
                    // user RowId.
                    usuario = await _usuarioRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodUsuario == entity.CodProdutorInt);
                    if (usuario != null)
                        entity.CodProdutor = usuario.RowId;

                    usuario = await _usuarioRepository.Entity
                        .AsNoTracking()
                        .FirstOrDefaultAsync(x => x.CodUsuario == entity.CodCoordenadorAreaInt);
                    if (usuario != null)
                        entity.CodCoordenadorArea = usuario.RowId;

                    // The existing assignment takes the resolved keys, the start, end and request
                    // dates, the reason and the assignment code. It also receives the shared stamp
                    // and the source's deletion and change dates.
                    if (_entity is not null)
                    {
                        _entity.CodPropriedade = entity.CodPropriedade;
                        _entity.CodUsuarioSupervisor = entity.CodUsuarioSupervisor;
                        _entity.CodUsuarioTecnico = entity.CodUsuarioTecnico;
                        _entity.CodProjeto = entity.CodProjeto;
                        _entity.DatInicio = entity.DatInicio;
                        _entity.DatTermino = entity.DatTermino;
                        _entity.CodTecnicoRezolve = entity.CodTecnicoRezolve;
                        _entity.CodAtividade = entity.CodAtividade;
                        _entity.CodProdutor = entity.CodProdutor;
                        _entity.DatSolicitacao = entity.DatSolicitacao;
                        _entity.DscMotivo = entity.DscMotivo;
                        _entity.CodPropriedadeTecnico = entity.CodPropriedadeTecnico;
                        _entity.CodCoordenadorArea = entity.CodCoordenadorArea;

                        _entity.DatSincronizacao = _dataSyncronization;
                        _entity.DatExclusao = entity.DatExclusao;
                        _entity.DatAlteracao = entity.DatAlteracao;
                        // The row is attached as modified, following the same pattern as the other
                        // two imports.
                        _propriedadeTecnicoRepository.Context.Update(_entity);
                    }
                    else
                        await _propriedadeTecnicoRepository.Context.AddAsync(entity);
                }

                // All assignments in the batch are written in this one save.
                await _propriedadeTecnicoRepository.Context.SaveChangesAsync();
            }
        }

        // The counters are updated under "PROPRIEDADE_TECNICO" and both progress views are pushed
        // to all clients.
        infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
        infoProgressSync.QtdItensSinc += qtd ?? 0;
        await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
        await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
    }
}
