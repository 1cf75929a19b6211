/*
 * Imports one synchronization batch of property-user links and seasons into the database, and
 * fills fixed reference tables when they are empty. PropriedadeUsuario and Safra follow the same
 * path. Each counts the incoming DTOs, announces the item to every SignalR client and maps the
 * DTOs to entities with Mapster. It then turns each integer code into the RowId of the matching
 * row, and updates the stored row with the same RowId or adds a new one. Both save once per batch,
 * stamp rows with the shared _dataSyncronization value and raise the counters in the dictionary
 * entry keyed by the item name. Seed inserts regions, message types and message groups, each list
 * only into a table that has no rows.
 */
using Mapster;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.CentralMensagens;
using System.IO.Compression;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Application.Dtos.Endereco;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Domain.Entities.Atividade;

namespace SolvoRa.Application.Services.Synchronization
{
    internal partial class SynchronizationService : ISynchronizationService
    {
        /// <summary>
        /// PROPRIEDADE_USUARIO
        /// </summary>
        private async Task PropriedadeUsuario(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // qtd is null when the result or its PROPRIEDADE_USUARIO list is null; the lifted
            // comparison null > 0 is false, so the import is skipped and the counters below add 0.
            var qtd = resultSynchronization?.PROPRIEDADE_USUARIO?.Count();

            // The item name is what clients receive as the current step, and it is also the key
            // used to read infoSynchronizationDictionary at the end of the method.
            infoProgressSync.ItemSinc = "PROPRIEDADE_USUARIO";
            // Sent to all clients before any database work, so the step is announced even while
            // the per-record queries below are still running.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                // Records with DatExclusao set update a row already stored, but are not inserted
                // when none exists; they still count in qtd and in the progress totals below.
                var entitys =
                    resultSynchronization?.PROPRIEDADE_USUARIO
                        .Adapt<ICollection<PropriedadeUsuario>>();

                if (entitys != null)
                {
                    foreach (PropriedadeUsuario entity in entitys.ToList())
                    {
                        // The incoming entity is stamped so an inserted row carries the batch
                        // time; the update branch stamps the stored row again.
                        entity.DatSincronizacao = _dataSyncronization;

                        // This lookup by RowId decides between update and insert. Nothing is saved
                        // until after the loop, so the lookup does not see rows added earlier in
                        // the same batch. If a RowId repeats within one batch, EF Core refuses to
                        // track a second instance with a key it already tracks.
                        var _entity = await _propriedadeUsuarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        // The incoming record carries integer codes in the *Int properties, and
                        // these lookups replace each foreign-key column with the RowId of the
                        // referenced row. For example, CodPropriedadeInt 42 with a stored property
                        // whose CodPropriedade is 42 sets CodPropriedade to that property's RowId.
                        // When no row matches, the column keeps the value the Mapster mapping gave
                        // it.
                        var _propriedade = await _propriedadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);
                        if (_propriedade != null)
                        {
                            entity.CodPropriedade = _propriedade.RowId;
                        }
                        // A missing user, category, project or function type does not skip the
                        // record; only the matching column is left as mapped.
                        var _usuario = await _usuarioRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodUsuario == entity.CodUsuarioInt);
                        if (_usuario != null)
                        {
                            entity.CodUsuario = _usuario.RowId;
                        }
                        var _categoria = await _categoriaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCategoria == entity.CodCategoriaInt);
                        if (_categoria != null)
                        {
                            entity.CodCategoria = _categoria.RowId;
                        }
                        var _projeto = await _projetoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodProjeto == entity.CodProjetoInt);
                        if (_projeto != null)
                        {
                            entity.CodProjeto = _projeto.RowId;
                        }
                        var _tipoFuncao = await _tipoFuncaoRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodTipoFuncao == entity.CodTipoFuncaoInt);
                        if (_tipoFuncao != null)
                        {
                            entity.CodTipoFuncao = _tipoFuncao.RowId;
                        }

                        // An existing row is changed by copying the client's values onto the
                        // instance loaded from the database, so its key and the columns not listed
                        // here keep their stored values.
                        if (_entity != null)
                        {
                            _entity.CodPropriedade = entity.CodPropriedade;
                            _entity.CodUsuario = entity.CodUsuario;
                            _entity.CodCategoria = entity.CodCategoria;
                            _entity.CodProjeto = entity.CodProjeto;
                            _entity.CodTipoFuncao = entity.CodTipoFuncao;
                            _entity.NumCpf = entity.NumCpf;
                            _entity.DscNome = entity.DscNome;
                            _entity.FlgSexo = entity.FlgSexo;
                            _entity.NumTelefone = entity.NumTelefone;
                            _entity.DscEmail = entity.DscEmail;
                            _entity.CodPropriedadeUsuario = entity.CodPropriedadeUsuario;
                            _entity.DatSincronizacao = _dataSyncronization;
                            // Both dates are taken as sent, so a null from the client also clears
                            // a stored deletion or change date.
                            _entity.DatExclusao = entity.DatExclusao;
                            _entity.DatAlteracao = entity.DatAlteracao;

                            // The row was loaded with AsNoTracking, so Update attaches it and
                            // marks every property modified; the write happens in the single save
                            // after the loop.
                            _propriedadeUsuarioRepository.Context.Update(_entity);
                        }
                        else if (entity.DatExclusao == null)
                        {
                            // New links are only queued here and are written with the rest of the
                            // batch.
                            await _propriedadeUsuarioRepository.Context.AddAsync(entity);
                        }
                    }

                    // One save covers the whole batch. If it throws, the exception leaves the
                    // method before the counters and notifications below run.
                    await _propriedadeUsuarioRepository.Context.SaveChangesAsync();
                }
            }

            // qtd ?? 0 turns a missing list into 0. The per-item total and the overall total both
            // grow by the number of records received, not the number written.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            // The first push sends the current step and overall count; the second sends the
            // per-item dictionary with the new totals.
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        /// <summary>
        /// SAFRA
        /// </summary>
        private async Task Safra(ResultSynchronizationDto? resultSynchronization, InfoProgressSync infoProgressSync, InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
        {
            // As in PropriedadeUsuario, a null result or a null SAFRA list gives a null qtd, which
            // skips the import and adds 0 to the counters.
            var qtd = resultSynchronization?.SAFRA?.Count();

            infoProgressSync.ItemSinc = "SAFRA";
            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

            if (qtd > 0)
            {
                // Seasons are not filtered on DatExclusao, so a deletion date sent by the
                // client is copied onto the stored row.
                var entitys = resultSynchronization?.SAFRA.Adapt<ICollection<Safra>>();

                if (entitys != null)
                {
                    foreach (Safra entity in entitys)
                    {
                        entity.DatSincronizacao = _dataSyncronization;

                        var _entity = await _safraRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == entity.RowId);
                        // The activity code is translated the same way; if no activity matches,
                        // CodAtividade keeps its mapped value and the season is still processed.
                        var _atividade = await _atividadeRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodAtividade == entity.CodAtividadeInt);
                        if (_atividade != null)
                        {
                            entity.CodAtividade = _atividade.RowId;
                        }
                        var _regional = await _regionalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodRegional == entity.CodRegionalInt);
                        // The region is the gate for the whole season. A season whose
                        // CodRegionalInt matches no Regional row is neither updated nor inserted,
                        // yet it still counts in qtd. Example: 5 seasons with 2 unknown region
                        // codes change 3 rows and add 5 to the counters. Region codes come from
                        // rows such as those Seed inserts with CodRegional 6 to 32.
                        if (_regional != null)
                        {
                            entity.CodRegional = _regional.RowId;

                            // The culture is looked up only after a region has matched; if no
                            // culture matches, CodCultura keeps its mapped value.
                            var _cultura = await _culturaRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.CodCultura == entity.CodCulturaInt);
                            if (_cultura != null)
                            {
                                entity.CodCultura = _cultura.RowId;
                            }

                            // As for links, the client's values are copied onto the row loaded by
                            // RowId, so the key and the unlisted columns keep their stored values.
                            if (_entity != null)
                            {
                                _entity.CodAtividade = entity.CodAtividade;
                                _entity.CodRegional = entity.CodRegional;
                                _entity.CodCultura = entity.CodCultura;
                                _entity.DscSafra = entity.DscSafra;
                                _entity.DatInicial = entity.DatInicial;
                                _entity.DatFinal = entity.DatFinal;
                                _entity.CodSafra = entity.CodSafra;
                                _entity.DatSincronizacao = _dataSyncronization;
                                _entity.DatExclusao = entity.DatExclusao;
                                _entity.DatAlteracao = entity.DatAlteracao;

                                // Update attaches the detached row as modified; it is written by
                                // the save after the loop.
                                _safraRepository.Context.Update(_entity);
                            }
                            else
                            {
                                // This branch has no DatExclusao check, so a new season that
                                // arrives with a deletion date is still inserted.
                                await _safraRepository.Context.AddAsync(entity);
                            }
                        }
                    }

                    // The save also runs when every season was skipped for lack of a region, and
                    // then there is nothing to write.
                    await _safraRepository.Context.SaveChangesAsync();
                }
            }

            // Counters grow by all seasons received, including those skipped at the region check.
            infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
            infoProgressSync.QtdItensSinc += qtd ?? 0;

            await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
            await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
        }

        #region regionalRepository

        /// <summary>
        /// Realiza a carga da Regional
        /// </summary>
        /// <returns>Void</returns>
        private async Task Seed()
        {
            // Each of the three blocks runs only when its table has no rows at all. A table
            // holding even one row keeps its contents, and no missing entry is added to it.
            // Running Seed again after the tables are filled changes nothing.
            if (!await _regionalRepository.Entity.AnyAsync())
            {
                // Twenty-seven regions, one per Brazilian federative unit (26 states plus DF),
                // with CodRegional running 6 to 32 in sequence. The RowIds are fixed Guid
                // literals, so a region has the same RowId in every database filled this way.
                var entityTransacao = new List<Regional>()
                {
                    new Regional { RowId = Guid.Parse("F0DF847C-106A-4D91-B619-16285D7043CC"), CodRegional = 6, SiglaUf = "SP", NmUf = "SÃO PAULO", Ativo = true},
                    new Regional { RowId = Guid.Parse("E6FE2E9C-07B4-4BEF-9DF6-E5CA9EDB374D"), CodRegional = 7, SiglaUf = "MG", NmUf = "MINAS GERAIS", Ativo = true },
                    new Regional { RowId = Guid.Parse("837DE5A0-75DA-4C39-8E6C-9C59953C9E9C"), CodRegional = 8, SiglaUf = "RJ", NmUf = "RIO DE JANEIRO", Ativo = true },
                    new Regional { RowId = Guid.Parse("2D2BBCE8-3AFD-4AA0-8A95-64E0F97AD6E5"), CodRegional = 9, SiglaUf = "RS", NmUf = "RIO GRANDE DO SUL", Ativo = true },
                    new Regional { RowId = Guid.Parse("57DEF44A-8192-481E-9AAD-D9E0E00C7649"), CodRegional = 10, SiglaUf = "BA", NmUf = "BAHIA", Ativo = true },
                    new Regional { RowId = Guid.Parse("4405109A-FDFC-45D9-B178-6E4B846A5440"), CodRegional = 11, SiglaUf = "PR", NmUf = "PARANÁ", Ativo = true },
                    new Regional { RowId = Guid.Parse("32CF6EF5-870E-432B-8136-C81D44FB1A2E"), CodRegional = 12, SiglaUf = "CE", NmUf = "CEARÁ", Ativo = true },
                    new Regional { RowId = Guid.Parse("160DF2F5-1849-4C7B-9146-096266C21D0F"), CodRegional = 13, SiglaUf = "PE", NmUf = "PERNAMBUCO", Ativo = true },
                    new Regional { RowId = Guid.Parse("C55085A5-98C2-44A1-8C0B-77BE0321CFCD"), CodRegional = 14, SiglaUf = "SC", NmUf = "SANTA CATARINA", Ativo = true },
                    new Regional { RowId = Guid.Parse("1F1A7701-14F7-40F5-AAE2-D6CC2343F8FF"), CodRegional = 15, SiglaUf = "GO", NmUf = "GOIAS", Ativo = true },
                    new Regional { RowId = Guid.Parse("CCCD484C-356F-4153-A66C-D6F2A429EF85"), CodRegional = 16, SiglaUf = "MA", NmUf = "MARANHAO", Ativo = true },
                    new Regional { RowId = Guid.Parse("758D78C5-CAA8-49E5-A793-2ACA308018DC"), CodRegional = 17, SiglaUf = "PB", NmUf = "PARAIBA", Ativo = true },
                    new Regional { RowId = Guid.Parse("2FF7D8E0-5604-4AA7-A832-887249A7089F"), CodRegional = 18, SiglaUf = "PA", NmUf = "PARA", Ativo = true },
                    new Regional { RowId = Guid.Parse("3296E0E3-33E5-49CC-BDEE-73AEB76D43F7"), CodRegional = 19, SiglaUf = "ES", NmUf = "ESPIRITO SANTO", Ativo = true },
                    new Regional { RowId = Guid.Parse("820E5BFD-F743-4300-AB49-3CF3E3ADA4B9"), CodRegional = 20, SiglaUf = "PI", NmUf = "PIAUI", Ativo = true },
                    new Regional { RowId = Guid.Parse("E0788EDF-64B7-4DCA-8B26-55E399837BAE"), CodRegional = 21, SiglaUf = "RN", NmUf = "RIO GRANDE DO NORTE", Ativo = true },
                    new Regional { RowId = Guid.Parse("81E6F809-F9EA-463F-A211-E5BD21638122"), CodRegional = 22, SiglaUf = "AL", NmUf = "ALAGOAS", Ativo = true },
                    new Regional { RowId = Guid.Parse("5CC873F2-3524-48B8-9910-7F3999ACD5FA"), CodRegional = 23, SiglaUf = "MT", NmUf = "MATO GROSSO", Ativo = true },
                    new Regional { RowId = Guid.Parse("05786888-E283-4178-A42D-B6F12FD4D6F6"), CodRegional = 24, SiglaUf = "MS", NmUf = "MATO GROSSO DO SUL", Ativo = true },
                    new Regional { RowId = Guid.Parse("3E1830D3-6910-4828-AD76-173CE368471B"), CodRegional = 25, SiglaUf = "DF", NmUf = "DISTRITO FEDERAL", Ativo = true },
                    new Regional { RowId = Guid.Parse("23B60630-B08A-40D1-BEED-5D9F0261C1B9"), CodRegional = 26, SiglaUf = "SE", NmUf = "SERGIPE", Ativo = true },
                    new Regional { RowId = Guid.Parse("D38F46B8-EA15-4C1F-8FA2-A1A0419F4DC0"), CodRegional = 27, SiglaUf = "AM", NmUf = "AMAZONAS", Ativo = true },
                    new Regional { RowId = Guid.Parse("046B744A-2605-417C-AA51-FAB6C6880FAE"), CodRegional = 28, SiglaUf = "RO", NmUf = "RONDONIA", Ativo = true },
                    new Regional { RowId = Guid.Parse("7BCFA1BD-FECD-40E3-BA32-47EB232CDB6E"), CodRegional = 29, SiglaUf = "AC", NmUf = "ACRE", Ativo = true },
                    new Regional { RowId = Guid.Parse("C58C4D2B-E048-45F8-883A-BC47608845D7"), CodRegional = 30, SiglaUf = "AP", NmUf = "AMAPA", Ativo = true },
                    new Regional { RowId = Guid.Parse("6C7CCA6F-655A-4A8E-96E6-BA80A68B0040"), CodRegional = 31, SiglaUf = "RR", NmUf = "RORAIMA", Ativo = true },
                    new Regional { RowId = Guid.Parse("1292D019-F388-4CC7-AB7E-95D93B108120"), CodRegional = 32, SiglaUf = "TO", NmUf = "TOCANTINS", Ativo = true },
                };
                // Each block saves through its own repository before the next table is checked, so
                // the three tables are written in separate calls.
                await _regionalRepository.Entity.AddRangeAsync(entityTransacao);
                await _regionalRepository.SaveAsync();
            }

            if (!await _cmsTipoMensagemRepository.Entity.AnyAsync())
            {
                // Seven message types, each pairing a label with a CssClass style name, such as
                // "danger" for Erro and "success" for Sucesso.
                var entityTransacao = new List<CmsTipoMensagem>()
                {
                    new CmsTipoMensagem { RowId = Guid.Parse("1088B895-FA2A-4629-A469-8D43A1C395C7"), DscTipoMensagem = "Padrão", CssClass = "secondary", Ativo = true },
                    new CmsTipoMensagem { RowId = Guid.Parse("2B238004-41BE-4A22-BA58-3CD719A890D7"), DscTipoMensagem = "Erro", CssClass = "danger", Ativo = true },
                    new CmsTipoMensagem { RowId = Guid.Parse("9744504F-DC32-45B2-AFE8-73FA684FC126"), DscTipoMensagem = "Alerta", CssClass = "warning", Ativo = true },
                    new CmsTipoMensagem { RowId = Guid.Parse("10712248-E237-42E4-ADFC-29050AF9F9D6"), DscTipoMensagem = "Informativa", CssClass = "primary", Ativo = true },
                    new CmsTipoMensagem { RowId = Guid.Parse("819ecc06-a533-44a2-8d0d-db5df36e3d29"), DscTipoMensagem = "Sucesso", CssClass = "success", Ativo = true },
                    new CmsTipoMensagem { RowId = Guid.Parse("935C224C-198C-49A3-A934-004114408C4A"), DscTipoMensagem = "Dataquality", CssClass = "dataquality", Ativo = true },
                    new CmsTipoMensagem { RowId = Guid.Parse("097386AA-B9B1-42AA-866D-9571E52F8FAC"), DscTipoMensagem = "Info", CssClass = "info", Ativo = true },
                };
                await _cmsTipoMensagemRepository.Entity.AddRangeAsync(entityTransacao);
                await _cmsTipoMensagemRepository.SaveAsync();
            }

            if (!await _cmsGrupoMensagemRepository.Entity.AnyAsync())
            {
                // Four groups. Observações is the only one with PermitirLeitura true. Geral is the
                // only one with Visible false and the only one without RedirectText. The Geral and
                // Inconsistencias RowIds are the same Guids as the Padrão and Erro message types,
                // which are stored in another table.
                var entityTransacao = new List<CmsGrupoMensagem>()
                {
                    new CmsGrupoMensagem { RowId = Guid.Parse("1088B895-FA2A-4629-A469-8D43A1C395C7"), DscCmsGrupoMensagem = "Geral", Icone = "fa fa-asterisk", CssClass = "primary", PermitirLeitura = false, Visible = false, Ativo = true },
                    new CmsGrupoMensagem { RowId = Guid.Parse("F11A47B9-955D-4590-93B3-583DE522C6CB"), DscCmsGrupoMensagem = "Data quality", Icone = "fa fa-recycle", CssClass = "dataquality", PermitirLeitura = false, Visible = true, RedirectText = "Corrigir", Ativo = true },
                    new CmsGrupoMensagem { RowId = Guid.Parse("2B238004-41BE-4A22-BA58-3CD719A890D7"), DscCmsGrupoMensagem = "Inconsistencias", Icone = "fa fa-exclamation-triangle", CssClass = "warning", PermitirLeitura = false, Visible = true, RedirectText = "Corrigir", Ativo = true },
                    new CmsGrupoMensagem { RowId = Guid.Parse("D41DE504-6A7B-494F-82FA-E142D33E764A"), DscCmsGrupoMensagem = "Observações", Icone = "fa fa-comments", CssClass = "info", PermitirLeitura = true, Visible = true, RedirectText = "Responder", Ativo = true },
                };
                // Saved on its own, like the two blocks above.
                await _cmsGrupoMensagemRepository.Entity.AddRangeAsync(entityTransacao);
                await _cmsGrupoMensagemRepository.SaveAsync();
            }
        }
        #endregion

    }
}
